/*
 * Acts as a static registry of shared game services, factories, views and fight state that other
 * code reads and assigns directly. Setting PlayerProfile to a new reference raises
 * OnPlayerProfileLoaded, whose handler clears notifications and hooks the profile's shop events to
 * notification entries. AttachFramesTo rebuilds the five connection-bound frames. The fight
 * helpers resolve hand views, fight objects and new card views through FightInfo, Playground,
 * PrefabFactory and FrontGameUI, so those must be assigned before use.
 */
using System;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Audio;
using Assets.Code.Chat;
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Datas.Configurations;
using Assets.Code.Game.Leaderboard;
using Pelnerix.OMG.Network;
using Assets.Code.Game.Main;
using Assets.Code.Game.Offerings;
using Assets.Code.Game.Shop;
using Assets.Code.Game.UI.Defy;
using Assets.Code.Game.Quests;
using Assets.Art.UI.NewUI.Code.Chat.Notifications;
using UnityEngine;

public static class OmgMain
{
    static PlayerProfile m_playerProfile;

    public static event Action OnPlayerProfileLoaded;

    public static ApplicationConf Configuration { get; set; }

    public static IOmgConnection Connection { get; set; }

    public static Chat Chat { get; set; }

    public static HaapiShopManagerFrame HaapiShopManagerFrame { get; private set; }

    public static LeaderboardManagerFrame LeaderboardManagerFrame { get; private set; }

    public static PlayerProfileSynchronizationFrame PlayerProfileSynchroFrame { get; private set; }

    public static QuestFrame QuestFrame { get; private set; }

    public static OfferingsFrame OfferingsFrame { get; private set; }

    public static PlayerProfile PlayerProfile
    {
        get { return m_playerProfile; }
        set
        {
            Debug.Log("Set Player Profile; changed=" + !ReferenceEquals(m_playerProfile, value));
            // Assigning the same reference again only logs and raises no event.
            if (!ReferenceEquals(m_playerProfile, value))
            {
                m_playerProfile = value;
                // The handler is removed before being subscribed again, so it runs once per invoke
                // however many times the profile changes.
                OnPlayerProfileLoaded -= RegisterPlayerProfileEvents;
                OnPlayerProfileLoaded += RegisterPlayerProfileEvents;

                OnPlayerProfileLoaded.SafeInvoke();
            }
        }
    }

    public static void AttachFramesTo(IOmgConnection connection)
    {
        // Each frame already present is disposed before a replacement bound to the new connection
        // is created; on the first call all five are null, so only construction happens.
        if (HaapiShopManagerFrame != null)
        {
            HaapiShopManagerFrame.Dispose();
        }

        HaapiShopManagerFrame = new HaapiShopManagerFrame(connection);

        if (LeaderboardManagerFrame != null)
        {
            LeaderboardManagerFrame.Dispose();
        }

        LeaderboardManagerFrame = new LeaderboardManagerFrame(connection);

        if (PlayerProfileSynchroFrame != null)
        {
            PlayerProfileSynchroFrame.Dispose();
        }

        PlayerProfileSynchroFrame = new PlayerProfileSynchronizationFrame(connection);

        if (QuestFrame != null)
        {
            QuestFrame.Dispose();
        }

        QuestFrame = new QuestFrame(connection);


        if (OfferingsFrame != null)
        {
            OfferingsFrame.Dispose();
        }

        OfferingsFrame = new OfferingsFrame(connection);
    }

    public static FrontGameUI FrontGameUI { get; set; }

    public static Sequencer Sequencer { get; set; }

    public static BoardSynchronizedState BoardSynchronizedState { get; set; }

    public static PlaygroundView Playground { get; set; }

    public static TooltipFactory TooltipFactory { get; set; }

    public static PrefabFactory PrefabFactory { get; set; }

    public static OfferingsFactory OfferingsFactory { get; set; }

    public static BoostersFactory BoostersFactory { get; set; }


    public static DeckConfiguration DeckConfiguration { get; set; }

    public static CustomisationDictionary CustomisationDictionary { get; set; }

    public static MatchTooltipFactory MatchTooltipFactory { get; set; }

    public static MatchPrefabsFactory MatchPrefabsFactory { get; set; }

    public static DofusDictionary DofusDictionary { get; set; }

    public static ScriptManager ScriptManager { get; set; }

    public static CardScriptDictionary CardScriptDictionary { get; set; }

    public static FightObjectScriptDictionary FightObjectScriptDictionary { get; set; }

    public static BoardCellEffectDictionary BoardCellEffectDictionary { get; set; }


    public static Camera CameraBoard { get; set; }


    // ReSharper disable once InconsistentNaming
    public static readonly CardTargetValidator CardTargetValidator = new CardTargetValidator();

    // ReSharper disable once InconsistentNaming
    public static CardAnimationMovementDictionnary CardMovementDictionnary;

    // ReSharper disable once InconsistentNaming
    public static readonly CardTargetAffectedSelector CardTargetAffectedSelector = new CardTargetAffectedSelector();

    /// <summary>
    /// Unlike the readonly instances around it, Challenge can be replaced by assignment; all of
    /// these are built during type initialization.
    /// </summary>
    public static DirectChallenge Challenge = new DirectChallenge();

    public static readonly QuestManager QuestManager = new QuestManager();

    public static readonly OfferingsManager OfferingsManager = new OfferingsManager();

    public static HandView GetHandView(int playerIndex)
    {
        // FightInfo turns the index into a side, so it must be set; after ClearFightInfo this
        // overload throws.
        return GetHandView(FightInfo.GetSide(playerIndex));
    }

    public static HandView GetHandView(FightSide side)
    {
        switch (side)
        {
            case FightSide.Allied:
                return FrontGameUI.PlayerHandView;
            case FightSide.Opponent:
                return FrontGameUI.OpponentHandView;
            default:
                // Any side other than Allied or Opponent is rejected rather than mapped to a hand.
                throw new System.ComponentModel.InvalidEnumArgumentException();
        }
    }

    static int m_openedMenuCount;

    public static int OpenedMenuCount
    {
        get { return m_openedMenuCount;; }
    }

    /// <summary>
    /// Calls must come in pairs: true raises the open-menu count and false lowers it. BlockRaycasts
    /// is true only while the count is zero or less; for example, two opens and one close leave 1,
    /// so it stays false until the second close. The board is then asked to update its input state,
    /// and either step is skipped when its view is not assigned.
    /// </summary>
    public static void setBaseMenuOpen(bool value)
    {
        if (value)
        {
            m_openedMenuCount++;
        }
        else
        {
            m_openedMenuCount--;
        }

        var frontGameUI = FrontGameUI;
        if (frontGameUI != null)
        {
            frontGameUI.BlockRaycasts = m_openedMenuCount <= 0;
        }
        var playground = Playground;
        if (playground != null)
        {
            playground.Board.UpdateInputsState();
        }
    }

    public static FightInfo FightInfo { get; set; }

    public static EndResultWaiter EndFight { get; set; }

    public static AudioManager AudioManager { get; set; }

    /// <summary>
    /// Both fight fields are nulled together; GetHandView by index, GetFighter and the
    /// hand-instantiation helpers dereference FightInfo and would throw until it is set again.
    /// </summary>
    public static void ClearFightInfo()
    {
        FightInfo = null;
        EndFight = null;
    }

    public static Option<T> GetObjectWithId<T>(int fightObjectId) where T : class
    {
        // The board is searched first, and fighters only when that yields nothing; an object on
        // the board with id 12 that is not a T counts as nothing, so id 12 is then looked up among
        // fighters.
        var result = GetFightObject<T>(fightObjectId);
        if (!result.HasValue)
        {
            result = GetFighter<T>(fightObjectId);
        }

        return result;
    }

    public static Option<T> GetFightObject<T>(int fightObjectId) where T : class
    {
        var test = Playground.Board.GetFightObject(fightObjectId);
        // A match of the wrong type is reported as None, the same as a missing id.
        if (test != null && test is T)
        {
            return Option.Some(test as T);
        }
        return Option.None<T>();
    }

    public static Option<T> GetFighter<T>(int fightObjectId) where T : class
    {
        var test = FightInfo.GetFighter(fightObjectId);
        if (test != null && test is T)
        {
            return Option.Some(test as T);
        }
        return Option.None<T>();
    }

    public static void InstantiateCard(CardInstance card, Fighter fighter,
        com.pelnerix.omg.data.CardLocation from,
        com.pelnerix.omg.data.CardLocation to, bool doAnimation)
    {
        // The view gets the fighter's card back and is left inactive here; the from and to
        // locations and doAnimation go into a CardAnimationParameter, which is computed and passed
        // to FrontGameUI's animation controller.
        CardView cardView = PrefabFactory.CreateCardView(card, fighter, null);
        cardView.SetCardBack(fighter.Customisations.cardBack);
        cardView.gameObject.SetActive(false);

        var parameter = new CardAnimationParameter(cardView, from, to);
        parameter.DoAnimation = doAnimation;
        parameter.Compute(null);
        FrontGameUI.CardAnimationController.ExecuteMoveCard(parameter);
    }

    public static void InstantiateCardInOwnHand(CardInstance card, bool doAnimation = false)
    {
        // Own cards move from OwnPile to OwnHand; the opponent's cards go from OpponentPile to OpponentHand instead.
        InstantiateCard(card, FightInfo.Allied, com.pelnerix.omg.data.CardLocation.OwnPile, com.pelnerix.omg.data.CardLocation.OwnHand, doAnimation);
    }

    public static void InstantiateCardInOpponentHand(CardInstance card, bool doAnimation = false)
    {
        // Mirrors the own-hand helper, using the opponent fighter.
        InstantiateCard(card, FightInfo.Opponent, com.pelnerix.omg.data.CardLocation.OpponentPile, com.pelnerix.omg.data.CardLocation.OpponentHand, doAnimation);
    }

    #region PlayerProfile
    private static void RegisterPlayerProfileEvents()
    {
        // The implicit Unity bool check skips Clear when the notification UI is missing or
        // destroyed.
        var notifUiRef = UICreator.Instance.NotificationUI;
        if (notifUiRef)
        {
            notifUiRef.Clear();
        }

        // With no profile or no shop manager, nothing is subscribed; otherwise each run adds the
        // two handlers to the current manager.
        var shopManager = PlayerProfile != null ? PlayerProfile.HaapiShopManager : null;
        if (shopManager != null)
        {
            shopManager.OnPendingOrderComplete += OnPendingOrderComplete;
            shopManager.OnGameActionConsumed += OnGameActionConsumed;
        }
    }

    private static void OnGameActionConsumed(long externalId, string externalType)
    {
        // Both shop callbacks forward their arguments to a new notification entry, passing null as
        // the last argument.
        UICreator.Instance.NotificationUI.AddGameAction(externalId, externalType, null);
    }

    private static void OnPendingOrderComplete(long orderId, Article article)
    {
        UICreator.Instance.NotificationUI.AddPendingOrderConsumed(orderId, article, null);
    }
    #endregion
}
