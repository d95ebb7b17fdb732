/*
 * Keeps the most recently woken AudioManager as a static instance and plays each clip once through
 * its AudioSource. From an array it picks one clip at random and plays it at full volume.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    static AudioManager instance;
    AudioSource audioSource;

    public static AudioManager GetInstance()
        => instance;
    void Awake()
    {
        instance = this;
        audioSource = GetComponent<AudioSource>();
    }
    public void PlaySFX(AudioClip[] clips)
        => PlaySFX(clips[Random.Range(0, clips.Length)], 1.0f);
    public void PlaySFX(AudioClip clip, float volume)
        => audioSource.PlayOneShot(clip, volume);
}
