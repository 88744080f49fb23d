using UnityEngine;

/// <summary>
/// Base for screens; controllers call close on the old page and open on the new.
/// </summary>
public abstract class Page : MonoBehaviour
{
    //死彎一定要有 這兩個參數
    public abstract void open();
    public abstract void close();

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
