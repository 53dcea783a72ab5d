/*
 * Animates a card view moving between two card locations, using the card view from the first
 * context that carries one. It builds a CardAnimationParameter from that view and the Start and
 * End locations, applies the suffix and computes the parameter. It then yields the move run by the
 * front UI's CardAnimationController, so the sequence waits for the move.
 */
using com.pelnerix.omg.data;
using System.Collections;
using UnityEngine;

[EditionName("Play Card Movement")]
public class InstructionPlayCardMovement : BaseInstruction
{
    private string m_suffix;
    private CardLocation m_start;
    private CardLocation m_end;

    public string Suffix
    {
        get
        {
            return this.m_suffix;
        }
        set
        {
            this.m_suffix = value;
        }
    }

    public CardLocation Start
    {
        get
        {
            return this.m_start;
        }
        set
        {
            this.m_start = value;
        }
    }

    public CardLocation End
    {
        get
        {
            return this.m_end;
        }
        set
        {
            this.m_end = value;
        }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        IScriptContextWithCardView cardViewContext = sequence.GetFirstContext<IScriptContextWithCardView>();
        // Without a card view context, or further down without a controller, the instruction logs
        // and ends without moving anything.
        if (cardViewContext == null)
        {
            UnityEngine.Debug.LogWarning("InstructionPlayCardMovement: Could not find any ScriptContextCardView in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        CardAnimationController cardController = OmgMain.FrontGameUI.CardAnimationController;
        if (cardController == null)
        {
            Debug.LogError("Should exists a CardAnimationController");
            yield break;
        }

        // The parameter gets its suffix before Compute runs, and it reaches the controller only
        // after both steps.
        CardAnimationParameter param = new CardAnimationParameter(cardViewContext.cardView, this.Start, this.End);

        param.AnimSuffix = this.Suffix;
        param.Compute(null);
                                               
        yield return cardController.ExecuteMoveCard(param);
    }
}
