/*
 * Holds every page and switches between them by index, keeping one static instance for the other
 * scripts to call.
 */
using UnityEngine;

public class PageController : MonoBehaviour
{
    /// <summary>
    /// A page's index in this array is the ID that every pageChangeByID call uses.
    /// </summary>
    public Page[] Pages;
    #region 單例模式
    public static PageController Instance
    {
        get; private set;
    }
    #endregion
    void Awake()
    {
        // Only the first controller survives. A duplicate destroys its object and stops.
        if (Instance != null && Instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        Instance = this;
    }
    /// <summary>
    /// Calls close on every page except the target, then deactivates all pages. The target is then
    /// activated and its open called. The target's own close is not called, so reopening the
    /// current page only runs open again.
    /// </summary>
    public void pageChangeByID(int PageID)
    {
        for (int i = 0; i < Pages.Length; i++)
        {
            if (i != PageID)
            {
                Pages[i].close();

            }
            Pages[i].gameObject.SetActive(false);
        }
        // An ID outside Pages throws here, after all pages have already been deactivated.
        Pages[PageID].gameObject.SetActive(true);
        Pages[PageID].open();
    }
}
