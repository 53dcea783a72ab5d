/*
 * Runs one list of instructions once for every context that a multiple-target selector returns
 * from the current sequence's context, either all at once or one context after another. Execute
 * asks m_targets for the contexts. It then hands the sequence data, the contexts and
 * m_instructions to a fresh CoroutineExecutor. Each context gets its own ScriptSequenceInstance
 * built on the same sequence data, so the instructions see that context as their own.
 */
using System.Collections;
using System.Collections.Generic;

[EditionName("Execute For Multiple Targets")]
public class InstructionMultipleTargets : BaseInstruction
{
	public enum ExecutionMode
	{
		Parallel,
		Sequential
	}

	protected ExecutionMode m_mode = ExecutionMode.Parallel;

	protected BaseMultipleTargets m_targets = new TargetSpecificFightObjects();

	protected List<BaseInstruction> m_instructions = new List<BaseInstruction>();


	public ExecutionMode Mode
	{
		get
		{
			return this.m_mode;
		}
		set
		{
			this.m_mode = value;
		}
	}


	public BaseMultipleTargets Targets
	{
		get
		{
			return this.m_targets;
		}
		set
		{
			this.m_targets = value;
		}
	}


	public List<BaseInstruction> Instructions
	{
		get
		{
			return this.m_instructions;
		}
		set
		{
			this.m_instructions = value;
		}
	}


	// Override
	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		ScriptContext context = sequence.context;

		ScriptContext[] contexts = m_targets.GetContexts(context);
		int contextCount = contexts.Length;

		// With zero contexts the instruction ends at once and no instruction in the list runs.
		if (0 < contextCount)
		{
			// A new executor per run keeps its pending-coroutine counter from being shared between
			// overlapping runs of this instruction.
			CoroutineExecutor coroutineExecutor = new CoroutineExecutor();

			switch (this.m_mode)
			{
			case ExecutionMode.Parallel:
				yield return coroutineExecutor.ExecuteParallel(sequence.data, contexts, this.m_instructions);
				break;

			case ExecutionMode.Sequential:
				yield return coroutineExecutor.ExecuteSequential(sequence.data, contexts, this.m_instructions);
				break;

			default:
				break;
			}
		}
	}


	protected class CoroutineExecutor
	{
		/// <summary>
		/// Number of parallel runs still going; it starts at the context count and drops as each
		/// run finishes.
		/// </summary>
		protected int m_coroutineCount;


		// Functions

		public IEnumerator ExecuteParallel(ScriptSequence sequenceData, ScriptContext[] contexts, List<BaseInstruction> instructions)
		{
			GameSingleton gameSingleton = GameSingleton.Instance;

			int contextCount = contexts.Length;
			this.m_coroutineCount = contextCount;

			// Each context's run is started as an independent coroutine on the game singleton, so
			// all of them start in the same step. Example: three contexts set the counter to 3,
			// and the wait loop below exits once the third run brings it to 0.
			for (int i = 0; i < contextCount; ++i)
			{
				ScriptSequenceInstance sequenceInstance = new ScriptSequenceInstance(sequenceData, contexts[i]);

				gameSingleton.StartCoroutine(ExecuteInstructions(sequenceInstance, instructions));
			}

			// Polls once per frame until every started run has finished, so whoever waits on this
			// enumerator resumes only after all contexts are done.
			while (0 < this.m_coroutineCount)
			{
				yield return null;
			}
		}


		protected IEnumerator ExecuteInstructions(ScriptSequenceInstance sequence, List<BaseInstruction> instructions)
		{
			// Instructions run in list order, and each enumerator is yielded before the next one
			// starts; the counter drops only after the last instruction.
			foreach (BaseInstruction instruction in instructions)
			{
				yield return instruction.Execute(sequence);
			}
			--this.m_coroutineCount;
		}


		public IEnumerator ExecuteSequential(ScriptSequence sequenceData, ScriptContext[] contexts, List<BaseInstruction> instructions)
		{
			// Each context's full instruction list completes before the next context begins.
			foreach (ScriptContext context in contexts)
			{
				ScriptSequenceInstance contextSequenceInstance = new ScriptSequenceInstance(sequenceData, context);

				yield return ExecuteInstructions(contextSequenceInstance, instructions);
			}
		}


		protected IEnumerator ExecuteInstruction(ScriptSequenceInstance sequence, BaseInstruction instruction)
		{
			yield return instruction.Execute(sequence);
			--this.m_coroutineCount;
		}
	}
}
