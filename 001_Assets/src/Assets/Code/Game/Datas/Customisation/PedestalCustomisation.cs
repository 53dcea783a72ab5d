using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.Customisation
{
    /// <summary>
    /// The customisation asset allowing to create a new Pedestal for use in game.
    /// </summary>
    public class PedestalCustomisation : Customisation
    {
        /// <summary>
        /// An empty sprite path marks a default pedestal, so readers must handle an unset path.
        /// </summary>
        [Tooltip("Keep this empty for default pedestals.")]
        [SerializeField] protected SpritePath m_spritePath;
        public SpritePath spritePath => m_spritePath;

        [SerializeField] protected SpritePath m_previewSpritePath;
        public SpritePath previewSpritePath => m_previewSpritePath;
        
        public override CustomisationType GetCustomType()
        {
            return CustomisationType.Pedestal;
        }
    }
}
