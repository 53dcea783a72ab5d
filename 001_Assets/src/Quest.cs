/*
 * Describes a quest asset: a serialized numeric id and sprite, with the id exposed as a QuestId
 * and used to name its JSON file and seed a new QuestData.
 */
using com.pelnerix.omg.data;
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using Newtonsoft.Json;
using System;
using UnityEngine;
using com.pelnerix.omg.bundle;

public class Quest : SerializableData<QuestData>
{
    #region Serialized fields

    [SerializeField][NonEditable]
    uint m_uuid;

    [SerializeField]
    private SpritePath m_sprite;

    #endregion

    #region Properties

    public QuestId Id
    {
        get { return (QuestId)m_uuid; }
    }

    #endregion

    #region Serializable data

    public override string GetFileName()
    {
        // The file name comes from the raw uuid, for example 42 gives "quests/42.json".
        return "quests/" + m_uuid + ".json";
    }

    public override QuestData CreateNewData()
    {
        return new QuestData {
            Id = Id
        };
    }

    #endregion

    public SpritePath Sprite
    {
        get { return m_sprite; }
    }

}
