/*
 * Shows the ammo fraction as the bar's width, e.g. 0.5 halves it.
 */
using UnityEngine;

public class AmmoDispay : MonoBehaviour
{
    public void updateAmmo(float fraction)
    {
        transform.localScale = new Vector3(fraction, 1);
    }
}
