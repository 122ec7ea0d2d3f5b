/*
 * Declares shared enums for screen alignment, leg-cycle phases, motion kind, screen places and
 * touch regions, plus the casthit record. In the AnimationOrTween namespace it declares direction,
 * disable, enable and trigger options. Nothing here has behaviour; only the values and their
 * explicit numbers matter.
 */
using UnityEngine;
using AnimationOrTween;

public enum Alignment
{
    None,
    LeftTop,
    RightTop,
    LeftBot,
    RightBot,
    MiddleTop,
    MiddleBot
}
public enum LegCyclePhase
{
    Stance,
    Lift,
    Flight,
    Land
}
[System.Serializable]
public enum MotionType
{
    WalkCycle,
    Grounded
}

public enum Place
{
    Left,
    Right,
    Top,
    Down,
    Center
}
public enum TouchPosition
{
    Top,
    Middle,
    Bottom,
    TopLeft,
    TopRight,
    MiddleLeft,
    MiddleRight,
    BottomLeft,
    BottomRight
}

internal struct casthit
{
    public int index;
    public float distance;
    public string name;
}
namespace AnimationOrTween
{
    /// <summary>
    /// Reverse and Forward are -1 and +1 around Toggle at 0, so casting to int gives a sign.
    /// DisableCondition reuses the same three numbers.
    /// </summary>
    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
    }

    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
    }
}
