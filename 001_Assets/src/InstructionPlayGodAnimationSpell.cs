/*
 * Plays a god's spell-casting animation for a card that is about to be played, taking both the god
 * view and the card view from the first ScriptContextCardToBePlayed in the sequence. A missing
 * context, god view or card view logs a warning and ends the instruction without animating.
 * Otherwise the sequence waits on the enumerator returned by PlaySpellAnimation.
 */
using Assets.Code.Core.Graphics;
using System.Collections;
using UnityEngine;

[EditionName("Play God Spell Animation")]
public class InstructionPlayGodAnimationSpell : BaseInstruction
{
    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        ScriptContextCardToBePlayed context = sequence.GetFirstContext<ScriptContextCardToBePlayed>();
        if (context == null)
        {
            Debug.LogWarning("InstructionPlayGodAnimationSpell: Could not find any ScriptContextCardToBePlayed context in sequence named '" + sequence.data.name + ".");
            yield break;
        }

        GodView godView = context.godView;

        if (null == godView)
        {
            Debug.LogWarning("InstructionPlayGodAnimationSpell: could not find a target GodView in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        CardView cardView = context.cardView;

        if (null == cardView)
        {
            Debug.LogWarning("InstructionPlayGodAnimationSpell: could not find a target CardView in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        yield return godView.PlaySpellAnimation(cardView);
    }
}
