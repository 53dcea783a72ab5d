/*
 * A dynamic value type with no fields, edited under the name LastAPUsed.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("LastAPUsed")]
    [Description("Last count of AP used by this fighter")]
    public class LastAPUsed : DynamicValue
    {
    }
}
