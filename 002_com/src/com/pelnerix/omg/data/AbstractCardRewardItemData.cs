/*
 * Abstract reward item type shared by the card rewards; it adds no data to AbstractRewardItemData.
 */
using System.Xml.Serialization;



namespace com.pelnerix.omg.data
{
    [EditionName("AbstractCardRewardItem")]
    public abstract class AbstractCardRewardItemData : AbstractRewardItemData
    {
        public AbstractCardRewardItemData()
        {
        }
    }
}
