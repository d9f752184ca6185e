/*
 * Each right-click flips the static isPast, then raises switched so listeners see the new value.
 */
using UnityEngine;

public class SwitchManager : MonoBehaviour
{
    public static bool isPast;
    public static event Action switched;

    void Update()
    {
        if (Input.GetMouseButtonDown(1))
        {
            isPast = !isPast;
            switched?.Invoke();
        }
    }
}
