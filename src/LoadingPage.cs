/*
 * Waits on the loading screen until the game, resources and play singletons all report Initial. It
 * then starts a one-second coroutine and switches to page 1. If delectAll is set in the inspector,
 * Awake wipes every PlayerPrefs key before anything else runs on this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingPage : Page
{
    public bool delectAll;
    public bool waiting;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame, and the waiting flag lets the coroutine start only once.
        if (GameSystem.Instance.Initial && ResourcesSystem.Instance.Initial && PlaySystem.Instance.Initial&&!waiting) 
        {
            waiting = true;
            StartCoroutine("WaitInfo");            
        }
    }
    private void Awake()
    {
        if (delectAll)
        {
            DeleteAll();
        }
    }
    public override void open()
    {
        GameSystem.Instance.changeBG(0);
    }
    public override void close()
    {
        
    }
    public void DeleteAll()
    {
        // Removes all keys and values from Unity's PlayerPrefs.
        PlayerPrefs.DeleteAll();
    }
    IEnumerator WaitInfo()
    {
        yield return new WaitForSeconds(1);
        PageController.Instance.pageChangeByID(1);
    }    
}
