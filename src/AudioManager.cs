/*
 * Plays the clip whose name matches through this object's AudioSource.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioClip[] sounds;

    public void Play(string name)
    {
        GetComponent<AudioSource>().PlayOneShot(Array.Find(sounds, s => s.name == name));
    }
}
