/*
 * Base class for polled bundle operations: MoveNext calls the subclass's Update until it returns
 * true, then sets the done flag. isDone and keepWaiting report that flag, and operations built as
 * done never call Update.
 */
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
	public abstract class AssetBundleOperation : CustomYieldInstruction
	{
		protected bool m_isDone;
		protected string m_error;

		protected abstract bool Update();

		protected AssetBundleOperation(bool done = false)
		{
			m_isDone = done;
		}

		public bool isDone
		{
			get { return m_isDone; }
		}

		public string error
		{
			get { return m_error; }
		}

		public virtual void Cancel()
		{
			m_isDone = true;
		}

		public bool MoveNext()
		{
			if (!m_isDone)
			{
				if (Update())
				{
					m_isDone = true;
					return false;
				}

				return true;
			}

			return false;
		}

		public override bool keepWaiting
		{
			get { return !m_isDone; }
		}
	}
}
