/*
 * Offering details holding one url string, edited as VideoOfferingDetails.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("VideoOfferingDetails")]
    public class VideoOfferingDetailsData : OfferingDetailsData
    {
        // url of this resource
        private string m_url = "http://";

        #region Getters / Setters
        public VideoOfferingDetailsData() {}
        /// <summary>
        /// Stores the url as given without any check; the parameterless constructor keeps the
        /// preset value.
        /// </summary>
        public VideoOfferingDetailsData(string url)
        {
            m_url = url;
        }

        public string Url { get { return m_url; } set { m_url = value; } }
        #endregion
    }
}
