/*
 * A list cell shared by the enemy book and the scene book. One Reset overload fills it from an
 * enemy entry and a variant number, the other from a scene entry. isEmeny records which overload
 * ran last, so Btn_Click sends the click to the matching handler on the page.
 */
using UnityEngine;
using UnityEngine.UI;

public class BookEnemyGameSceneItem : MonoBehaviour
{
    private BookEnemyGameScenePage BEGSP;

    private EnemyILLustration EI;
    private ILLustration illustration;

    public bool isEmeny;
    public int AttriburesIndex;

    public Button button;
    public GameObject EnemyBackgroundImage;
    public GameObject GameSceneBackgroundImage;

    public Image ImageIcon;
    public Text NameText;

    //enemy
    public void Reset(BookEnemyGameScenePage BEGSP, EnemyILLustration EI, bool Show, int AttriburesIndex)
    {
        this.BEGSP = BEGSP;
        this.EI = EI;
        // The variant number offsets both the attribute name and the image; e.g. ImageIndex 10
        // with variant 2 shows EventImageList[12].
        this.AttriburesIndex = AttriburesIndex;

        button.interactable = Show;

        isEmeny = true;

        // Unlocked enemies show the enemy backdrop; locked ones show the scene backdrop with the
        // shared placeholder sprite.
        if (Show)
        {
            EnemyBackgroundImage.SetActive(true);
            GameSceneBackgroundImage.SetActive(false);

            NameText.text = EI.Name + EI.Attribute[EI.AttributeIndex + AttriburesIndex];
            ImageIcon.sprite = BEGSP.PP.EventImageList[EI.ImageIndex + AttriburesIndex];
        }
        else
        {
            EnemyBackgroundImage.SetActive(false);
            GameSceneBackgroundImage.SetActive(true);

            ImageIcon.sprite = BEGSP.BP.EnemySceneUnknowImage;
            NameText.text = "未知";
        }
    }

    //gamescene
    public void Reset(BookEnemyGameScenePage BEGSP, ILLustration illustration, bool Show)
    {
        this.BEGSP = BEGSP;
        this.illustration = illustration;

        button.interactable = Show;
        isEmeny = false;

        // Scene cells never use the enemy backdrop, and their scene backdrop is shown only when
        // locked.
        EnemyBackgroundImage.SetActive(false);

        if (Show)
        {
            GameSceneBackgroundImage.SetActive(false);

            NameText.text = illustration.Name;
            ImageIcon.sprite = BEGSP.PP.GameBackground[illustration.ImageIndex];
            // Logs each unlocked scene's name and image index to the console.
            print(illustration.Name + ":" + illustration.ImageIndex);
        }
        else
        {
            GameSceneBackgroundImage.SetActive(true);

            ImageIcon.sprite = BEGSP.BP.EnemySceneUnknowImage;
            NameText.text = "未知";
        }
    }

    public void Btn_Click()
    {
        BEGSP.GSInstance.playSound(0);

        // Dispatches on the flag set by the most recent Reset, passing the stored variant for
        // enemies.
        if (isEmeny)
            BEGSP.EnemyItemBtn_Click(EI, AttriburesIndex);
        else
            BEGSP.GameSceneItemBtn_Click(illustration);
    }


}
