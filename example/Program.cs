// Plays Unity's part: builds one level and runs its frames, clicks and keys.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Transforms that Frame has already seen. The first frame an active object shows up, it gets
    /// Start, and on every later frame it gets Update. FindObjectsOfType skips inactive objects, so
    /// the deactivated prefabs never get either message.
    /// </summary>
    static readonly HashSet<Transform> started = new();
    static Text scoreText;
    /// <summary>
    /// Holds the last score text printed, so Frame prints a line only when the text changes.
    /// </summary>
    static string score;

    static void Frame()
    {
        // The array is taken before any message goes out, so an object created during this frame
        // gets its Start on the next frame.
        foreach (Transform obj in Object.FindObjectsOfType<Transform>())
            obj.gameObject.SendMessage(started.Add(obj) ? "Start" : "Update");
        // A key added before a Frame counts as pressed for that one frame only.
        Input.keysDown.Clear();
        if (scoreText.text != score)
            Console.WriteLine("score " + (score = scoreText.text));
    }

    static T Add<T>() where T : Component => new GameObject().AddComponent<T>();

    public static void Main()
    {
        SceneManager.sceneCountInBuildSettings = 2;
        Application.quitting += () => Console.WriteLine("quit");
        LevelController level = Add<LevelController>();
        level.OnLevelComplete += (obtained, total) => Console.WriteLine($"level complete: {obtained} of {total}");
        SpawnSpot spawnSpot = level.spawn_spot = Add<SpawnSpot>();
        // The prefab is deactivated below, so it neither updates nor counts as a box. The copies
        // that this stub's Instantiate makes are active.
        spawnSpot.lootboxPrefab = Add<LootBox>().gameObject;
        spawnSpot.lootboxPrefab.AddComponent<Collider>();
        spawnSpot.lootboxPrefab.SetActive(false);
        // Each frame lasts 0.5 seconds in this stub, so with an interval of 1 a box appears on
        // every second SpawnSpot update.
        spawnSpot.lootboxesToSpawn = 3;
        spawnSpot.spawnInterval = 1;
        level.end_spot = Add<EndSpot>();
        scoreText = Add<Text>();
        scoreText.gameObject.AddComponent<Score>();

        Motor motor = Add<Motor>();
        motor.gameObject.AddComponent<AudioSource>();
        motor.activateSound = new AudioClip();
        motor.deactivateSound = new AudioClip();
        // The deactivated motor is only a prefab. Instantiate copies public fields, so the placed
        // copy also gets this speed of 2.
        motor.properties.speed = 2;
        motor.gameObject.SetActive(false);
        ItemUI item = Add<ItemUI>();
        Toggle toggle = item.gameObject.AddComponent<Toggle>();
        item.itemPrefab = motor.gameObject;
        item.highlightIcon = new GameObject();
        InteractableObject machine = Add<InteractableObject>();
        // position is a field of a class here, so this assignment writes through. ItemSpawner
        // moves each placed item to this x of 5, while the prefab stays at 0.
        machine.transform.position.x = 5;
        ItemSpawner spawner = machine.gameObject.AddComponent<ItemSpawner>();
        spawner.toggle_group = Add<ToggleGroup>();
        spawner.items = new[] { item };
        LoadSceneOnClick sceneButton = Add<LoadSceneOnClick>();
        sceneButton.sceneCounter = 1;

        Frame();
        // The toggle has to be on before the click, because ItemSpawner spawns only items whose
        // Toggle is on.
        toggle.isOn = true;
        spawner.OnPointerClick(null);
        Motor placed = Object.FindObjectOfType<Motor>();
        Console.WriteLine($"item highlight {item.highlightIcon.activeSelf}, placed {Object.FindObjectsOfType<Motor>().Length} " +
            $"at {placed.transform.position.x}, prefab {motor.transform.position.x}");
        // Gives the placed motor its Start, since it was created after the first frame's snapshot.
        Frame();
        AudioSource audio = placed.GetComponent<AudioSource>();
        // Reverses while off, turns on, reverses while on, then turns off, printing the sound and
        // the machine's state, speed and direction after each step.
        foreach (string step in new[] { "reversed off", "on", "reversed on", "off" })
        {
            if (step.StartsWith("reversed"))
                placed.ToggleReverse();
            else
                placed.OnPointerClick(null);
            Console.WriteLine($"motor {step}: sound {audio.isPlaying && audio.clip == motor.activateSound}, machine " +
                $"{machine.GetState(InteractableObject.States.Activated)} {machine.properties.speed} {machine.properties.reverseDirection}");
        }

        // Physics: all but the last box reach the end spot.
        for (int frame = 0; frame < 12; frame++)
        {
            Frame();
            // While boxes remain to be spawned, each live box is sent into the end spot and
            // obtained. The last box instead drops 5 per frame to −5, −10 and −15. LootBox tests
            // for strictly below −10, so that box is lost only at −15, which gives 2 of 3.
            foreach (LootBox box in Object.FindObjectsOfType<LootBox>())
                if (spawnSpot.lootboxesToSpawn > 0)
                    level.end_spot.gameObject.SendMessage("OnTriggerEnter", box.GetComponent<Collider>());
                else
                    box.transform.position.y -= 5;
        }

        Input.keysDown.Add(KeyCode.Escape);
        Frame();
        // With two scenes in the build settings, the test expects these two clicks to print 1 and
        // then 0.
        for (int click = 0; click < 2; click++)
        {
            sceneButton.OnPointerClick(null);
            Console.WriteLine("scene " + SceneManager.GetActiveScene().buildIndex);
        }
    }
}
