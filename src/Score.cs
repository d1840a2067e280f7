/*
 * Shows the total lootboxesToSpawn across the SpawnSpots found at Start and recomputes it every
 * frame; spots created later are not counted.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Score : MonoBehaviour
{
    private Text scoreText;
    private SpawnSpot[] spawnSpots;
    private LevelController levelController;

    // Start is called before the first frame update
    void Start()
    {
        // A Text component must be on this same object.
        scoreText = GetComponent<Text>();
        spawnSpots = FindObjectsOfType<SpawnSpot>();
        levelController = FindObjectOfType<LevelController>();
        scoreText.text = ComputeScore();
    }

    // Update is called once per frame
    void Update()
    {
        scoreText.text = ComputeScore();
    }

    string ComputeScore()
    {
        // Example: spots holding 2, 0 and 3 show "5".
        int score = 0;
        foreach(SpawnSpot spawn_spot in spawnSpots)
        {
            score += spawn_spot.lootboxesToSpawn;
        }
        return score.ToString();
    }
}
