/*
 * A field-less DynamicValue whose Description names the effect holder's movement points.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("EffectHolderCurrentMovementPoints")]
	[Description("Movement points of the effect holder")]
	public class EffectHolderCurrentMovementPoints : DynamicValue
	{
	}
}
