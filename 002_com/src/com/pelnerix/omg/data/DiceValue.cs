/*
 * Dynamic value described as random, stored as a dice count, a dice field and a fixed value. This
 * class only holds the three numbers and does no rolling.
 */
using System;
				
namespace com.pelnerix.omg.data
{
	[EditionName("Dice")]
	[System.ComponentModel.Description("Random value")]
	public class DiceValue : DynamicValue
	{		
		private int m_diceCount;
		private int m_dice;
		private int m_fixedValue;

		public DiceValue()
		{		
		}

		public DiceValue(int diceCount, int dice, int fixedValue)
		{
			m_diceCount = diceCount;
			m_dice = dice;
			m_fixedValue = fixedValue;
		}

		public int DiceCount
		{
			get { return m_diceCount; }
			set { m_diceCount = value; }
		}
		public int Dice
		{
			get { return m_dice; }
			set { m_dice = value; }
		}
		public int FixedValue
		{
			get { return m_fixedValue; }
			set { m_fixedValue = value; }
		}
	}
}
