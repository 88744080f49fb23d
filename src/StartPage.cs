/*
 * The title page. On open it clears the play system's current enemy and event and loads the save.
 * The Continue button is enabled only if data exists. Each other button plays a click and opens
 * its page by ID.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartPage : Page
{
    public GameSystem GSInstance;
    public Button Continue, Restart, Book, HonorShop, Member;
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
        GSInstance = GameSystem.Instance;
        // Clearing these makes PlayPage.open start a fresh event list and clean event view for the
        // loaded save.
        PlaySystem.Instance.nowEnemy = null;
        PlaySystem.Instance.nowEvent = null;
        // Load runs before hasData is read, so the button reflects the save just loaded.
        GSInstance.Load();
        GSInstance.changeMusic(0);
        GSInstance.changeBG(0);

        if (GSInstance.hasData)
        {
            Continue.interactable = true;
        }
        else
        {
            Continue.interactable = false;
        }
    }
    public override void close()
    {
        
    }
    public void Continue_Click()
    {
        GSInstance.playSound(0);
        PageController.Instance.pageChangeByID(7);
    }
    public void Restart_Click()
    {
        GSInstance.playSound(0);
        // With a save it first opens page 2. Without one it goes straight to page 3, the page
        // RestartPage opens after deleting a save.
        if (GSInstance.hasData)
        {
            PageController.Instance.pageChangeByID(2);
        }
        else
        {
            PageController.Instance.pageChangeByID(3);
        }
    }
    public void Book_Click()
    {
        GSInstance.playSound(0);
        PageController.Instance.pageChangeByID(4);
    }
    public void HonorShop_Click()
    {
        GSInstance.playSound(0);
        PageController.Instance.pageChangeByID(5);
    }
    public void Member_Click()
    {
        GSInstance.playSound(0);
        PageController.Instance.pageChangeByID(6);
    }
    public void Setting_Click()
    {
        GSInstance.playSound(0);
        PageController.Instance.pageChangeByID(12);
    }
}
