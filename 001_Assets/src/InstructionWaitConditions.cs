/*
 * Holds the sequence until CheckConditions passes, rechecking once per frame; it returns at once
 * if already true.
 */
using UnityEngine;

using System.Collections;




[EditionName("Wait Conditions")]
public class InstructionWaitConditions : ConditionalInstruction
{
    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        while (!CheckConditions(sequence))
        {
            yield return null;
        }
    }
}
