/*
 * Declares the data types used by game content and match events. There are uint-backed identifier
 * structs, attribute-tagged configuration classes for shop items, quest triggers, rewards,
 * effects, target filters and seasons, and two game event classes. Each identifier struct wraps
 * one uint and compares, hashes and prints exactly as that number does, but no conversion exists
 * between two id kinds except through uint. The configuration classes only hold fields behind
 * properties, and field initializers often supply their defaults. The event classes are built
 * either from a GameEventData message, where a missing required value throws ArgumentException, or
 * directly from arguments, and each reports a fixed EventType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;


namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Wraps a shop entry number in its own type so it cannot be passed where another id kind is
    /// expected. The default value holds 0, and the full uint range is accepted with no validation.
    /// </summary>
    public struct ShopEntryId :
        IEquatable<ShopEntryId>
    {
        public ShopEntryId(uint value)
        {
            // The struct's whole state is this one uint, so two instances built from the same
            // number are interchangeable in every comparison below.
            m_value = value;
        }

        public uint Value {
            get {
                return m_value;
            }
        }

        /// <summary>
        /// Implicit conversion, so a literal such as 7u can be used wherever a ShopEntryId is
        /// expected. This also makes id == 7u compile: 7u is converted first and then compared by
        /// value.
        /// </summary>
        public static implicit operator ShopEntryId(uint value)
        {
            return new ShopEntryId(value);
        }

        /// <summary>
        /// Explicit in this direction, so turning the id back into a plain number must be written
        /// as a cast or read through Value.
        /// </summary>
        public static explicit operator uint(ShopEntryId id)
        {
            return id.m_value;
        }

        public bool Equals(ShopEntryId other)
        {
            return m_value == other.m_value;
        }

        /// <summary>
        /// Hashes the same as the bare uint, which keeps hashing consistent with Equals:
        /// ShopEntryId 42 and another ShopEntryId 42 always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            // Only a boxed ShopEntryId can be equal. Comparing ShopEntryId 7 with a boxed uint 7
            // returns false, and comparing with null also returns false.
            return other is ShopEntryId && Equals((ShopEntryId)other);
        }

        /// <summary>
        /// Both operators delegate to Equals, so == and != agree with Equals and GetHashCode for
        /// every value.
        /// </summary>
        public static bool operator==(ShopEntryId a, ShopEntryId b)
        {
            return a.Equals(b);
        }

        public static bool operator!=(ShopEntryId a, ShopEntryId b)
        {
            return !a.Equals(b);
        }

        /// <summary>
        /// Prints just the decimal number, for example "42", with no type prefix, so different id
        /// kinds holding the same value print identically.
        /// </summary>
        public override string ToString()
        {
            return m_value.ToString();
        }

        private uint m_value;
    }

    /// <summary>
    /// Common base for shop items. It declares no state, so subclasses such as ShopWheelToken and
    /// ShopGod hold all item data.
    /// </summary>
    [EditionName("ShopItem")]
    public abstract class ShopItem
    {
        public ShopItem()
        {
        }
    }

    [EditionName(@"ShopWheelToken")]
    public class ShopWheelToken : ShopItem
    {
        public ShopWheelToken() { }

        /// <summary>
        /// The quantity is stored as given; zero and negative values are not rejected at this
        /// point.
        /// </summary>
        public ShopWheelToken(Int32 quantity) {
            m_quantity = quantity;               
        }

        public Int32 Quantity {
            get {
                return m_quantity;
            }
            set {
                m_quantity = value;
            }
        }

        /// <summary>
        /// Zero when the instance is built with the parameterless constructor.
        /// </summary>
        private Int32 m_quantity;
    }

    /// <summary>
    /// A reward item type with no fields, so an instance carries nothing beyond its own type.
    /// </summary>
    [EditionName(@"NullRewardItem")]
    public class NullRewardItemData : AbstractRewardItemData
    {
        public NullRewardItemData() { }
    }

    [EditionName(@"ShopGod")]
    public class ShopGod : ShopItem
    {
        public ShopGod() { }

        /// <summary>
        /// Keeps the God value passed in; the parameterless constructor leaves the field at its
        /// type's default.
        /// </summary>
        public ShopGod(God god) {
            m_god = god;               
        }

        public God God {
            get {
                return m_god;
            }
            set {
                m_god = value;
            }
        }

        private God m_god;
    }

    [EditionName(@"Booster")]
    public class BoosterData
    {
        public BoosterData() { }

        /// <summary>
        /// Stores the BoosterId unchanged; a default-built BoosterData keeps the BoosterId default.
        /// </summary>
        public BoosterData(BoosterId id) {
            m_id = id;               
        }

        public BoosterId Id {
            get {
                return m_id;
            }
            set {
                m_id = value;
            }
        }

        private BoosterId m_id;
    }

    /// <summary>
    /// A quest trigger parameterised by a single QuestType; the parameterless constructor leaves
    /// that type's default value.
    /// </summary>
    [EditionName(@"QuestTypeComplete")]
    [Description(@"Terminer une quête de type")]
    public class QuestTypeCompleteQuestTrigger : QuestTrigger
    {
        public QuestTypeCompleteQuestTrigger() { }

        public QuestTypeCompleteQuestTrigger(QuestType questType) {
            m_questType = questType;               
        }

        public QuestType QuestType {
            get {
                return m_questType;
            }
            set {
                m_questType = value;
            }
        }

        private QuestType m_questType;
    }

    /// <summary>
    /// Takes no parameters, so its type alone identifies the condition.
    /// </summary>
    [EditionName(@"ObtainAllOfferings")]
    [Description(@"Obtenir toutes les offrandes")]
    public class ObtainAllOfferingsQuestTrigger : QuestTrigger
    {
        public ObtainAllOfferingsQuestTrigger() { }
    }

    [EditionName(@"ObtainInfiniteCardAtLevel")]
    [Description(@"Obtenir une carte Infinite niveau X")]
    public class ObtainInfiniteCardAtLevelQuestTrigger : QuestTrigger
    {
        public ObtainInfiniteCardAtLevelQuestTrigger() { }

        /// <summary>
        /// Level and maxlevel are stored independently, and nothing in this class keeps level at or
        /// below maxlevel.
        /// </summary>
        public ObtainInfiniteCardAtLevelQuestTrigger(Int32 level, Int32 maxlevel) {
            m_level = level;
            m_maxlevel = maxlevel;               
        }

        public Int32 Level {
            get {
                return m_level;
            }
            set {
                m_level = value;
            }
        }

        public Int32 Maxlevel {
            get {
                return m_maxlevel;
            }
            set {
                m_maxlevel = value;
            }
        }

        private Int32 m_level;

        private Int32 m_maxlevel;
    }

    [EditionName(@"StopWinStreak")]
    [Description(@"Arrêter une chaîne de victoires d'un joueur (X victoires ou plus)")]
    public class StopWinStreakQuestTrigger : QuestTrigger
    {
        public StopWinStreakQuestTrigger() { }

        /// <summary>
        /// Per its Description, the threshold is inclusive: a value of 3 covers streaks of 3
        /// victories or more.
        /// </summary>
        public StopWinStreakQuestTrigger(Int32 winStreak) {
            m_winStreak = winStreak;               
        }

        public Int32 WinStreak {
            get {
                return m_winStreak;
            }
            set {
                m_winStreak = value;
            }
        }

        private Int32 m_winStreak;
    }

    /// <summary>
    /// Base for offering details that carry a single reward item.
    /// </summary>
    [EditionName(@"AbstractRewardOfferingDetails")]
    public abstract class AbstractRewardOfferingDetailsData : OfferingDetailsData
    {
        public AbstractRewardOfferingDetailsData() { }

        /// <summary>
        /// The field initializer below has already run when this body executes, so a default reward
        /// is built and then replaced by the argument. Passing null leaves Reward null.
        /// </summary>
        public AbstractRewardOfferingDetailsData(AbstractRewardItemData reward) {
            m_reward = reward;               
        }

        public AbstractRewardItemData Reward {
            get {
                return m_reward;
            }
            set {
                m_reward = value;
            }
        }

        /// <summary>
        /// Each instance gets its own KamaRewardItemData(10, 10) object, so editing one offering's
        /// default reward never affects another's.
        /// </summary>
        private AbstractRewardItemData m_reward = new KamaRewardItemData(10, 10);
    }

    [EditionName(@"OfferingRewardItem")]
    public class OfferingRewardItemData : AbstractRewardItemData
    {
        public OfferingRewardItemData() { }

        /// <summary>
        /// Stores the id unchanged; a default-built instance refers to OfferingId's default value.
        /// </summary>
        public OfferingRewardItemData(OfferingId offeringId) {
            m_offeringId = offeringId;               
        }

        public OfferingId OfferingId {
            get {
                return m_offeringId;
            }
            set {
                m_offeringId = value;
            }
        }

        /// <summary>
        /// The EditionClass attribute sits on the private field rather than on the OfferingId
        /// property, so anything reading it has to inspect fields.
        /// </summary>
        [EditionClass("OfferingSelectorGUI")]
        private OfferingId m_offeringId;
    }

    [EditionName(@"EvolutiveCardXpBonusRewardItem")]
    public class EvolutiveCardXpBonusRewardItemData : AbstractRewardItemData
    {
        public EvolutiveCardXpBonusRewardItemData() { }

        /// <summary>
        /// The three values are stored exactly as passed, and all are 0 when the parameterless
        /// constructor is used.
        /// </summary>
        public EvolutiveCardXpBonusRewardItemData(Int32 overallBonusPercent, Int32 cardPlayedFixedBonus, Int32 dofusDestroyedFixedBonus) {
            m_overallBonusPercent = overallBonusPercent;
            m_cardPlayedFixedBonus = cardPlayedFixedBonus;
            m_dofusDestroyedFixedBonus = dofusDestroyedFixedBonus;               
        }

        public Int32 OverallBonusPercent {
            get {
                return m_overallBonusPercent;
            }
            set {
                m_overallBonusPercent = value;
            }
        }

        public Int32 CardPlayedFixedBonus {
            get {
                return m_cardPlayedFixedBonus;
            }
            set {
                m_cardPlayedFixedBonus = value;
            }
        }

        public Int32 DofusDestroyedFixedBonus {
            get {
                return m_dofusDestroyedFixedBonus;
            }
            set {
                m_dofusDestroyedFixedBonus = value;
            }
        }

        private Int32 m_overallBonusPercent;

        private Int32 m_cardPlayedFixedBonus;

        private Int32 m_dofusDestroyedFixedBonus;
    }

    [EditionName(@"TutorialBlockRewardItem")]
    public class TutorialBlockRewardItemData : AbstractRewardItemData
    {
        public TutorialBlockRewardItemData() { }

        /// <summary>
        /// Holds one TutorialBlock value; a default-built instance keeps that type's default.
        /// </summary>
        public TutorialBlockRewardItemData(TutorialBlock block) {
            m_block = block;               
        }

        public TutorialBlock Block {
            get {
                return m_block;
            }
            set {
                m_block = value;
            }
        }

        private TutorialBlock m_block;
    }

    [EditionName(@"PlayCardWithRarity")]
    [Description(@"Utiliser X cartes de rareté")]
    public class PlayCardWithRarityQuestTrigger : QuestTrigger
    {
        public PlayCardWithRarityQuestTrigger() { }

        /// <summary>
        /// Only the rarity is stored here; this class holds no count.
        /// </summary>
        public PlayCardWithRarityQuestTrigger(CardRarity rarity) {
            m_rarity = rarity;               
        }

        public CardRarity Rarity {
            get {
                return m_rarity;
            }
            set {
                m_rarity = value;
            }
        }

        private CardRarity m_rarity;
    }

    /// <summary>
    /// A condition that names a single quest by its QuestId; a default-built instance refers to
    /// QuestId 0.
    /// </summary>
    [EditionName(@"QuestCompleteCondition")]
    public class QuestCompleteCondition : AbstractCondition
    {
        public QuestCompleteCondition() { }

        public QuestCompleteCondition(QuestId questId) {
            m_questId = questId;               
        }

        public QuestId QuestId {
            get {
                return m_questId;
            }
            set {
                m_questId = value;
            }
        }

        /// <summary>
        /// As with the offering reward, the EditionClass attribute is placed on the backing field,
        /// not on the property.
        /// </summary>
        [EditionClass("QuestSelectorGUI")]
        private QuestId m_questId;
    }

    [EditionName(@"ApReserveCost")]
    public class ApReserveCost : SecondaryCost
    {
        public ApReserveCost() { }

        /// <summary>
        /// The quantity is kept as given with no range check, and it defaults to 0 without
        /// arguments.
        /// </summary>
        public ApReserveCost(Int32 quantity) {
            m_quantity = quantity;               
        }

        public Int32 Quantity {
            get {
                return m_quantity;
            }
            set {
                m_quantity = value;
            }
        }

        private Int32 m_quantity;
    }

    /// <summary>
    /// A dynamic value that only holds its three parameters. No evaluation logic lives in this
    /// class, so the way they combine into a number is defined by whatever code consumes it.
    /// </summary>
    [EditionName(@"NumberOfAPInReserve")]
    [Description(@"Number of AP in player reserve")]
    public class NumberOfAPInReserveValue : DynamicValue
    {
        public NumberOfAPInReserveValue() { }

        /// <summary>
        /// FixedValue and ValuePerAP default to 0 and TeamFilter to its type's default when the
        /// parameterless constructor is used.
        /// </summary>
        public NumberOfAPInReserveValue(Int32 fixedValue, Int32 valuePerAP, PlayerTarget teamFilter) {
            m_fixedValue = fixedValue;
            m_valuePerAP = valuePerAP;
            m_teamFilter = teamFilter;               
        }

        public Int32 FixedValue {
            get {
                return m_fixedValue;
            }
            set {
                m_fixedValue = value;
            }
        }

        public Int32 ValuePerAP {
            get {
                return m_valuePerAP;
            }
            set {
                m_valuePerAP = value;
            }
        }

        public PlayerTarget TeamFilter {
            get {
                return m_teamFilter;
            }
            set {
                m_teamFilter = value;
            }
        }

        private Int32 m_fixedValue;

        private Int32 m_valuePerAP;

        private PlayerTarget m_teamFilter;
    }

    [EditionName(@"FragmentRewardItem")]
    public class FragmentRewardItemData : AbstractRewardItemData
    {
        public FragmentRewardItemData() { }

        /// <summary>
        /// The minimum and maximum are kept as given; no ordering between them is enforced here.
        /// </summary>
        public FragmentRewardItemData(Int32 minQuantity, Int32 maxQuantity) {
            m_minQuantity = minQuantity;
            m_maxQuantity = maxQuantity;               
        }

        public Int32 MinQuantity {
            get {
                return m_minQuantity;
            }
            set {
                m_minQuantity = value;
            }
        }

        public Int32 MaxQuantity {
            get {
                return m_maxQuantity;
            }
            set {
                m_maxQuantity = value;
            }
        }

        /// <summary>
        /// Both bounds start at 1, so a default-built fragment reward holds 1 for both its minimum
        /// and its maximum.
        /// </summary>
        private Int32 m_minQuantity = 1;

        private Int32 m_maxQuantity = 1;
    }

    /// <summary>
    /// A secondary cost with no parameters, unlike ApReserveCost, which carries a Quantity.
    /// </summary>
    [EditionName(@"AllAPReserveConsumption")]
    public class AllAPReserveConsumption : SecondaryCost
    {
        public AllAPReserveConsumption() { }
    }

    /// <summary>
    /// Has no parameters; everything it represents is implied by its type.
    /// </summary>
    [EditionName(@"LastAPUsedFromReserve")]
    [Description(@"Last count of AP removed from the reserve by this fighter")]
    public class LastAPUsedFromReserve : DynamicValue
    {
        public LastAPUsedFromReserve() { }
    }

    /// <summary>
    /// Uses the same pattern as ShopEntryId: one uint in a distinct type, implicit conversion in,
    /// explicit conversion out, and value-based equality and hashing.
    /// </summary>
    public struct CardBackId :
        IEquatable<CardBackId>
    {
        public CardBackId(uint value)
        {
            m_value = value;
        }

        public uint Value {
            get {
                return m_value;
            }
        }

        public static implicit operator CardBackId(uint value)
        {
            return new CardBackId(value);
        }

        public static explicit operator uint(CardBackId id)
        {
            return id.m_value;
        }

        public bool Equals(CardBackId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            // A boxed CardBackId is required, so a boxed QuestId or uint with the same number
            // compares unequal.
            return other is CardBackId && Equals((CardBackId)other);
        }

        public static bool operator==(CardBackId a, CardBackId b)
        {
            return a.Equals(b);
        }

        public static bool operator!=(CardBackId a, CardBackId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }

        private uint m_value;
    }

    /// <summary>
    /// An identifier for quests, used by QuestCompleteCondition. It follows the same uint-wrapping
    /// pattern, so QuestId 5 equals another QuestId 5 but never a bare boxed 5u.
    /// </summary>
    public struct QuestId :
        IEquatable<QuestId>
    {
        public QuestId(uint value)
        {
            m_value = value;
        }

        public uint Value {
            get {
                return m_value;
            }
        }

        public static implicit operator QuestId(uint value)
        {
            return new QuestId(value);
        }

        public static explicit operator uint(QuestId id)
        {
            return id.m_value;
        }

        public bool Equals(QuestId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            return other is QuestId && Equals((QuestId)other);
        }

        public static bool operator==(QuestId a, QuestId b)
        {
            return a.Equals(b);
        }

        public static bool operator!=(QuestId a, QuestId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }

        private uint m_value;
    }
}

namespace Pelnerix.OMG.Games.Data.Events
{
    using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

    /// <summary>
    /// A persistent effect event on one fight object. It can be built from a GameEventData message
    /// or from explicit arguments, and its EventType is always PERSISTENT_FX.
    /// </summary>
    public class PersistentFxEvent : GameEvent, WithConcernedFightObject {
        /// <summary>
        /// Reads the message's generic slots: Int1 is the concerned fight object, Int2 the effect,
        /// Int3 the specific card to display, Bool1 the added flag and Bool2 the display flag.
        /// </summary>
        public PersistentFxEvent(GameEventData proto) {
            // Required values are checked in the order Int1, Int2, Int3, Bool1, Bool2. The first
            // missing one throws an ArgumentException naming that field, and no later check runs.
            if (!proto.HasInt1) {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;
            if (!proto.HasInt2) {
                throw new ArgumentException("fx should be set");
            }
            m_fx = proto.Int2;
            if (!proto.HasInt3) {
                throw new ArgumentException("specificCardToDisplay should be set");
            }
            m_specificCardToDisplay = proto.Int3;
            if (!proto.HasBool1) {
                throw new ArgumentException("added should be set");
            }
            m_added = proto.Bool1;
            if (!proto.HasBool2) {
                throw new ArgumentException("hasToDisplaySpecificCard should be set");
            }
            m_hasToDisplaySpecificCard = proto.Bool2;
            // An absent optional id becomes null rather than 0, so callers can tell a missing id
            // from id 0.
            if (proto.HasRelatedTradingCardId) {
                m_relatedTradingCard = proto.RelatedTradingCardId;
            } else {
                m_relatedTradingCard = null;
            }
            if (proto.HasRelatedCardInstance) {
                m_relatedCardInstance = proto.RelatedCardInstance;
            } else {
                m_relatedCardInstance = null;
            }
            // Triggerer can only come from the message; the argument constructor has no parameter
            // for it and leaves it null.
            if (proto.HasTriggerer) {
                m_triggerer = proto.Triggerer;
            } else {
                m_triggerer = null;
            }
            // Each nested event message is converted by GameEventFactory.FromProto and collected
            // with ToList. The list is built once here and is not recomputed on later reads of
            // TriggeredEvents.
            m_triggeredEvents = proto
                    .TriggeredEventsList
                    .Select(GameEventFactory.FromProto)
                    .ToList()
                ;
        }
    
        /// <summary>
        /// On this path triggeredEvents defaults to null, so TriggeredEvents may be null, unlike
        /// after the message constructor. Argument order also differs from the message slots:
        /// specificCardToDisplay comes after the two flags.
        /// </summary>
        public PersistentFxEvent(Int32 concernedFightObject, Int32 fx, Boolean added, Boolean hasToDisplaySpecificCard, Int32 specificCardToDisplay, IList<GameEvent> triggeredEvents = null, Int32? relatedCardInstance = null, Int32? relatedTradingCard = null) {
            m_concernedFightObject = concernedFightObject;
            m_fx = fx;
            m_added = added;
            m_hasToDisplaySpecificCard = hasToDisplaySpecificCard;
            m_specificCardToDisplay = specificCardToDisplay;
            // Keeps the caller's list reference without copying, so later changes to that list
            // show through TriggeredEvents.
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;               
        }
    
        public Int32 ConcernedFightObject {
            get { 
                return m_concernedFightObject; 
            }
            set {
                m_concernedFightObject = value;
            }
        }
    
        public Int32 Fx {
            get { 
                return m_fx; 
            }
            set {
                m_fx = value;
            }
        }

        public Boolean Added {
            get { 
                return m_added; 
            }
            set {
                m_added = value;
            }
        }

        public Boolean HasToDisplaySpecificCard {
            get { 
                return m_hasToDisplaySpecificCard; 
            }
            set {
                m_hasToDisplaySpecificCard = value;
            }
        }

        public Int32 SpecificCardToDisplay {
            get { 
                return m_specificCardToDisplay; 
            }
            set {
                m_specificCardToDisplay = value;
            }
        }

        /// <summary>
        /// The related ids and Triggerer have no setters and their fields are readonly, so they are
        /// fixed once construction finishes, while the other properties stay writable.
        /// </summary>
        public Int32? RelatedCardInstance {
            get { return m_relatedCardInstance; }
        }
        
        public Int32? RelatedTradingCard {
            get { return m_relatedTradingCard; }
        }
        
        public Int32? Triggerer {
            get { return m_triggerer; }
        }

        public IList<GameEvent> TriggeredEvents {
            get {
                return m_triggeredEvents;
            }
            set {
                m_triggeredEvents = value;
            }
        }

        /// <summary>
        /// A constant for this class, whichever constructor built the instance.
        /// </summary>
        public GameEventData.Types.EventType EventType {
            get { 
                return GameEventData.Types.EventType.PERSISTENT_FX; 
            }
        }
    
        private Int32 m_concernedFightObject;

        private Int32 m_fx;

        private Boolean m_added;

        private Boolean m_hasToDisplaySpecificCard;

        private Int32 m_specificCardToDisplay;

        private readonly Int32? m_relatedCardInstance;
        
        private readonly Int32? m_relatedTradingCard;

        private readonly Int32? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;
    }
}

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// A target filter configured by a single half-width around a central cell.
    /// </summary>
    [EditionName(@"CellsOnRowInFront")]
    public class CellsOnRowInFrontData : TargetFilterData
    {
        public CellsOnRowInFrontData() { }

        public CellsOnRowInFrontData(Int32 cellsOnEachSide) {
            m_cellsOnEachSide = cellsOnEachSide;               
        }

        public Int32 CellsOnEachSide {
            get {
                return m_cellsOnEachSide;
            }
            set {
                m_cellsOnEachSide = value;
            }
        }

        /// <summary>
        /// Per the Description, the total width is this value times two plus one: the default 1
        /// gives 3 cells, and 2 gives 5.
        /// </summary>
        [Description("Nombre de cellules de chaque côté. Taille totale = ce nombre * 2 + 1")]
        private Int32 m_cellsOnEachSide = 1;
    }

    [EditionName(@"AoeFilter")]
    [Description(@"Filtre les aoe en fonction de leur type / sous type")]
    public class AoeFilterData : TargetFilterData
    {
        public AoeFilterData() { }

        /// <summary>
        /// Either argument may be null; both fields are null on a default-built instance.
        /// </summary>
        public AoeFilterData(AoeType? aoeType, AoeSubType? aoeSubType) {
            m_aoeType = aoeType;
            m_aoeSubType = aoeSubType;               
        }

        public AoeType? AoeType {
            get {
                return m_aoeType;
            }
            set {
                m_aoeType = value;
            }
        }

        public AoeSubType? AoeSubType {
            get {
                return m_aoeSubType;
            }
            set {
                m_aoeSubType = value;
            }
        }

        private AoeType? m_aoeType;

        private AoeSubType? m_aoeSubType;
    }

    /// <summary>
    /// An identifier for AI cast target selectors, using the same uint-wrapping pattern as the
    /// other id structs: value equality, matching hash, and an implicit conversion from uint only.
    /// </summary>
    public struct AICastTargetSelectorId :
        IEquatable<AICastTargetSelectorId>
    {
        public AICastTargetSelectorId(uint value)
        {
            m_value = value;
        }

        public uint Value {
            get {
                return m_value;
            }
        }

        public static implicit operator AICastTargetSelectorId(uint value)
        {
            return new AICastTargetSelectorId(value);
        }

        public static explicit operator uint(AICastTargetSelectorId id)
        {
            return id.m_value;
        }

        public bool Equals(AICastTargetSelectorId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            // Requires a boxed AICastTargetSelectorId; a boxed uint with the same value is not
            // equal.
            return other is AICastTargetSelectorId && Equals((AICastTargetSelectorId)other);
        }

        public static bool operator==(AICastTargetSelectorId a, AICastTargetSelectorId b)
        {
            return a.Equals(b);
        }

        public static bool operator!=(AICastTargetSelectorId a, AICastTargetSelectorId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }

        private uint m_value;
    }

    /// <summary>
    /// An identifier for offering sheets, using the same uint-wrapping pattern;
    /// default(OfferingSheetId) holds 0.
    /// </summary>
    public struct OfferingSheetId :
        IEquatable<OfferingSheetId>
    {
        public OfferingSheetId(uint value)
        {
            m_value = value;
        }

        public uint Value {
            get {
                return m_value;
            }
        }

        public static implicit operator OfferingSheetId(uint value)
        {
            return new OfferingSheetId(value);
        }

        public static explicit operator uint(OfferingSheetId id)
        {
            return id.m_value;
        }

        public bool Equals(OfferingSheetId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            return other is OfferingSheetId && Equals((OfferingSheetId)other);
        }

        public static bool operator==(OfferingSheetId a, OfferingSheetId b)
        {
            return a.Equals(b);
        }

        public static bool operator!=(OfferingSheetId a, OfferingSheetId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }

        private uint m_value;
    }

    /// <summary>
    /// Pairs a count, named Treshold as it stands, with a span in seconds. Both default to 1, so a
    /// new instance holds 1 and 1.
    /// </summary>
    [EditionName(@"QuantityPerDuration")]
    public class QuantityPerDuration
    {
        public QuantityPerDuration() { }

        /// <summary>
        /// Both values are stored as given; zero or negative durations are not rejected here.
        /// </summary>
        public QuantityPerDuration(Int32 treshold, Int32 durationInSec) {
            m_treshold = treshold;
            m_durationInSec = durationInSec;               
        }

        public Int32 Treshold {
            get {
                return m_treshold;
            }
            set {
                m_treshold = value;
            }
        }

        public Int32 DurationInSec {
            get {
                return m_durationInSec;
            }
            set {
                m_durationInSec = value;
            }
        }

        private Int32 m_treshold = 1;

        private Int32 m_durationInSec = 1;
    }

    [EditionName(@"FastChatConfig")]
    public class FastChatConfigData
    {
        public FastChatConfigData() { }

        public FastChatConfigData(QuantityPerDuration messagesLimit) {
            m_messagesLimit = messagesLimit;               
        }

        public QuantityPerDuration MessagesLimit {
            get {
                return m_messagesLimit;
            }
            set {
                m_messagesLimit = value;
            }
        }

        /// <summary>
        /// Each config gets its own QuantityPerDuration, so changing one config's limit object
        /// leaves other configs unaffected; the setter still allows replacing it with null.
        /// </summary>
        private QuantityPerDuration m_messagesLimit = new QuantityPerDuration();
    }

    /// <summary>
    /// Four independent flags, all false by default. This class only stores them and does not
    /// decide how they combine when filtering.
    /// </summary>
    [EditionName(@"IsOneOfFilter")]
    public class IsOneOfFilterData : TargetFilterData
    {
        public IsOneOfFilterData() { }

        public IsOneOfFilterData(Boolean summoning, Boolean dofus, Boolean aoe, Boolean fighter) {
            m_summoning = summoning;
            m_dofus = dofus;
            m_aoe = aoe;
            m_fighter = fighter;               
        }

        public Boolean Summoning {
            get {
                return m_summoning;
            }
            set {
                m_summoning = value;
            }
        }

        public Boolean Dofus {
            get {
                return m_dofus;
            }
            set {
                m_dofus = value;
            }
        }

        public Boolean Aoe {
            get {
                return m_aoe;
            }
            set {
                m_aoe = value;
            }
        }

        public Boolean Fighter {
            get {
                return m_fighter;
            }
            set {
                m_fighter = value;
            }
        }

        private Boolean m_summoning;

        private Boolean m_dofus;

        private Boolean m_aoe;

        private Boolean m_fighter;
    }
}

namespace Pelnerix.OMG.Games.Data.Events
{
    using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

    /// <summary>
    /// An event marking one fight object. It is built from a message or from arguments, and its
    /// EventType is always ADD_SUMMONING_SICKNESS.
    /// </summary>
    public class AddSummoningSicknessEvent : GameEvent, WithConcernedFightObject {
        public AddSummoningSicknessEvent(GameEventData proto) {
            // Only Int1 is required here. If it is absent, ArgumentException is thrown before any
            // optional value or nested event is read.
            if (!proto.HasInt1) {
                throw new ArgumentException("concernedFightObject should be set");
            }
            m_concernedFightObject = proto.Int1;
            // Absent optional ids become null, matching how PersistentFxEvent reads the same
            // message fields.
            if (proto.HasRelatedTradingCardId) {
                m_relatedTradingCard = proto.RelatedTradingCardId;
            } else {
                m_relatedTradingCard = null;
            }
            if (proto.HasRelatedCardInstance) {
                m_relatedCardInstance = proto.RelatedCardInstance;
            } else {
                m_relatedCardInstance = null;
            }
            if (proto.HasTriggerer) {
                m_triggerer = proto.Triggerer;
            } else {
                m_triggerer = null;
            }
            // Nested event messages are converted one by one through GameEventFactory.FromProto
            // into a new list.
            m_triggeredEvents = proto
                    .TriggeredEventsList
                    .Select(GameEventFactory.FromProto)
                    .ToList()
                ;
        }
    
        /// <summary>
        /// The triggered event list is stored by reference and may be null. Triggerer is never
        /// assigned here, so it stays null.
        /// </summary>
        public AddSummoningSicknessEvent(Int32 concernedFightObject, IList<GameEvent> triggeredEvents = null, Int32? relatedCardInstance = null, Int32? relatedTradingCard = null) {
            m_concernedFightObject = concernedFightObject;
            m_triggeredEvents = triggeredEvents;
            m_relatedCardInstance = relatedCardInstance;
            m_relatedTradingCard = relatedTradingCard;               
        }
    
        public Int32 ConcernedFightObject {
            get { 
                return m_concernedFightObject; 
            }
            set {
                m_concernedFightObject = value;
            }
        }
    
        public Int32? RelatedCardInstance {
            get { return m_relatedCardInstance; }
        }
        
        public Int32? RelatedTradingCard {
            get { return m_relatedTradingCard; }
        }
        
        public Int32? Triggerer {
            get { return m_triggerer; }
        }

        public IList<GameEvent> TriggeredEvents {
            get {
                return m_triggeredEvents;
            }
            set {
                m_triggeredEvents = value;
            }
        }

        /// <summary>
        /// Fixed for the class, independent of how the instance was built.
        /// </summary>
        public GameEventData.Types.EventType EventType {
            get { 
                return GameEventData.Types.EventType.ADD_SUMMONING_SICKNESS; 
            }
        }
    
        private Int32 m_concernedFightObject;

        private readonly Int32? m_relatedCardInstance;
        
        private readonly Int32? m_relatedTradingCard;

        private readonly Int32? m_triggerer;

        private IList<GameEvent> m_triggeredEvents;
    }
}

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds the target level only; the parameterless constructor leaves it at 0.
    /// </summary>
    [EditionName(@"ReachSpecificPlayerLevelTrigger")]
    [Description(@"Atteindre un niveau donné dans les parties classées")]
    public class ReachSpecificPlayerLevelTrigger : QuestTrigger
    {
        public ReachSpecificPlayerLevelTrigger() { }

        public ReachSpecificPlayerLevelTrigger(Int32 level) {
            m_level = level;               
        }

        public Int32 Level {
            get {
                return m_level;
            }
            set {
                m_level = value;
            }
        }

        private Int32 m_level;
    }

    /// <summary>
    /// Root of effect definitions. It has no members, and EffectDataWithDuration adds none either,
    /// so derived classes such as BoostResistanceData declare all their own values.
    /// </summary>
    [EditionName(@"Effect")]
    public abstract class EffectData
    {
        public EffectData()
        {
        }
    }

    [EditionName(@"EffectDataWithDuration")]
    public abstract class EffectDataWithDuration : EffectData
    {
        public EffectDataWithDuration()
        {
        }
    }

    [EditionName(@"Damage")]
    [EffectTargetAccepted("SummonOrDofus")]
    [Description(@"Inflige des dégats")]
    public class DamageData : EffectData
    {
        public DamageData() { }

        public DamageData(DynamicValue damage) {
            m_damage = damage;               
        }

        public DynamicValue Damage {
            get {
                return m_damage;
            }
            set {
                m_damage = value;
            }
        }

        /// <summary>
        /// Defaults to a constant 1 rather than null, so a default-built DamageData always has a
        /// value to read. The one-argument constructor replaces it, even with null.
        /// </summary>
        private DynamicValue m_damage = new ConstIntegerValue(1);
    }

    [EditionName(@"ShooterRange")]
    [EffectTargetAccepted("Summon")]
    [Description(@"Donne la capacité Tireur")]
    public class ShooterRangeData : EffectData
    {
        public ShooterRangeData() { }

        public ShooterRangeData(DynamicValue rangeMin, DynamicValue rangeMax) {
            m_rangeMin = rangeMin;
            m_rangeMax = rangeMax;               
        }

        public DynamicValue RangeMin {
            get {
                return m_rangeMin;
            }
            set {
                m_rangeMin = value;
            }
        }

        public DynamicValue RangeMax {
            get {
                return m_rangeMax;
            }
            set {
                m_rangeMax = value;
            }
        }

        /// <summary>
        /// The defaults give a minimum of 1 and a maximum of 2. The constructor accepts any two
        /// DynamicValue objects without comparing them.
        /// </summary>
        private DynamicValue m_rangeMin = new ConstIntegerValue(1);

        private DynamicValue m_rangeMax = new ConstIntegerValue(2);
    }

    /// <summary>
    /// Derives from EffectDataWithDuration but declares no duration field of its own; only the
    /// boost amount is stored.
    /// </summary>
    [EditionName(@"BoostResistance")]
    [EffectTargetAccepted("Summon")]
    public class BoostResistanceData : EffectDataWithDuration
    {
        public BoostResistanceData() { }

        public BoostResistanceData(DynamicValue boost) {
            m_boost = boost;               
        }

        public DynamicValue Boost {
            get {
                return m_boost;
            }
            set {
                m_boost = value;
            }
        }

        /// <summary>
        /// Each instance gets its own constant 1 boost unless the constructor supplies another
        /// value.
        /// </summary>
        private DynamicValue m_boost = new ConstIntegerValue(1);
    }

    [EditionName(@"CardsRandomWithRarityRewardItem")]
    public class CardsRandomWithRarityRewardItemData : AbstractCardRewardItemData
    {
        public CardsRandomWithRarityRewardItemData() { }

        public CardsRandomWithRarityRewardItemData(CardRarity rarity, Int32 quantity) {
            m_rarity = rarity;
            m_quantity = quantity;               
        }

        public CardRarity Rarity {
            get {
                return m_rarity;
            }
            set {
                m_rarity = value;
            }
        }

        public Int32 Quantity {
            get {
                return m_quantity;
            }
            set {
                m_quantity = value;
            }
        }

        private CardRarity m_rarity;

        /// <summary>
        /// Quantity defaults to 1 while Rarity keeps its type's default value.
        /// </summary>
        private Int32 m_quantity = 1;
    }

    /// <summary>
    /// Groups one season's id with three reward collections.
    /// </summary>
    [EditionName(@"SeasonConfig")]
    public class SeasonConfigData
    {
        public SeasonConfigData() { }

        public SeasonConfigData(SeasonId id) {
            m_id = id;               
        }

        public SeasonId Id {
            get {
                return m_id;
            }
            set {
                m_id = value;
            }
        }

        public List<SeasonRankReward> RankRewards {
            get {
                return m_rankRewards;
            }
            set {
                m_rankRewards = value;
            }
        }

        public List<SeasonRankingReward> RankingRewards {
            get {
                return m_rankingRewards;
            }
            set {
                m_rankingRewards = value;
            }
        }

        public List<AbstractRewardItemData> CommonRewards {
            get {
                return m_commonRewards;
            }
            set {
                m_commonRewards = value;
            }
        }

        private SeasonId m_id;

        /// <summary>
        /// All three lists start empty rather than null, so a new config can be filled immediately.
        /// The setters accept any list, including null, which removes that guarantee.
        /// </summary>
        private List<SeasonRankReward> m_rankRewards = new List<SeasonRankReward>();

        private List<SeasonRankingReward> m_rankingRewards = new List<SeasonRankingReward>();

        private List<AbstractRewardItemData> m_commonRewards = new List<AbstractRewardItemData>();
    }

    /// <summary>
    /// An identifier for seasons, used by SeasonConfigData. It follows the same pattern: implicit
    /// from uint, explicit back, and equality and hashing by the wrapped number.
    /// </summary>
    public struct SeasonId :
        IEquatable<SeasonId>
    {
        public SeasonId(uint value)
        {
            m_value = value;
        }

        public uint Value {
            get {
                return m_value;
            }
        }

        public static implicit operator SeasonId(uint value)
        {
            return new SeasonId(value);
        }

        public static explicit operator uint(SeasonId id)
        {
            return id.m_value;
        }

        public bool Equals(SeasonId other)
        {
            return m_value == other.m_value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object other)
        {
            // A boxed SeasonId is required, so comparing SeasonId 3 with a boxed uint 3 gives
            // false.
            return other is SeasonId && Equals((SeasonId)other);
        }

        public static bool operator==(SeasonId a, SeasonId b)
        {
            return a.Equals(b);
        }

        public static bool operator!=(SeasonId a, SeasonId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return m_value.ToString();
        }

        private uint m_value;
    }

    [EditionName(@"SeasonRankReward")]
    public class SeasonRankReward
    {
        public SeasonRankReward() { }

        /// <summary>
        /// Only the level comes from the constructor; Items always starts as an empty list.
        /// </summary>
        public SeasonRankReward(Int32 level) {
            m_level = level;               
        }

        public Int32 Level {
            get {
                return m_level;
            }
            set {
                m_level = value;
            }
        }

        public List<AbstractRewardItemData> Items {
            get {
                return m_items;
            }
            set {
                m_items = value;
            }
        }

        private Int32 m_level;

        /// <summary>
        /// Each rank reward owns its own list instance, so adding an item to one reward never
        /// changes another.
        /// </summary>
        private List<AbstractRewardItemData> m_items = new List<AbstractRewardItemData>();
    }

  /** @brief Unlock Type */
    [EditionName(@"AbstractUnlock")]
    public abstract class AbstractUnlockData
    {
        /// <summary>
        /// No state is declared here, so each derived unlock class carries all of its own data.
        /// </summary>
        public AbstractUnlockData() { }
    }
}
