using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Serialization;

namespace Assets.Code.Game.Datas.Customisation
{
    /// <summary>
    /// A common way to create customisation asset for our game.
    /// </summary>
    public abstract class Customisation : SerializableData<CustomisationData>
    {
        /// <summary>
        /// m_uuid is both the id and the save file name, so it must be unique across all
        /// customisation types.
        /// </summary>
        [SerializeField] [NonEditable] private uint m_uuid;
#pragma warning disable CS0109 //bypass the warning for the new keyword since the serializedData from the abstractClass is not pubic. 
        public new CustomisationId Id => (CustomisationId) m_uuid;
#pragma warning restore CS0109
        
        public abstract CustomisationType GetCustomType();

        /// <summary>
        /// Override so we set a default path in part of the customisation folder.
        /// </summary>
        public override string GetFileName()
        {
            // All customisation types share one folder; uuid 7 gives "customisation/7.json".
            return "customisation/" + m_uuid + ".json";
        }

        /// <summary>
        /// Override to give the right data to create a default  Customisation
        /// </summary>
        public override CustomisationData CreateNewData()
        {
            // New data starts with no god (God.None) and a default quest unlock, typed by the
            // subclass through GetCustomType.
            return new CustomisationData(Id, GetCustomType(), God.None, new UnlockWithQuestData());
        }
    }
}
