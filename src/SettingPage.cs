/*
 * Shows the music and sound volume bars from the player's stored settings and passes each bar
 * change to GameSystem. A test button plays a random sound effect at the current volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPage : Page
{
    public GameSystem GSInstance;
    public Scrollbar Music;
    public Scrollbar Sound;
    public SoundEffect SE;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void open()
    {
        // Stored here because the bar handlers use GSInstance, so open must run before any bar is
        // changed.
        GSInstance = GameSystem.Instance;
        GameSystem.Instance.changeMusic(0);
        GameSystem.Instance.changeBG(6);
        // Bars are set from the stored volumes each time the page opens.
        Music.value = GSInstance.Player.Music;
        Sound.value = GSInstance.Player.Sound;
    }
    public override void close()
    {

    }
    public void Back_Click()
    {
        GameSystem.Instance.playSound(0);
        PageController.Instance.pageChangeByID(1);
    }
    public void MusicBar_Change()
    {
        GSInstance.ChangeMusicVolume(Music.value);
    }
    public void SoundBar_Change()
    {

        GSInstance.ChangeSoundVolume(Sound.value);
    }
    public void TestSoundBtn_click()
    {
        // Random.Range with ints excludes the top, so any sound index from 0 up to the last can
        // play.
        int TestSoundIndex = Random.Range(0, SE.Sound.Length);
        GSInstance.playSound(TestSoundIndex);
    }

}
