/*
 * Asks whether to start over. Yes plays a click, calls GameSystem.Delete and opens page 3. No
 * returns to page 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class RestartPage : Page
{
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
        GameSystem.Instance.changeMusic(0);
        GameSystem.Instance.changeBG(0);
    }
    public override void close()
    {
        
    }
    public void Yes_Click()
    {
        GameSystem.Instance.playSound(0);
        // The save is deleted before the page change, so the next page sees no saved character.
        GameSystem.Instance.Delete();
        PageController.Instance.pageChangeByID(3);
    }
    public void No_Click()
    {
        GameSystem.Instance.playSound(0);
        PageController.Instance.pageChangeByID(1);
    }
}
