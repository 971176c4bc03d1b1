using UnityEngine;

public class AudioUnit : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip clip1, clip2, clip3;

    // Click.
    public void playClip1()
    {
        // PlayOneShot lets a new clip overlap one that is still sounding on the shared source.
        audioSource.PlayOneShot(clip1);
    }
    // Close.
    public void playClip2()
    {
        audioSource.PlayOneShot(clip2);
    }
    // Open.
    public void playClip3()
    {
        audioSource.PlayOneShot(clip3);
    }
}
