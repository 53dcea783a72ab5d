// Plain stand-in for the LeanTween tweening plug-in, written for this project (not the plug-in's code):
// the easing kinds the game's scripts name. Tweens end at once here, so an easing changes nothing.
public enum LeanTweenType
{
    notUsed,
    linear,
    easeOutQuad,
    easeInOutQuad,
    easeInCubic,
    easeOutCubic,
    easeInOutCubic,
    easeInExpo,
    easeOutExpo,
    easeInBack,
    easeOutBack,
    easeInOutBack,
}
