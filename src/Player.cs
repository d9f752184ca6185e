/*
 * Ends the game by setting EndScreen's shared flag when ded is called.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public void ded()
    {
        EndScreen.gameHasEnded = true;
    }
}
