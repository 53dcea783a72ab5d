/*
 * Pauses the sequence for Delay seconds, evaluated against the running sequence each time the
 * instruction executes.
 */
using UnityEngine;

using System.Collections;




[EditionName("Wait")]
public class InstructionWait : BaseInstruction
{
    protected DynamicFloat m_delay = new DynamicFloatValue();

    public DynamicFloat Delay { get { return m_delay; } set { m_delay = value; } }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        yield return new WaitForSeconds(m_delay.GetValue(sequence));
    }
}
