/*
 * Editor data asset for one offering sheet. It keeps the sheet's numeric id, display order and
 * offering type, derives the JSON file its data is stored in from that id, and builds default data
 * for a new sheet.
 */
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Serialization;

namespace Assets.Code.Game.Datas.Configurations
{
    public class OfferingsSheetAsset : SerializableData<OfferingSheetData>, IDataConfiguration
    {
        [NonEditable]
        [SerializeField] private uint m_id;

#pragma warning disable CS0109 //bypass the warning for the new keyword since the serializedData from the abstractClass is not pubic.
        public new OfferingSheetId Id => (OfferingSheetId) m_id;
#pragma warning restore CS0109
        
        [NonEditable]
        [SerializeField] private int m_displayOrder;

        public int displayOrder
        {
            get => m_displayOrder;
            set => m_displayOrder = value;
        }
        
        [SerializeField]
        [NonEditable]
        private OfferingType m_offeringType;
        
        public OfferingType OfferingType
        {
            get { return m_offeringType; }
            set { m_offeringType = value; }
        }
        
        /// <summary>
        /// For an m_id of 12 this gives "offeringSheets/12.json", so two assets sharing an m_id
        /// would resolve to the same file.
        /// </summary>
        public override string GetFileName()
        {
            return "offeringSheets/" + m_id + ".json";
        }

        public override OfferingSheetData CreateNewData()
        {
            return new OfferingSheetData(Id, new KamaRewardItemData(10,10));
        }
    }
}
