/*
 * A detail panel for one race variant. It fills the name, icon, condition and remarks, and sets
 * the Animator's Index parameter to the same image index as the icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharactersILLustrationItem : MonoBehaviour
{
    public Image ImageIcon;
    public Animator Idle;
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
    /// Boy picks species[0] with ImageIndex, otherwise species[1] with ImageIndex2, the same choice
    /// the list cell makes.
    /// </summary>
    public void Reset(RaceILLustration RI,bool Boy)
    {
        if (Boy)
        {
            NameText.text = RI.Name + RI.species[0];
            ImageIcon.sprite = ResourcesSystem.Instance.RaceImage[RI.ImageIndex];
            Idle.SetInteger("Index", RI.ImageIndex);
        }
        else
        {
            NameText.text = RI.Name + RI.species[1];
            ImageIcon.sprite = ResourcesSystem.Instance.RaceImage[RI.ImageIndex2];
            Idle.SetInteger("Index", RI.ImageIndex2);
        }


        GetConditionText.text = RI.GetCondition;
        RemarksText.text = RI.Remarks;


    }
}
