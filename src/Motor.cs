/*
 * A motor that plays a sound when switched on or off and passes its activation, speed and reverse
 * direction on to the objects it is connected to. Placing it on a spawner connects it to that
 * spawner's InteractableObject. Reversing it flips the connected objects only while it is running.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Motor : InteractableObject
{
    public AudioClip activateSound;
    public AudioClip deactivateSound;
    private AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    protected override void OnPlaced(GameObject itemSpawner = null)
    {
        if(itemSpawner != null)
        {
            InteractableObject obj = itemSpawner.GetComponent<InteractableObject>();
            if(obj != null)
            {
                ConnectTo(obj);
            }
        }
    }

    /// <summary>
    /// The base handler runs first, then only the Activated state is handled here; other states get
    /// nothing extra.
    /// </summary>
    protected override void OnStateChange(States stateChange, bool newStateTrue)
    {
        base.OnStateChange(stateChange, newStateTrue);
        switch (stateChange)
        {
            case States.Activated:
                if (newStateTrue) //Turned on
                {
                    audioSource.clip = activateSound;
                    audioSource.Play();

                    SetState(States.Activated, true);
                    
                    foreach(InteractableObject obj in objectConnectedTo)
                    {
                        // Speed and direction are copied before activation so each connected
                        // object starts with the motor's settings.
                        obj.properties.reverseDirection = properties.reverseDirection;
                        obj.properties.speed = properties.speed;
                        obj.SetState(States.Activated, true);
                    }
                }
                else //Turned off
                {
                    audioSource.clip = deactivateSound;
                    audioSource.Play();

                    SetState(States.Activated, false);
                    foreach (InteractableObject obj in objectConnectedTo)
                    {
                        obj.SetState(States.Activated, false);
                    }
                }

                break;
        }
    }

    protected override void OnReversed()
    {
        // Reversing an inactive motor leaves the connected objects untouched.
        if(GetState(States.Activated))
        {
            foreach(InteractableObject obj in objectConnectedTo)
            {
                obj.ToggleReverse();
            }
        }
    }
}
