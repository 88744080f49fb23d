/*
 * Holds the player's save data: honour, music and sound volumes, and six bool lists for race, bad
 * and good behaviours and for the race, enemy and scene picture books. Reset builds fresh
 * defaults, while Load only makes sure ListName exists. Other code reaches a list by number 0 to 5
 * through GetListByIndex, whose order matches ListName.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
public class Players
{
    public int Honor;
    public float Music;
    public float Sound;
    public String[] ListName;
    public bool[] RaceBehaviorList;
    public bool[] BadBehaviorList;
    public bool[] GoodBehaviorList;
    public bool[] BookRaceList;
    public bool[] BookEnemyList;
    public bool[] BookGameSceneList;
    public Players()
    {
        
    }
    public void Reset()
    {
        //定義 玩家存檔
        Honor = 0;
        Music = 0.5f;
        Sound = 0.5f;
        CheckName();
        ResetRaceBehaviorList();
        ResetBadBehaviorList();
        ResetGoodBehaviorList();
        ResetBookRaceList();
        ResetBookEnemyList();
        ResetBookGameSceneList();
    }
    public void Load()
    {
        CheckName();
    }
    /// <summary>
    /// Fills ListName only when it is null, so a loaded value is kept and a missing one gets the
    /// default names.
    /// </summary>
    public void CheckName()
    {
        if (ListName == null)
        {
            ListName = new String[6];
            ListName[0] = "RaceBehaviorList";
            ListName[1] = "BadBehaviorList";
            ListName[2] = "GoodBehaviorList";
            ListName[3] = "BookRaceList";
            ListName[4] = "BookEnemyList";
            ListName[5] = "BookGameSceneList";
        }
    }
    public bool GetListbool(int ListIndex, int Index)
    {
        return GetListByIndex(ListIndex)[Index];
    }
    /// <summary>
    /// Returns a separate copy, so changing it leaves the stored list alone.
    /// </summary>
    public bool[] BuildNewBoolArray(int ListIndex)
    {
        bool[] temp = GetListByIndex(ListIndex);
        bool[] newBool = new bool[temp.Length];
        for (int i = 0; i < temp.Length; i++)
        {
            newBool[i] = temp[i];
        }
        return newBool;
    }
    public bool[] GetListByIndex(int ListIndex)
    {
        switch(ListIndex)
        {
            case 0: return RaceBehaviorList;
            case 1: return BadBehaviorList;
            case 2: return GoodBehaviorList;
            case 3: return BookRaceList;
            case 4: return BookEnemyList;
            case 5: return BookGameSceneList;
            // An unknown number logs and returns null, after which GetListbool, BuildNewBoolArray
            // and ChangeBehaviorList throw NullReferenceException.
            default: Debug.Log("Error Player List Index :" + ListIndex); return null;
        }
    }
    public void ChangeBehaviorList(int ListIndex,int BehaviorIndex,bool change)
    {
        Debug.Log("chagne" + ListIndex + ":" +  BehaviorIndex + ":" + change);
        // An index past the list length throws IndexOutOfRangeException. The Reset* methods set
        // the sizes, for example 7 for BookGameSceneList.
        GetListByIndex(ListIndex)[BehaviorIndex] = change;
    }
    private void ResetRaceBehaviorList()
    {
        RaceBehaviorList = new bool[6];
        //初次開場有樸實族
        RaceBehaviorList[0] = true;
        RaceBehaviorList[1] = false;
        RaceBehaviorList[2] = false;
        RaceBehaviorList[3] = false;
        RaceBehaviorList[4] = false;
        RaceBehaviorList[5] = false;
    }
    private void ResetBadBehaviorList()
    {
        BadBehaviorList = new bool[11];
        BadBehaviorList[0] = false;
        BadBehaviorList[1] = false;
        // Bad behaviours 2 to 5 start enabled, and the other seven of the eleven start disabled.
        BadBehaviorList[2] = true;
        BadBehaviorList[3] = true;
        BadBehaviorList[4] = true;
        BadBehaviorList[5] = true;
        BadBehaviorList[6] = false;
        BadBehaviorList[7] = false;
        BadBehaviorList[8] = false;
        BadBehaviorList[9] = false;
        BadBehaviorList[10] = false;
    }
    private void ResetGoodBehaviorList()
    {
        GoodBehaviorList = new bool[15];
        for (int i = 0; i < GoodBehaviorList.Length; i++)
        {
            GoodBehaviorList[i] = false;
        }
        // Good behaviours 1, 2, 3 and 7 start enabled, out of fifteen.
        GoodBehaviorList[1] = true;
        GoodBehaviorList[2] = true;
        GoodBehaviorList[3] = true;
        GoodBehaviorList[7] = true;
    }
    private void ResetBookRaceList()
    {
        BookRaceList = new bool[12];
        for (int i = 0; i < BookRaceList.Length; i++)
        {
            BookRaceList[i] = false;
        }
    }
    private void ResetBookEnemyList()
    {
        // Twenty-four enemy book slots, all starting locked.
        BookEnemyList = new bool[24];
        for (int i = 0; i < BookEnemyList.Length; i++)
        {
            BookEnemyList[i] = false;
        }
    }
    private void ResetBookGameSceneList()
    {
        // Seven slots, matching cases 0 to 6 in PlaySystem.CheckNewCharactersAdd.
        BookGameSceneList = new bool[7];
        for (int i = 0; i < BookGameSceneList.Length; i++)
        {
            BookGameSceneList[i] = false;
        }
    }
}
