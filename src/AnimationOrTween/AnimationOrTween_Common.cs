/*
 * Enums naming the UI events that start a tween or animation, its play direction, and its enable
 * or disable rules; Direction and DisableCondition share the signs -1, 0 and 1.
 */
using UnityEngine;

namespace AnimationOrTween {
    public enum Trigger {
        OnClick, OnHover, OnPress, OnHoverTrue, OnHoverFalse, OnPressTrue, OnPressFalse,
        OnActivate, OnActivateTrue, OnActivateFalse, OnDoubleClick, OnSelect, OnSelectTrue, OnSelectFalse,
    }

    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, }

    public enum EnableCondition { DoNothing = 0, EnableThenPlay = 1, }

    public enum DisableCondition { DisableAfterReverse = -1, DoNotDisable = 0, DisableAfterForward = 1, }
}
