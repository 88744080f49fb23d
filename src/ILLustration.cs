/*
 * Abstract base for picture-book entries, where each subclass's Reset fills these four fields.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class ILLustration : MonoBehaviour
{
    public string Name;
    public int ImageIndex;
    public string GetCondition;
    public string Remarks;
    public abstract void Reset();
}
