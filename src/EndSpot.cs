/*
 * Takes any loot box that enters the trigger, reports it as obtained to the level given by Init,
 * and destroys it; other colliders are ignored.
 */
using UnityEngine;

public class EndSpot : MonoBehaviour
{
    private LevelController level;

    public void Init(LevelController level)
    {
        this.level = level;
    }

    void OnTriggerEnter(Collider other)
    {
        LootBox box = other.GetComponent<LootBox>();
        if (box != null)
        {
            level.ObtainLootBox(box);
            Destroy(box.gameObject);
        }
    }
}
