/*
 * Loot box that, on each Update, checks whether it has fallen strictly below fallHeight (default
 * −10). If so, it reports the loss to the level given by Init and destroys itself.
 */
using UnityEngine;

public class LootBox : MonoBehaviour
{
    public float fallHeight = -10;
    private LevelController level;

    public void Init(LevelController level)
    {
        this.level = level;
    }

    void Update()
    {
        if (transform.position.y < fallHeight)
        {
            level.LoseLootBox();
            Destroy(gameObject);
        }
    }
}
