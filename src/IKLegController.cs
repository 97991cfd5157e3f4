/*
 * Two enums: a motion mode and four leg-cycle phases numbered 0 to 3.
 */
using UnityEngine;

[System.Serializable]
public enum MotionType
{
    WalkCycle,
    Grounded
}

public enum LegCyclePhase
{
    Stance = 0,
    Lift = 1,
    Flight = 2,
    Land = 3
}
