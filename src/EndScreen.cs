/*
 * Holds one static flag, shared game-wide, that marks the game as over.
 */
using UnityEngine;

public class EndScreen : MonoBehaviour
{
    public static bool gameHasEnded;
}
