using UnityEngine;
using UnityEngine.UI;

public class EnemyGameSceneILLustrationItem : MonoBehaviour
{
    public BookEnemyGameScenePage BEGSP;

    public Image ImageIcon;
    public Text NameText;
    public Text GetConditionText;
    public Text RemarksText;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    /// <summary>
    /// Name uses AttributeIndex plus the variant, as the cell does.
    /// </summary>
    public void Reset(EnemyILLustration EI,int Index)
    {
        ImageIcon.sprite = BEGSP.PP.EventImageList[EI.ImageIndex + Index];
        NameText.text = EI.Name + EI.Attribute[EI.AttributeIndex + Index];
        GetConditionText.text = EI.GetCondition;
        RemarksText.text = EI.Remarks;
    }

    public void Reset(ILLustration illustration)
    {
        // Scenes index GameBackground, not the event images.
        ImageIcon.sprite = BEGSP.PP.GameBackground[illustration.ImageIndex];
        NameText.text = illustration.Name;
        GetConditionText.text = illustration.GetCondition;
        RemarksText.text = illustration.Remarks;
    }

    public void BackBtn_Click()
    {
        BEGSP.ItemBackBtn_Click();
    }
}
