/*
 * Plays one clip from Sound on AS; an index past the end plays the last clip.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour {
    public AudioSource AS;
    public AudioClip[] Sound;
    public void playSound(int Index)
    {
        if(Index > Sound.Length - 1)
        {
            // For example, index 9 with three clips plays clip 2.
            Index = Sound.Length - 1;
        }
        AS.clip = Sound[Index];
        AS.Play();
    }
}
