/*
 * Links a trading card id to the card data it shows, along with an extension number and main and
 * foil flags. It is a plain mutable holder: every field has a public setter, and no rule ties the
 * fields together.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("TradingCard")]
    public class TradingCard
    {
        private TradingCardId m_id;

        private CardDataId m_dataId;

        private int m_extensionId;

        private bool m_isMain;

        private bool m_isFoil;

        /// <summary>
        /// Without arguments both ids hold their type's default, the extension is zero and both
        /// flags are false.
        /// </summary>
        public TradingCard()
        {
        }

        /// <summary>
        /// Values are stored as given, and nothing here checks that the data id or extension refers
        /// to anything.
        /// </summary>
        public TradingCard(TradingCardId id, CardDataId dataId, int extensionId, bool isMain, bool isFoil)
        {
            m_id = id;
            m_dataId = dataId;
            m_extensionId = extensionId;
            m_isMain = isMain;
            m_isFoil = isFoil;
        }

        public TradingCardId Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public CardDataId DataId
        {
            get
            {
                return m_dataId;
            }
            set
            {
                m_dataId = value;
            }
        }

        public int ExtensionId
        {
            get
            {
                return m_extensionId;
            }
            set
            {
                m_extensionId = value;
            }
        }

        public bool IsMain
        {
            get
            {
                return m_isMain;
            }
            set
            {
                m_isMain = value;
            }
        }

        public bool IsFoil
        {
            get
            {
                return m_isFoil;
            }
            set
            {
                m_isFoil = value;
            }
        }
    }
}
