/*
 * A menu page that sets the title music and background, returns to page 1 on Back, and opens a
 * fixed web page through Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.UI;

public class MemberPage : Page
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
    public void Back_Click()
    {
        GameSystem.Instance.playSound(0);
        PageController.Instance.pageChangeByID(1);
    }
    public void taptapURL_Click()
    {
        Application.OpenURL("https://studio.example/developer");
    }
}
