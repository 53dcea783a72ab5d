/*
 * A queue whose Enqueue, once Count has reached Limit, first drops the oldest item and then adds
 * the new one.
 */
using System.Collections.Generic;

namespace Assets.Code.Core
{
	public class LimitedQueue<T> : Queue<T>
	{
		private int limit = -1;

		public LimitedQueue(int limit) : base(limit)
		{
			Limit = limit;
		}

		public int Limit
		{
			get { return limit; }
			set { limit = value; }
		}

		public void Enqueue(T item)
		{
			if (Count >= Limit)
			{
				this.Dequeue();
			}
			base.Enqueue(item);
		}
	}
}
