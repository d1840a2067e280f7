/*
 * Spawner that does nothing until Init supplies a level. It then adds each frame's time to a timer
 * and releases one prefab copy per spawnInterval, up to lootboxesToSpawn copies. Each copy is
 * placed at the spot and initialised with the same level.
 */
using UnityEngine;

public class SpawnSpot : MonoBehaviour
{
    public GameObject lootboxPrefab;
    public int lootboxesToSpawn;
    public float spawnInterval; // seconds
    private LevelController level;
    private float timer;

    public void Init(LevelController level)
    {
        this.level = level;
    }

    void Update()
    {
        if (level == null || lootboxesToSpawn <= 0)
            return;

        timer += Time.deltaTime;
        if (timer >= spawnInterval)
        {
            // Subtracting keeps the leftover time. With an interval of 1 and frames of 0.5, the
            // timer runs 0.5, 1.0, spawns and drops to 0. At most one box spawns per frame.
            timer -= spawnInterval;
            lootboxesToSpawn--;
            GameObject box = Instantiate(lootboxPrefab);
            box.transform.position = transform.position;
            box.GetComponent<LootBox>().Init(level);
        }
    }
}
