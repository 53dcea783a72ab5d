/*
 * Base for tutorial menus: subclasses take a TutorialStep in Init and call TriggerOnClose to raise
 * onClose.
 */
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using System;

public abstract class AbstractTutoUI : BaseMenu
{
    public event Action onClose;

    public abstract void Init(TutorialStep step);

    protected void TriggerOnClose()
    {
        onClose.SafeInvoke();
    }
}
