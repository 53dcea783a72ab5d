/*
 * Rate-limits an action to at most maxQuantity registrations per sliding period by keeping a queue
 * of the expiry times of the most recent registrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Assets.Code.Game.UI.FastChat
{
	public class FloodChecker
	{
		private readonly int m_maxQuantity;
		private readonly int m_periodInSeconds;
		private readonly Queue<DateTime> m_expirationDates = new Queue<DateTime>();

		public FloodChecker(int maxQuantity, int periodInSeconds)
		{
			m_maxQuantity = maxQuantity;
			m_periodInSeconds = periodInSeconds;
		}

		private bool IsLimitReached()
		{
			if (m_expirationDates.Count < m_maxQuantity)
			{
				return false;
			}
			// With a full queue, registration stays blocked until the oldest entry expires.
			// Example: max 3 and period 10 s; three sends at t=0 block further sends until t=10.
			return m_expirationDates.First() > DateTime.Now;
		}

		public bool TryRegister()
		{
			if (IsLimitReached())
			{
				return false;
			}

			var expirationDate = DateTime.Now.AddMilliseconds(m_periodInSeconds * 1000);

			if (m_expirationDates.Count >= m_maxQuantity)
			{
				m_expirationDates.Dequeue();
			}
			m_expirationDates.Enqueue(expirationDate);

			return true;
		}
	}
}
