/*
 * Abstract base for traits and races: Reset fills the display fields, and LoadBehavior applies the
 * effect to a Characters and may clear CanGoodBe flags.
 */
using UnityEngine;

public abstract class Behavior : MonoBehaviour {

    //特質的價格
    public int BehaviorPrice;
    //特質的圖片index
    public int BehaviorImageIndex;
    //特質的名字
    public string BehaviorName;
    //特質的效果
    public string BehaviorEffect;
    //特質的獲得方式
    public string BehaviorGetMethod;
    //特質的備註
    public string BehaviorRemarks;

    public abstract void Reset();

    /// <summary>
    /// Count is the BehaviorName slot to write; the array that newCharacters makes allows 0 to 3.
    /// </summary>
    public abstract void LoadBehavior(Characters Character,bool[] CanGoodBe,int Count);
}
