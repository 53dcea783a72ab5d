/*
 * Area-effect subkinds: Other at zero, then three Prism variants.
 */
namespace com.pelnerix.omg.data
{
	public enum AoeSubType
	{
		[EditionName("Other")]
		Other = 0,

		[EditionName("Prism_AP")]
		Prism_AP,

		[EditionName("Prism_Draw")]
		Prism_Draw,

		[EditionName("Prism_Damage")]
		Prism_Damage,
	}
}
