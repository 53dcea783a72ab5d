using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.Customisation
{
    /// <summary>
    /// The customisation asset allowing to create chat emote for use in game.
    /// </summary>
    public class ChatEmoteCustomisation : Customisation
    {
        /// <summary>
        /// The animation name is stored as a plain string, so renaming the animation means updating
        /// every emote asset.
        /// </summary>
        [SerializeField] private string m_animName;
        [SerializeField] protected SpritePath m_previewSpritePath;

        public string animationName => m_animName;
        public SpritePath previewSpritePath => m_previewSpritePath;

        public override CustomisationType GetCustomType()
        {
            return CustomisationType.ChatEmote;
        }
    }
}
