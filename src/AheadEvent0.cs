/*
 * Event with Range 80 that, when run, stores its PlaySystem and character, calls PS.AddRoad, then
 * calls Destroy.
 */
using UnityEngine;

public class AheadEvent0 : Event{
    public override void Reset()
    {
        Range = 80;
    }

    public override void Run(PlaySystem PS, Characters Character)
    {
        this.PS=PS;
        this.Character = Character;
        PS.AddRoad();
        Destroy();
    }

    public override void CanClick(bool[] CanClick)
    {
    }
}
