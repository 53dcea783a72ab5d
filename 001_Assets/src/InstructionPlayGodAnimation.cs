/*
 * Plays an animation on a GodView and, when it ends, starts a separate loop animation. It reuses
 * the target, name and flag handling of InstructionPlayAnimation but narrows the result to a
 * GodView. The static PlayAnimation lets other code run the same steps on a given view without an
 * instruction configured in the editor.
 */
using Assets.Code.Core.Graphics;
using System;
using System.Collections;
using UnityEngine;

[EditionName("Play God Animation")]
public class InstructionPlayGodAnimation : InstructionPlayAnimation
{
    protected string m_loopAnimation;


    public string LoopAnimation
    {
        get
        {
            return this.m_loopAnimation;
        }
        set
        {
            m_loopAnimation = value;
        }
    }


    // Protected Functions

    protected override AnimatedObject GetAnimatedObject(ScriptSequenceInstance sequence)
    {
        IScriptContext context = null;
        // When the target cannot supply its own context, the first god view context is used, and
        // its absence is reported here.
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);

            if (null == context)
            {
                Debug.LogWarning("InstructionPlayGodAnimation: Could not find target context in sequence named '" + sequence.data.name + "'.");
                return null;
            }
        }
        else
        {
            context = sequence.GetFirstContext<IScriptContextWithGodView>();

            if (context == null)
            {
                Debug.LogWarning("InstructionPlayGodAnimation: Could not find any IScriptContextWithGodView context in sequence named '" + sequence.data.name + ".");
                return null;
            }
        }

        if (!(m_target is IBaseTargetWithTarget))
        {
            Debug.LogWarning("InstructionPlayGodAnimation: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
            return null;
        }

        GodView godView = ((IBaseTargetWithTarget)m_target).GetTarget(context) as GodView;

        // A target object that is not a GodView ends the lookup with a warning instead of
        // animating some other kind of object.
        if(null == godView)
        {
            Debug.LogWarning("InstructionPlayGodAnimation: Context's target is not a GodView in sequence named '" + sequence.data.name + ".");
            return null;
        }
        
        return godView;
    }

    protected override Func<bool> GetEndAction(AnimatedObject animatedObject)
    {
        // The lambda reads m_loopAnimation when the end action runs, not when the lambda is built.
        return () => animatedObject.StartAnim(m_loopAnimation, /*forceRestart:*/ true);
    }

    public static IEnumerator PlayAnimation(GodView godView, string animation, string loopAnimation = null)
    {
        // A throwaway instance carries loopAnimation so that its GetEndAction can start it. The
        // two flags passed on are always opposites: a name such as "idleLoop" gives true then
        // false, while null or an empty string gives false then true.
        bool noLoopAnimation = string.IsNullOrEmpty(loopAnimation);
        return new InstructionPlayGodAnimation { LoopAnimation = loopAnimation }.PlayAnimation(godView, animation, !noLoopAnimation, noLoopAnimation);
    }
}
