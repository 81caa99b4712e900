/*
 * Keeps the most recently awakened instance in a static field and plays a given clip once through
 * the AudioSource on its own object.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
    public static SoundController instance;
    public GameObject AtMParticles;
    public AudioClip ATMDone;
    public AudioClip ItemPick;
    public AudioClip IteminBucket;
    public AudioClip Tap;

    void Awake()
    {
        instance = this;
    }

    public void PlayOnShotSound(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
