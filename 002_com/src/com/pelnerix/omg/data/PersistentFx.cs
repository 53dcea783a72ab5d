/*
 * Single member, Sinistro at zero, which is also the default value.
 */
namespace com.pelnerix.omg.data
{
	public enum PersistentFx
	{
		[EditionName("Sinistro")]
		Sinistro=0
	}
}
