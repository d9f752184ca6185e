/*
 * Base for components that react to switched; a subclass must call Init to subscribe OnSwitch.
 */
using UnityEngine;

public abstract class Switcher : MonoBehaviour
{
    public void Init()
    {
        SwitchManager.switched += OnSwitch;
    }

    public abstract void OnSwitch();
}
