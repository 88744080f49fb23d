/*
 * A scene singleton that, on Awake, registers itself with GameSystem, resets every item in
 * ItemList and then sets Initial.
 */
using UnityEngine;

public class ResourcesSystem : MonoBehaviour {
    public bool Initial = false;//初始進場
    //道具列表
    public Item[] ItemList;
    public Sprite[] ItemImageList;
    public Sprite[] RaceImage;
    //靜態單例實例
    public static ResourcesSystem Instance { get; private set; }
    void Start()
    {

    }
    void Update()
    {

    }
    void Awake()
    {
        // 如果静态实例已经创建并且与我们不同，那么销毁这个GO
        if (Instance != null && Instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        Instance = this;
        _Initialization();
    }
    private void _Initialization()
    {
        // GameSystem.Instance must already exist when this Awake runs.
        GameSystem.Instance.RSInstance = this;
        GetEmptyItemList();
        Initial = true;
    }

    /// <summary>
    /// itemList初始化
    /// </summary>
    /// <returns></returns>
    public Item[] GetEmptyItemList()
    {
        for (int i = 0; i < ItemList.Length; i++)
        {
            ItemList[i].Reset();
        }
        // The items are reset in place, and the same array is returned, not a copy.
        return ItemList;
    }
}
