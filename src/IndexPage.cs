using UnityEngine;

public class IndexPage : Page
{
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public override void open()
    {

    }

    public override void close()
    {

    }
}
