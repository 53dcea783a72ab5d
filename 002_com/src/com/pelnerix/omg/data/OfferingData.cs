/*
 * Pairs an OfferingId with its details. The details start as a new BackgroundOfferingDetailsData
 * rather than null, so a default-built offering always has a details object.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("Offering")]
    public class OfferingData
    {
        // Id of the offering
        private OfferingId m_id;
        // Details of the offering
        private OfferingDetailsData m_details = new BackgroundOfferingDetailsData();

        #region Getters / Setters
        public OfferingData() {}
        /// <summary>
        /// Stores details exactly as given, so passing null replaces the background default with
        /// null.
        /// </summary>
        public OfferingData(OfferingId id, OfferingDetailsData details)
        {
            m_id = id;
            m_details = details;
        }

        public OfferingId Id { get { return m_id; } set { m_id = value; } }
        public OfferingDetailsData Details { get { return m_details; } set { m_details = value; } }
        #endregion
    }
}
