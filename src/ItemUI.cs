/*
 * Turns a toggle into a selectable item slot whose highlight icon follows its on state; Init must
 * be called to set this up, and SpawnItem clones the prefab.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class ItemUI : MonoBehaviour
{
    public GameObject itemPrefab; // Reference to the prefab for the item
    public GameObject highlightIcon;
    private Toggle m_toggle;

    public void Init(ToggleGroup toggle_group)
    {
        m_toggle = GetComponent<Toggle>();
        m_toggle.group = toggle_group;
        m_toggle.onValueChanged.AddListener(ToggleHighlightIcon);
    }

    public GameObject SpawnItem()
    {
        // Each call creates a new copy with no parent.
        return Instantiate(itemPrefab);   
    }

    private void ToggleHighlightIcon(bool isOn)
    {
        highlightIcon.SetActive(isOn);
    }

}
