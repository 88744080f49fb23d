/*
 * Plays background music and swaps the background sprite by index; an index past the end of either
 * array uses that array's last entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class Background : MonoBehaviour
{
    public AudioSource AS;
    public Image BGIMG;

    public AudioClip[] Music;
    public Sprite[] BackgroundImage;

    public int nowMusicIndex;

    public void changeMusic(int Index)
    {
        // -1 stops playback and is stored, so the next call with a real index counts as a change
        // and starts music again.
        if (Index == -1)
        {
            AS.Stop();
            nowMusicIndex = Index;
        }
        else if (nowMusicIndex != Index)
        {
            // An index past the end uses the last clip; e.g. Index 7 with five clips plays
            // Music[4] and stores 4.
            if (Index > Music.Length - 1)
                Index = Music.Length - 1;

            AS.clip = Music[Index];
            AS.Play();
            nowMusicIndex = Index;
        }
    }

    public void changeBG(int Index)
    {
        if (Index > BackgroundImage.Length - 1)
            Index = BackgroundImage.Length - 1;

        BGIMG.sprite = BackgroundImage[Index];
    }
}
