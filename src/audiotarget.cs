/*
 * Plays the assigned target clip once, at 0.7 volume, whenever targetlocked is called.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class audiotarget : MonoBehaviour {
    public AudioClip target;
    AudioSource audioSource;
    void Start()
    {
        // RequireComponent ensures this AudioSource exists on the object.
        audioSource = GetComponent<AudioSource>();
    }
    public void targetlocked() {
        audioSource.PlayOneShot(target, 0.7F);
    }

    void Update () {
	
	}
}
