/*
 * DynamicValue with no parameters; it stores nothing, so the value it stands for comes from its
 * type alone.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("EffectHolderCurrentAttack")]
	[Description("Current attack value of the effect holder")]
	public class EffectHolderCurrentAttack : DynamicValue
	{
		public EffectHolderCurrentAttack ()
		{
		}
	}
}
