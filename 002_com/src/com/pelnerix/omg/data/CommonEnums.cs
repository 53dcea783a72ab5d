/*
 * Declares the enumerations shared by the game data: tutorial steps and blocks, summon properties
 * and families, filters for wounds, side and family, clock periods, shift directions, card return
 * destinations, spell types, shop slots and tournament steps. Every member has an explicit numeric
 * value and an EditionName attribute whose string, checked member by member, equals the member's
 * own identifier. Some members also carry a DescriptionAttribute from System.ComponentModel. There
 * are no methods or shared state. Several enums leave gaps or start at 1, so not every integer in
 * their range names a member.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// TutorialStep enum.
    /// </summary>
    public enum TutorialStep
    {
        /// <summary>
        /// Tuto1 is 0, so default(TutorialStep) and any TutorialStep field that is never assigned
        /// hold Tuto1.
        /// </summary>
        [EditionName("Tuto1")]
        Tuto1 = 0,

        [EditionName("Tuto2")]
        Tuto2 = 1,

        [EditionName("Tuto2Reward")]
        Tuto2Reward = 2,
        
        [EditionName("Tuto3")]
        Tuto3 = 3,

        [EditionName("Tuto3Reward")]
        Tuto3Reward = 4,

        [EditionName("Tuto3Complete")]
        Tuto3Complete = 5,

        [EditionName("Tuto3CompleteReward")]
        Tuto3CompleteReward = 6,

        /// <summary>
        /// Values jump here from 6 to 10, and later to 12 and 14. Casting 7, 8, 9, 11 or 13 to
        /// TutorialStep gives a value with no named member, and Enum.IsDefined returns false for
        /// it.
        /// </summary>
        [EditionName("BuyFirstDeck_Unused")]
        BuyFirstDeck_Unused = 10,

        [EditionName("FirstWheelToken")]
        FirstWheelToken = 12,

        /// <summary>
        /// TutoDone is the highest value. Values rise in the order the members are declared, so
        /// comparing two steps as numbers ranks them as listed. For example, FirstWheelToken (12)
        /// is less than TutoDone (14).
        /// </summary>
        [EditionName("TutoDone")]
        TutoDone = 14
    }

    /// <summary>
    /// Covers the values 0 to 15 except 5, which names no member. The grouping comments inside only
    /// organise the source and have no effect on the values.
    /// </summary>
    public enum TutorialBlock
    {
        // === FIGHT BLOCKS ===
        [EditionName("TrainingFight")]
        TrainingFight = 0,
        [EditionName("TrainingFightDone")]
        TrainingFightDone = 1,

        // === BOOSTER BLOCKS ===
        [EditionName("FirstBooster")]
        FirstBooster = 2,
        [EditionName("FirstInfinite")]
        FirstInfinite = 3,
        [EditionName("ShopCards")]
        ShopCards = 4,
        /// <summary>
        /// CollectionOfferings takes 6, so 5 stays unused between ShopCards (4) and this member.
        /// </summary>
        [EditionName("CollectionOfferings")]
        CollectionOfferings = 6,

        // === COLLECTION BLOCKS ===
        [EditionName("MatchmakingBuyGod")]
        MatchmakingBuyGod = 7,
        [EditionName("CollectionDeck")]
        CollectionDeck = 8,
        [EditionName("Recycling")]
        Recycling = 9,

        // === SHOP BLOCKS ===
        [EditionName("ShopWithKama")]
        ShopWithKama = 10,


        // === CHALLENGE BLOCKS ===
        [EditionName("DailyQuests")]
        DailyQuests = 11,
        [EditionName("KrosmicWheel")]
        KrosmicWheel = 12,

        [EditionName("Crafting")]
        Crafting = 13,
        [EditionName("FirstFragments")]
        FirstFragments = 14,

        [EditionName("ValidateGuest")]
        ValidateGuest = 15
    }

    // ========================================
    // 👾 Summons

    public enum SummonProperty
    {
        /// <summary>
        /// The enum has no Flags attribute and its values are sequential rather than powers of two.
        /// Several properties therefore cannot be combined into one value with bitwise OR. For
        /// example, Minus (1) | FirstStrike (3) gives 3, which reads back as FirstStrike alone.
        /// </summary>
        [EditionName("Untargetable")]
        Untargetable = 0,

        [EditionName("Minus")]
        Minus = 1,

        /// <summary>
        /// Numbering skips 2, so casting 2 to SummonProperty yields an unnamed value.
        /// </summary>
        [EditionName("FirstStrike")]
        FirstStrike = 3,

        [EditionName("Shield")]
        Shield = 4,

        /// <summary>
        /// Moving units will lose all of their MPs until they spend them, get hit, or when it's the end of their turn.
        /// </summary>
        [EditionName("NoMovementPoints")]
        NoMovementPoints = 5,

        [EditionName("CantDie")]
        CantDie = 6,

        /// <summary>
        /// The damage-spread properties come in pairs: one variant hits only enemies, and a
        /// FriendlyFire variant also hits allies. The pairs are 7 with 24, 25 with 26, and 33 with
        /// 34. Each pair uses two distinct values, so code must test for both members to catch
        /// every case.
        /// </summary>
        [EditionName("DamagesInLine")]
        [Description("Damages are applied to target and all ennemy summonings behind")]
        DamagesInLine = 7,

        [EditionName("MovementPointShield")]
        MovementPointShield = 8,

        [EditionName("PasserThroughWalls")]
        PasserThroughWalls = 9,

        [EditionName("DontStrike")]
        DontStrike = 10,

        [EditionName("SpellDamageInsensitivity")]
        [Description("Insensible aux dégats des sorts")]
        SpellDamageInsensitivity = 11,

        [EditionName("AttackableByAllied")]
        AttackableByAllied = 12,

        [EditionName("ReturnToHandOnDeath")]
        ReturnToHandOnDeath = 13,

        [EditionName("HealingsDoDamageInstead")]
        HealingsDoDamageInstead = 14,

        [EditionName("Asleep")]
        [Description("Endormi (ne bouge pas, n'attque pa, mais si réveille quand tapé)")]
        Asleep = 15,

        [EditionName("PhaseShift")]
        PhaseShift = 16,

        [EditionName("Statue")]
        [Description("Can't move, attack, or be moved. NOT SILENCABLE !")]
        Statue = 17,

        [EditionName("Stunned")]
        [Description("Assommé (ne ouge pas, n'attaque pas, ne contre attaque pas)")]
        Stunned = 18,

        [EditionName("ActAsSpawnPoint")]
        [Description("Sur une Aoe, définit qu'elle peut servir de point de spawn pour les alliées")]
        ActAsSpawnPoint = 19,

        [EditionName("CantCastSpells")]
        [Description("Sur unfighter, empêche le lancement de sorts")]
        CantCastSpells = 20,

        [EditionName("PierceArmor")]
        [Description("Les degats de combat passeront outre l'armure")]
        PierceArmor = 21,

        [EditionName("EquipementAttached")]
        [Description("Un équipement est attaché")]
        EquipementAttached = 22,

        /// <summary>
        /// Dodge50Percent (23) and Dodge50PercentWithCoinFlip (30) are separate values. Testing for
        /// one does not match the other.
        /// </summary>
        [EditionName("Dodge50Percent")]
        [Description("Esquive 50% des dégats")]
        Dodge50Percent = 23,

        [EditionName("DamagesInLineFriendlyFire")]
        [Description("Damages are applied to target and every summoning behind (ennemies and allies)")]
        DamagesInLineFriendlyFire = 24,

        [EditionName("DamagesInSquareIncludingDofuses")]
        [Description("Damages are applied to target and any other ennemy summoning or dofus around the damager (8 cells)")]
        DamagesInSquareIncludingDofuses = 25,

        [EditionName("DamagesInSquareFriendlyFireIncludingDofuses")]
        [Description("Damages are applied to target and any other summoning or dofus around the damager (8 cells, ennemies and allies)")]
        DamagesInSquareFriendlyFireIncludingDofuses = 26,

        [EditionName("AlwaysValidateXelorClockConditions")]
        [Description("A fightObject (or his owner) with this property will always consider Xelor's CLock conditions as valid")]
        AlwaysValidateXelorClockConditions = 27,

        /// <summary>
        /// DoublePrismBonuses (28) and DoubleAPPrismBonuses (31) are distinct members. The enum
        /// itself creates no link between them.
        /// </summary>
        [EditionName("DoublePrismBonuses")]
        [Description("A fightObject (or his owner) with this property will trigger twice Prisms bonuses")]
        DoublePrismBonuses = 28,

        [EditionName("DiscardFromGraveyardAsApCost")]
        [Description("A fighter (or the owner of the fightobject with this property) will discard cards from the graveyard instead of paying AP to play cards")]
        DiscardFromGraveyardAsApCost = 29,

        [EditionName("Dodge50PercentWithCoinFlip")]
        [Description("Esquive 50% des dégats, en lançant une pièce (enfin, un dé à 2 faces)")]
        Dodge50PercentWithCoinFlip = 30,

        [EditionName("DoubleAPPrismBonuses")]
        [Description("A fightObject (or his owner) with this property will trigger twice AP Prisms bonuses")]
        DoubleAPPrismBonuses = 31,


        [EditionName("CantResurrect")]
        [Description("A summon with this property can't be resurrected")]
        CantResurrect = 32,


        [EditionName("DamagesOn3CellsSameColumn")]
        [Description("Damage are applied on 3 cells: the target and ennemies on the 2 cells adjacent")]
        DamagesOn3CellsSameColumn = 33,

        [EditionName("DamagesOn3CellsSameColumnFriendlyFire")]
        [Description("Damage are applied on 3 cells: the target and ennemies or allies on the 2 cells adjacent")]
        DamagesOn3CellsSameColumnFriendlyFire = 34,

        /// <summary>
        /// At 35 this is the highest property. The trailing comma lets another member be appended
        /// directly after it.
        /// </summary>
        [EditionName("CanPlayCardsFromAnywhereInGraveyard")]
        CanPlayCardsFromAnywhereInGraveyard = 35,
    }

    /// <summary>
    /// Values run from 0 to 74 with no gaps, giving 75 members. None is 0, so default(SummonFamily)
    /// is None.
    /// </summary>
    public enum SummonFamily
    {
        [EditionName("None")]
        None = 0,

        [EditionName("Iop")]
        Iop = 1,

        [EditionName("Cra")]
        Cra = 2,

        [EditionName("Eniripsa")]
        Eniripsa = 3,

        [EditionName("Enutrof")]
        Enutrof = 4,

        [EditionName("Sram")]
        Sram = 5,

        [EditionName("Sacrieur")]
        Sacrieur = 6,

        [EditionName("Feca")]
        Feca = 7,

        [EditionName("Ecaflip")]
        Ecaflip = 8,

        [EditionName("Xelor")]
        Xelor = 9,

        [EditionName("Osamoda")]
        Osamoda = 10,

        [EditionName("Multiman")]
        Multiman = 11,

        [EditionName("Arakne")]
        Arakne = 12,

        [EditionName("Tofu")]
        Tofu = 13,

        [EditionName("Gobbal")]
        Gobbal = 14,

        [EditionName("Mulou")]
        Mulou = 15,

        [EditionName("Larve")]
        Larve = 16,

        [EditionName("Abraknyde")]
        Abraknyde = 17,

        [EditionName("Wabbit")]
        Wabbit = 18,

        [EditionName("Rat")]
        Rat = 19,

        [EditionName("Phorreur")]
        Phorreur = 20,

        [EditionName("Vampire")]
        Vampire = 21,

        [EditionName("Crackler")]
        Crackler = 22,

        [EditionName("Scara")]
        Scara = 23,

        [EditionName("Piou")]
        Piou = 24,

        [EditionName("Gligli")]
        Gligli = 25,

        [EditionName("Truche")]
        Truche = 26,

        [EditionName("Moine")]
        Moine = 27,

        [EditionName("Chafer")]
        Chafer = 28,

        [EditionName("Cawotte")]
        Cawotte = 29,

        [EditionName("Jelly")]
        Jelly = 30,

        [EditionName("Chuchoteur")]
        Chuchoteur = 31,

        [EditionName("Sadida")]
        Sadida = 32,

        [EditionName("BrotherhoodOfTheTofu")]
        BrotherhoodOfTheTofu = 33,

        /// <summary>
        /// Unknown sits at 34 in the middle of the range, and families declared after it continue
        /// from 35. Unknown is not the top value, so it cannot serve as an upper bound for range
        /// checks.
        /// </summary>
        [EditionName("Unknown")]
        Unknown = 34,


        [EditionName("Huppermage")]
        Huppermage = 35,

        [EditionName("Chacha")]
        Chacha = 36,

        [EditionName("Riktus")]
        Riktus = 37,

        [EditionName("Kokoko")]
        Kokoko = 38,

        [EditionName("Moogrr")]
        Moogrr = 39,

        [EditionName("Pichon")]
        Pichon = 40,

        [EditionName("Slek")]
        Slek = 41,

        [EditionName("Corbac")]
        Corbac = 42,

        [EditionName("Doll")]
        Doll = 43,

        [EditionName("Ouginak")]
        Ouginak = 44,

        [EditionName("Zobal")]
        Zobal = 45,

        [EditionName("Roublard")]
        Roublard = 46,

        [EditionName("Bandit")]
        Bandit = 47,

        [EditionName("Bellaphone")]
        Bellaphone = 48,

        [EditionName("Boo")]
        Boo = 49,

        [EditionName("Bwork")]
        Bwork = 50,

        [EditionName("Cochon")]
        Cochon = 51,

        [EditionName("Cacterre")]
        Cacterre = 52,

        [EditionName("Crapaud")]
        Crapaud = 53,

        [EditionName("NowelCreature")]
        NowelCreature = 54,

        [EditionName("Dragon")]
        Dragon = 55,

        [EditionName("Eliatrope")]
        Eliatrope = 56,

        [EditionName("Epouvantail")]
        Epouvantail = 57,

        [EditionName("Flaqueux")]
        Flaqueux = 58,

        [EditionName("Grouilleux")]
        Grouilleux = 59,

        [EditionName("Justicier")]
        Justicier = 60,

        [EditionName("Kralamour")]
        Kralamour = 61,

        [EditionName("Moskito")]
        Moskito = 62,

        [EditionName("Princesse")]
        Princesse = 63,

        [EditionName("Prespic")]
        Prespic = 64,

        [EditionName("Plante")]
        Plante = 65,

        [EditionName("Polter")]
        Polter = 66,

        [EditionName("Puce")]
        Puce = 67,

        [EditionName("Requin")]
        Requin = 68,

        [EditionName("Salbatroce")]
        Salbatroce = 69,

        [EditionName("Shushu")]
        Shushu = 70,

        [EditionName("Steamer")]
        Steamer = 71,

        [EditionName("Taure")]
        Taure = 72,

        [EditionName("Trool")]
        Trool = 73,

        /// <summary>
        /// Dwarf at 74 is the highest family value. Any cast from an integer above 74 yields an
        /// unnamed value.
        /// </summary>
        [EditionName("Dwarf")]
        Dwarf = 74
    }

    /// <summary>
    /// Holds two states. Wounded is 0, so an unset WoundsFilterEnum reads as Wounded rather than
    /// Intact.
    /// </summary>
    public enum WoundsFilterEnum
    {
        [EditionName("Wounded")]
        Wounded = 0,

        [EditionName("Intact")]
        Intact = 1,
    }

    /// <summary>
    /// Holds four values in two pairs. Allied and Opponent are 0 and 1, and CurrentPlayerSide and
    /// NotCurrentPlayerSide are 2 and 3. Allied is the default value.
    /// </summary>
    public enum SideFilterEnum
    {
        [EditionName("Allied")]
        Allied = 0,

        [EditionName("Opponent")]
        Opponent = 1,

        [EditionName("CurrentPlayerSide")]
        CurrentPlayerSide = 2,

        [EditionName("NotCurrentPlayerSide")]
        NotCurrentPlayerSide = 3,
    }

    /// <summary>
    /// Holds two values. SameFamily is 0 and is therefore the default.
    /// </summary>
    public enum SummonFamilyFilterEnum
    {
        [EditionName("SameFamily")]
        SameFamily = 0,

        [EditionName("OtherFamily")]
        OtherFamily = 1
    }

    /// <summary>
    /// Midnight is 0, so an unassigned XelorClockPeriod is Midnight.
    /// </summary>
    public enum XelorClockPeriod
    {
        [EditionName("Midnight")]
        Midnight = 0,

        [EditionName("Midday")]
        Midday = 1
    }

    public enum ShiftDirection
    {
        /// <summary>
        /// Random is 0, so an unassigned ShiftDirection is Random rather than any of the
        /// caster-relative or target-relative directions.
        /// </summary>
        [EditionName("Random")]
        Random = 0,

        [EditionName("CasterLeft")]
        CasterLeft = 1,

        [EditionName("CasterRight")]
        CasterRight = 2,

        [EditionName("TargetLeft")]
        TargetLeft = 3,

        [EditionName("TargetRight")]
        TargetRight = 4,

        [EditionName("SecondaryTarget")]
        SecondaryTarget = 5
    }

    /// <summary>
    /// Each odd value is the opponent counterpart of the even value just below it: 0 pairs with 1,
    /// and 2 pairs with 3. TargetOwner is the default.
    /// </summary>
    public enum ReturnCardDestEnum
    {
        [EditionName("TargetOwner")]
        TargetOwner = 0,

        [EditionName("OpponentOfTargetOwner")]
        OpponentOfTargetOwner = 1,

        [EditionName("EffectOwner")]
        EffectOwner = 2,

        [EditionName("OpponentOfEffectOwner")]
        OpponentOfEffectOwner = 3
    }

    // === NEVER DELETE or INSERT PLS ===
    public enum SpellType
    {
        /// <summary>
        /// None is 0, so default(SpellType) is None. Arrow, Dice and Word take 1 to 3. Because
        /// every value is explicit, moving a member within the source does not change its number,
        /// but changing a number changes which member a given integer maps to.
        /// </summary>
        [EditionName("None")]
        None = 0,

        [EditionName("Arrow")]
        Arrow = 1,

        [EditionName("Dice")]
        Dice = 2,

        [EditionName("Word")]
        Word = 3
    }

    /// <summary>
    /// Numbering starts at 1. default(ShopEntrySlot) is therefore 0, which names no member, and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum ShopEntrySlot
    {
        [EditionName("First")]
        First = 1,

        [EditionName("Second")]
        Second = 2,

        [EditionName("Third")]
        Third = 3,

        /// <summary>
        /// Pack takes 4, directly after the three numbered slots. First, Second and Third keep
        /// values equal to their ordinal position.
        /// </summary>
        [EditionName("Pack")]
        Pack = 4
    }

    /// <summary>
    /// Numbering starts at 1, so default(TournamentStep) is 0 and matches none of
    /// SubscriptionNeeded, ReadyToFight or TournamentResult.
    /// </summary>
    public enum TournamentStep
    {
        [EditionName("SubscriptionNeeded")]
        SubscriptionNeeded = 1,

        [EditionName("ReadyToFight")]
        ReadyToFight = 2,

        [EditionName("TournamentResult")]
        TournamentResult = 3
    }
    // === NEVER DELETE or INSERT PLS ===
}
