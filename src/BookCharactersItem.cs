/*
 * A single cell in the character book list. It shows a race's male or female variant, or a locked
 * placeholder, and passes clicks on to the owning page.
 */
using UnityEngine;
using UnityEngine.UI;

public class BookCharactersItem : MonoBehaviour
{
    private BookCharactesPage BCP;
    private RaceILLustration RI;
    private bool Boy;

    public Button button;
    public Image ImageIcon;
    public Text NameText;


    /// <summary>
    /// Show sets both the button state and what is drawn. Boy picks species[0] with ImageIndex,
    /// otherwise species[1] with ImageIndex2. This must run before Btn_Click, which uses the page
    /// and entry stored here.
    /// </summary>
    public void Reset(BookCharactesPage BCP, RaceILLustration RI, bool Show, bool Boy)
    {
        this.BCP = BCP;
        this.RI = RI;
        this.Boy = Boy;

        button.interactable = Show;

        if (Show)
        {
            if(Boy)
            {
                NameText.text = RI.Name + RI.species[0];
                ImageIcon.sprite = ResourcesSystem.Instance.RaceImage[RI.ImageIndex];
            }
            else
            {
                NameText.text = RI.Name + RI.species[1];
                ImageIcon.sprite = ResourcesSystem.Instance.RaceImage[RI.ImageIndex2];
            }
        }
        else
        {
            // Locked cells take the page's placeholder sprite and a fixed label, and their button
            // is not interactable.
            ImageIcon.sprite = BCP.RaceUnknowImage;
            NameText.text = "未知";
        }

        
    }

    public void Btn_Click()
    {
        BCP.GSInstance.playSound(0);
        BCP.ItemBtn_Click(RI, Boy);
    }


}
