/*
 * Holds every customisation item in a serialized id-keyed map and answers lookups over it for
 * pedestals, trophies, chat dialogs and chat emotes. LoadData must run first: it loads each entry
 * and sorts it into four per-type maps, which the typed getters read. DefaultCustomisations
 * builds, on first access, a per-god table of which item fills each slot by default, drawn from
 * entries unlocked by default. CheckSlotsValidity tests a player's slot-to-id assignment against
 * the serialized map. GetFastChatSlotType turns quick-chat entries into slots.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.pelnerix.omg.data;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Customisation;
using Customisation = Assets.Code.Game.Datas.Customisation;

using Object = UnityEngine.Object;


public class CustomisationDictionary : ScriptableObject
{
    /// <summary>
    /// Result of CheckSlotsValidity. Only the first failed check is reported, in the order that
    /// method tests them.
    /// </summary>
    public enum SlotsValidity
    {
        Valid,
        SlotNotSet,
        DialogSlotEmpty,
        DialogCustoSetTwice,
        EmoteSlotEmpty,
        EmoteCustoSetTwice,
        PedestalSlotEmpty
    }

    [System.Serializable]
    public class CustoDictionary : SerializableDictionary<uint, Assets.Code.Game.Datas.Customisation.Customisation> { }

    #region Variables
    /// <summary>
    /// Filled by LoadData from m_custoDictionary and grouped by customisation type. The keys are
    /// the same ids as in the serialized map.
    /// </summary>
    protected Dictionary<uint, PedestalCustomisation> m_pedestalCustomisations;
    protected Dictionary<uint, TrophyCustomisation> m_trophyCustomisations;
    protected Dictionary<uint, ChatDialogCustomisation> m_chatDialogCustomisations;
    protected Dictionary<uint, ChatEmoteCustomisation> m_chatEmoteCustomisations;

    [SerializeField]
    protected CustoDictionary m_custoDictionary = new CustoDictionary();

    /// <summary>
    /// Cache behind DefaultCustomisations. Null means the table will be built on the next access.
    /// </summary>
    private DefaultCustos m_defaultCustos;

    public static readonly CustomisationSlotType[] DIALOG_SLOTS = new[]{
        CustomisationSlotType.Chat0,
        CustomisationSlotType.Chat1,
        CustomisationSlotType.Chat2,
        CustomisationSlotType.Chat3,
        CustomisationSlotType.Chat4,
        CustomisationSlotType.Chat5
    };
    public static readonly CustomisationSlotType[] EMOTE_SLOTS = new[]{
        CustomisationSlotType.Emote0,
        CustomisationSlotType.Emote1,
        CustomisationSlotType.Emote2,
        CustomisationSlotType.Emote3
    };

    public static readonly int DIALOGS_COUNT = DIALOG_SLOTS.Length;
    public static readonly int EMOTES_COUNT = EMOTE_SLOTS.Length;
    #endregion


    public bool LoadData()
    {
        try
        {
            // Clearing the cache makes the next DefaultCustomisations access rebuild its table
            // from the reloaded entries. The four maps are replaced, so a second call leaves no
            // stale entries behind.
            m_defaultCustos = null;
            m_pedestalCustomisations = new Dictionary<uint, PedestalCustomisation>();
            m_trophyCustomisations = new Dictionary<uint, TrophyCustomisation>();
            m_chatDialogCustomisations = new Dictionary<uint, ChatDialogCustomisation>();
            m_chatEmoteCustomisations = new Dictionary<uint, ChatEmoteCustomisation>();

            foreach (KeyValuePair<uint, Customisation.Customisation> custoEntry in m_custoDictionary)
            {
                uint key = custoEntry.Key;
                Customisation.Customisation custo = custoEntry.Value;

                // An entry whose Data is still null after loading stops the whole load with false.
                // Entries sorted before it stay in the maps, and later ones are not sorted.
                custo.LoadData();

                if (custo.Data == null)
                    return false;

                switch (custo.GetCustomType())
                {
                    case CustomisationType.Pedestal:
                        // The as cast stores null if the object's class does not match the type it
                        // reports. The id key from the serialized map is reused in the typed map.
                        m_pedestalCustomisations.Add(key, custo as PedestalCustomisation);
                        break;
                    case CustomisationType.Trophy:
                        m_trophyCustomisations.Add(key, custo as TrophyCustomisation);
                        break;
                    case CustomisationType.ChatDialog:
                        m_chatDialogCustomisations.Add(key, custo as ChatDialogCustomisation);
                        break;
                    case CustomisationType.ChatEmote:
                        m_chatEmoteCustomisations.Add(key, custo as ChatEmoteCustomisation);
                        break;

                    default:
                        // This exception, like any other thrown inside the loop, is caught below,
                        // logged and turned into a false return.
                        throw new NotImplementedException("Unhandled CustomisationType '" + custo.GetCustomType() + "'.");
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
            return false;
        }

    }

    public Customisation.Customisation GetCustomisation(uint id)
    {
        // uint.MaxValue means no customisation is assigned. It yields null without logging, while
        // any other unknown id logs an error.
        if (id == uint.MaxValue)
            return null;

        Customisation.Customisation custo;
        if (m_custoDictionary.TryGetValue(id, out custo))
            return custo;

        Debug.LogErrorFormat("[CustomisationDictionary] Could not find customisation: {0}", id);
        return null;
    }

    public PedestalCustomisation GetPedestal(uint id)
    {
        PedestalCustomisation custo;
        // Only finds ids sorted into the pedestal map by the last LoadData. An id of another type,
        // or uint.MaxValue, logs an error and returns null.
        if (m_pedestalCustomisations.TryGetValue(id, out custo))
            return custo;

        Debug.LogErrorFormat("[CustomisationDictionary] Coult not find pedestal customisation: {0}", id);
        return null;
    }

    public TrophyCustomisation GetTrophy(uint id)
    {
        TrophyCustomisation custo;
        if (m_trophyCustomisations.TryGetValue(id, out custo))
            return custo;

        Debug.LogErrorFormat("[CustomisationDictionary] Coult not find trophy customisation: {0}", id);
        return null;
    }

    public ChatDialogCustomisation GetChatDialog(uint id)
    {
        ChatDialogCustomisation custo;
        if (m_chatDialogCustomisations.TryGetValue(id, out custo))
            return custo;

        Debug.LogErrorFormat("[CustomisationDictionary] Coult not find chat dialog customisation: {0}", id);
        return null;
    }

    public ChatEmoteCustomisation GetChatEmote(uint id)
    {
        ChatEmoteCustomisation custo;
        if (m_chatEmoteCustomisations.TryGetValue(id, out custo))
            return custo;

        Debug.LogErrorFormat("[CustomisationDictionary] Coult not find chat emote customisation: {0}", id);
        return null;
    }

    public DefaultCustos DefaultCustomisations
    {
        get
        {
            // Built once and then reused until LoadData resets it.
            if (m_defaultCustos != null)
                return m_defaultCustos;

            m_defaultCustos = new DefaultCustos();
            m_defaultCustos.Build(m_custoDictionary);

            return m_defaultCustos;
        }
    }

    /// <summary>
    /// Unknown entries log an error and fall back to Chat0 rather than throwing.
    /// </summary>
    public static CustomisationSlotType GetFastChatSlotType(FastChatEntry chatEntry)
    {
        // Numbering shifts by one: EMOTE_1 to EMOTE_4 map to Emote0 to Emote3, and TEXT_1 to
        // TEXT_6 map to Chat0 to Chat5, so TEXT_3 gives Chat2.
        switch (chatEntry)
        {
            case FastChatEntry.EMOTE_1:
                return CustomisationSlotType.Emote0;
            case FastChatEntry.EMOTE_2:
                return CustomisationSlotType.Emote1;
            case FastChatEntry.EMOTE_3:
                return CustomisationSlotType.Emote2;
            case FastChatEntry.EMOTE_4:
                return CustomisationSlotType.Emote3;

            case FastChatEntry.TEXT_1:
                return CustomisationSlotType.Chat0;
            case FastChatEntry.TEXT_2:
                return CustomisationSlotType.Chat1;
            case FastChatEntry.TEXT_3:
                return CustomisationSlotType.Chat2;
            case FastChatEntry.TEXT_4:
                return CustomisationSlotType.Chat3;
            case FastChatEntry.TEXT_5:
                return CustomisationSlotType.Chat4;
            case FastChatEntry.TEXT_6:
                return CustomisationSlotType.Chat5;

            default:
                Debug.LogError("[CustoDictionary.DefaultCustos] FastChatEntry not supported : " + chatEntry);
                return CustomisationSlotType.Chat0;
        }
    }

    public SlotsValidity CheckSlotsValidity(Dictionary<CustomisationSlotType, uint> customisationSlots)
    {
        // valeurs pas set
        IEnumerable<CustomisationSlotType> allSlots = Enums.GetValues<CustomisationSlotType>();
        // Every value of the slot enum must be a key, including Pedestal and Trophy. A single
        // missing key returns SlotNotSet before any id is looked up, which also keeps the indexer
        // reads below from throwing.
        foreach (CustomisationSlotType customisationSlot in allSlots)
        {
            if (!customisationSlots.ContainsKey(customisationSlot))
                return SlotsValidity.SlotNotSet;
        }

        // pedestal
        Customisation.Customisation pedestalCusto = GetCustomisation(customisationSlots[CustomisationSlotType.Pedestal]);
        // GetCustomisation returns null both for uint.MaxValue and for ids absent from the
        // serialized map, so either counts as empty. The item's type is not compared with the
        // slot.
        if (pedestalCusto == null)
            return SlotsValidity.PedestalSlotEmpty;

        // dialogues vides
        List<uint> dialogsCustos = new List<uint>();
        for (int i = 0; i < DIALOG_SLOTS.Length; i++)
        {
            CustomisationSlotType dialog = DIALOG_SLOTS[i];
            uint custoId = customisationSlots[dialog];
            Customisation.Customisation dialogCusto = GetCustomisation(custoId);

            if (dialogCusto == null)
                return SlotsValidity.DialogSlotEmpty;

            dialogsCustos.Add(custoId);
        }

        // dialogues identiques
        int dialogsWithSameCusto = dialogsCustos.GroupBy(x => x).Where(x => x.Count() > 1).Count();
        if (dialogsWithSameCusto > 0)
            return SlotsValidity.DialogCustoSetTwice;

        // emotes vides
        List<uint> emotesCustos = new List<uint>();
        // Emotes are checked only after all dialogs pass, so a set with both an empty dialog and
        // an empty emote reports DialogSlotEmpty.
        for (int i = 0; i < EMOTE_SLOTS.Length; i++)
        {
            CustomisationSlotType emote = EMOTE_SLOTS[i];
            uint custoId = customisationSlots[emote];
            Customisation.Customisation emoteCusto = GetCustomisation(custoId);

            if (emoteCusto == null)
                return SlotsValidity.EmoteSlotEmpty;

            emotesCustos.Add(custoId);
        }


        // emotes identiques
        dialogsWithSameCusto = emotesCustos.GroupBy(x => x).Where(x => x.Count() > 1).Count();
        if (dialogsWithSameCusto > 0)
            return SlotsValidity.EmoteCustoSetTwice;


        // The Trophy slot only has to be present; its id is never looked up.
        return SlotsValidity.Valid;
    }

    /// <summary>
    /// Per-god table of default items, built from the serialized map by Build. Every god except
    /// None has a row holding every slot, with null where no default applies.
    /// </summary>
    public class DefaultCustos
    {
        private List<Customisation.Customisation> m_defaultUnlocked;
        private Dictionary<God, Dictionary<CustomisationSlotType, Customisation.Customisation>> m_defaultSlots;
        public List<Customisation.Customisation> DefaultUnlocked { get { return m_defaultUnlocked; } }

        /// <summary>
        /// Rebuilds both the list and the table from scratch, so calling Build again discards
        /// earlier results.
        /// </summary>
        public void Build(CustoDictionary custos)
        {
            m_defaultUnlocked = new List<Customisation.Customisation>();

            foreach (var item in custos.Values)
            {
                CustomisationData data = item.Data;
                // The is test also accepts classes derived from AbstractUnlockedByDefault. Entries
                // with other unlock rules are left out of both the list and the table.
                if (data.Unlock is AbstractUnlockedByDefault)
                    m_defaultUnlocked.Add(item);
            }

            // The table must exist before SetDefaultSlot writes into it.
            CreateDefaultSlotStruct();

            for (int i = 0; i < m_defaultUnlocked.Count; i++)
            {
                CustomisationData data = m_defaultUnlocked[i].Data;
                // Entries are applied in dictionary order, so when two defaults target the same
                // god and slot, the later one wins. Entries for God.None are written to every god,
                // which can overwrite a god-specific default set earlier.
                SetDefaultSlot(data.God, GetSlotType(m_defaultUnlocked[i]), m_defaultUnlocked[i]);
            }
        }

        public Customisation.Customisation GetCusto(God god, CustomisationSlotType slot)
        {
            // God.None has no row of its own; a god value missing from the table throws
            // KeyNotFoundException.
            if (god == God.None)
                return null;

            // A slot with no default returns null, since CreateDefaultSlotStruct fills every slot
            // with null first.
            return m_defaultSlots[god][slot];
        }

        private CustomisationSlotType GetSlotType(Customisation.Customisation custo)
        {
            // Example: a ChatDialog whose unlock is ChatUnlockedByDefault with position TEXT_2
            // goes to Chat1. The slot follows the position even when it names an emote entry.
            switch (custo.Data.Type)
            {
                case CustomisationType.Pedestal:
                    return CustomisationSlotType.Pedestal;
                case CustomisationType.Trophy:
                    return CustomisationSlotType.Trophy;

                case CustomisationType.ChatDialog:
                    // A default chat keeps its set position; any other dialog falls back to Chat0
                    // and an emote to Emote0.
                    if (custo.Data.Unlock is ChatUnlockedByDefault)
                    {
                        var unlockby = custo.Data.Unlock as ChatUnlockedByDefault;
                        return CustomisationDictionary.GetFastChatSlotType(unlockby.DefaultPosition);
                    }
                    return CustomisationSlotType.Chat0;
                case CustomisationType.ChatEmote:
                    if (custo.Data.Unlock is ChatUnlockedByDefault)
                    {
                        var unlockby = custo.Data.Unlock as ChatUnlockedByDefault;
                        return CustomisationDictionary.GetFastChatSlotType(unlockby.DefaultPosition);
                    }
                    return CustomisationSlotType.Emote0;
            }

            // Types other than the four handled ones log an error and fall back to the Trophy
            // slot.
            Debug.LogError("[CustoDictionary.DefaultCustos] CustomisationType not supported : " + custo.Data.Type);
            return CustomisationSlotType.Trophy;
        }

        private void SetDefaultSlot(God god, CustomisationSlotType slot, Customisation.Customisation custo)
        {
            // God.None has no row of its own, so its item is written into every god's row,
            // replacing what those rows held for that slot.
            if (god == God.None)
            {
                foreach (var item in m_defaultSlots)
                    item.Value[slot] = custo;
            }
            else
                m_defaultSlots[god][slot] = custo;
        }


        private void CreateDefaultSlotStruct()
        {
            m_defaultSlots = new Dictionary<God, Dictionary<CustomisationSlotType, Customisation.Customisation>>();

            // God.None is left out here, which is why GetCusto and SetDefaultSlot handle it
            // separately.
            IEnumerable<God> gods = Enums.GetValues<God>().Where(g => g != God.None);
            IEnumerable<CustomisationSlotType> slots = Enums.GetValues<CustomisationSlotType>();

            foreach (var god in gods)
            {
                var _slots = new Dictionary<CustomisationSlotType, Customisation.Customisation>();

                // Each slot starts as null, so later reads and writes by slot key always find an
                // entry.
                foreach (var slot in slots)
                    _slots.Add(slot, null);

                m_defaultSlots.Add(god, _slots);
            }
        }

    }
}
