/*
 * Counts the loot boxes a level produces and how many have been obtained or lost. It raises
 * OnLevelComplete with the obtained and total counts once every box is accounted for. Start sums
 * the total, and ObtainLootBox and LoseLootBox each count one box as gone.
 */
using UnityEngine;
using System;

public class LevelController : MonoBehaviour
{
    public SpawnSpot spawn_spot;
    public EndSpot end_spot;

    public int obtain_box_count;
    public int box_gone_count;
    public int boxesToSpawn;

    public event Action<int, int> OnLevelComplete;

    private void Start()
    {
        spawn_spot.Init(this);
        end_spot.Init(this);

        // The total adds up every SpawnSpot in the scene, on top of whatever boxesToSpawn already
        // holds.
        SpawnSpot[] spawn_spots = FindObjectsOfType<SpawnSpot>();
        foreach (SpawnSpot ss in spawn_spots)
        {
            boxesToSpawn += ss.lootboxesToSpawn;
        }
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    public void ObtainLootBox(LootBox box)
    {
        obtain_box_count++;
        box_gone_count++;

        // Example: with 3 boxes, obtaining 2 and losing 1 fires (2, 3); after that, every further
        // call fires again.
        if (box_gone_count >= boxesToSpawn)
            OnLevelComplete?.Invoke(obtain_box_count, boxesToSpawn);
    }

    public void LoseLootBox()
    {
        box_gone_count++;

        if (box_gone_count >= boxesToSpawn)
            OnLevelComplete?.Invoke(obtain_box_count, boxesToSpawn);
    }
}
