/*
 * Base for clickable level objects. A click flips the Activated state, ToggleReverse flips the
 * reverse flag, and subclasses react through three empty virtual hooks. Properties holds the speed
 * and direction that the hooks can read.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class InteractableObject : MonoBehaviour, IPointerClickHandler
{
    public enum States { Activated }

    [System.Serializable]
    public struct Properties { public bool reverseDirection; public float speed; }

    public Properties properties;
    protected List<InteractableObject> objectConnectedTo = new List<InteractableObject>();
    /// <summary>
    /// Holds each state that is currently on; a state that is absent counts as off.
    /// </summary>
    private HashSet<States> statesOn = new HashSet<States>();

    public void ConnectTo(InteractableObject obj)
    {
        objectConnectedTo.Add(obj);
    }

    public bool GetState(States state)
    {
        return statesOn.Contains(state);
    }

    public void SetState(States state, bool newStateTrue)
    {
        // HashSet Add and Remove return false when nothing changes, so OnStateChange fires only on
        // a real change. Turning an already active object on again calls no hook.
        if (newStateTrue ? statesOn.Add(state) : statesOn.Remove(state))
            OnStateChange(state, newStateTrue);
    }

    public void ToggleReverse()
    {
        properties.reverseDirection = !properties.reverseDirection;
        // The flag is flipped before the hook runs, so an override sees the new direction.
        OnReversed();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        SetState(States.Activated, !GetState(States.Activated));
    }

    /// <summary>
    /// ItemSpawner reaches this by SendMessage, passing its own GameObject as itemSpawner.
    /// </summary>
    protected virtual void OnPlaced(GameObject itemSpawner = null) { }
    protected virtual void OnStateChange(States stateChange, bool newStateTrue) { }
    protected virtual void OnReversed() { }
}
