/*
 * Machine that hands its toggle group to each item at Start. On a click it spawns every item whose
 * Toggle is on, moves the copy to the machine's position, and sends it OnPlaced with the machine's
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ItemSpawner : MonoBehaviour, IPointerClickHandler
{
    public ToggleGroup toggle_group;
    public ItemUI[] items;

    void Start()
    {
        foreach (ItemUI item in items)
        {
            item.Init(toggle_group);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        foreach (ItemUI item in items)
        {
            // Each item's GameObject must carry a Toggle for this check.
            if (item.GetComponent<Toggle>().isOn)
            {
                GameObject placed = item.SpawnItem();
                placed.transform.position = transform.position;
                placed.SendMessage("OnPlaced", gameObject);
            }
        }
    }
}
