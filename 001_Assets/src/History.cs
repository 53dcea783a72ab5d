/*
 * Turns trees of game events into a short display list of HistoryEvent entries, each an author
 * object plus target objects that carry the events as effects. Add is called with each event and
 * its parent. A null parent marks a new root and clears the per-tree state: the blacklist of
 * events already folded into a fight entry, and the entries recorded from the current tree.
 * AddStop rebuilds the before/after values of stat events from the board's current state and
 * records them. Both paths feed AddEvent, which rewrites chief events, merges where it can,
 * otherwise appends, keeps at most 12 entries and raises OnUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using Assets.Code.Game.Events;
using Pelnerix.OMG.Core;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.data;
using Color = UnityEngine.Color;

public class History
{
    /// <summary>
    /// Display list, oldest first; AddEvent trims it to the 12 most recent entries.
    /// </summary>
    private List<HistoryEvent> m_events = new List<HistoryEvent>();

    /// <summary>
    /// Used to merge events if possible
    /// </summary>
    private List<HistoryEvent> m_lastExecutionTreeEvents = new List<HistoryEvent>();

    /// <summary>
    /// Some events are already inside another event, we are not add it to History
    /// </summary>
    private List<GameEvent> m_blackListEvents = new List<GameEvent>();

    public event Action<Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent> OnCardToBePlayedEvent;
    public event Action OnUpdate;

    public List<HistoryEvent> Events
    {
        get { return m_events; }
    }

    public History()
    {
    }

    /// <summary>
    /// Ce patch a été fait suite à un problème au niveau de la présentation des events avec le chief
    /// Le befehaviour attendu est :
    /// Le joueur envoie une card qui de base fait 2 dmg, comme le chief a débloqué l'item "+1 dommages", afficher en réplay "coup de fouet 3 dmg sur le chief adverse" avec le 3 se transformant en indicateur vert
    /// </summary>
    /// <param name="newEvent"></param>
    private void CheckChiefEvent(ref HistoryEvent newEvent)
    {
        // Rewrites newEvent only when all of these hold: the current tree already has an entry,
        // the event has exactly one target, the tree's first entry is CardPlayed, that played
        // card's Id equals the target's Id, and the author is a card whose data has the Chief
        // capacity. Example: card 7 is played, then a Chief card's event targets object 7 with a
        // damage effect; the event is replaced by one authored by a copy of card 7 that holds that
        // damage.
        if (m_lastExecutionTreeEvents.Count <= 0)
        {
            return;
        }
        if (newEvent.Targets.Count != 1)
        {
            return;
        }
        if (m_lastExecutionTreeEvents[0].EventType != HistoryEvent.Type.CardPlayed)
        {
            return;
        }
        if (m_lastExecutionTreeEvents[0].Author.Id != newEvent.Targets[0].Id)
        {
            return;
        }
        if (!(newEvent.Author is HistoryCardObject))
        {
            return;
        }
        var cardAuthor = newEvent.Author as HistoryCardObject;
        var tradBoard = GameSingleton.Instance.GetTradingCard((TradingCardId)cardAuthor.TradingCardId);

        if (!tradBoard.CardDataAsset.Capacities.Contains(Assets.Code.Game.Datas.Cards.CardCapacity.Chief))
        {
            return;
        }

        // if historyevent is cardplayed,
        // if targets[0].id is chief

        var cast = m_lastExecutionTreeEvents[0].Author as HistoryCardObject;
        // The copy keeps the played card's side, instance and trading card ids but starts with no
        // effects, so only the target's effects are carried over.
        HistoryCardObject chiefCard = new HistoryCardObject(cast.IsMine, cast.CardInstanceId, cast.TradingCardId);
        for (int a = 0; a < newEvent.Targets[0].Effects.Count; ++a)
        {
            chiefCard.AddEffect(newEvent.Targets[0].Effects[a]);
        }
        // The new event has no targets and the default Trigger type. TryMergeEventWithPrevious can
        // therefore fold it into the CardPlayed entry, whose author Id matches, as long as the
        // author objects accept the merge.
        newEvent = new HistoryEvent(chiefCard);
    }

    /// <summary>
    /// Lets the author absorb its own targets. Targets are sorted by ascending effect count and
    /// tried from the end, so the ones with the most effects are offered first, and each one the
    /// author accepts is removed. Walking backwards keeps the removals from shifting targets not
    /// yet visited. Example: effect counts 2, 0, 1 sort to 0, 1, 2 and are tried in the order 2, 1,
    /// 0.
    /// </summary>
    private void TryMergeEventItself(HistoryEvent newEvent)
    {
        if (newEvent.Targets.Count == 0)
        {
            return;
        }
        newEvent.Targets.Sort((x, y) =>
        {
            return (x.Effects.Count - y.Effects.Count);
        });
        for (int a = newEvent.Targets.Count-1; a >= 0; --a)
        {
            if (newEvent.Author.TryMergeWith(newEvent.Targets[a]))
            {
                newEvent.Targets.Remove(newEvent.Targets[a]);
            }
        }
    }

    /// <summary>
    /// Only Trigger entries are merged into earlier ones. Entries of the current tree are tried in
    /// insertion order, Fight entries are skipped, and the first one that accepts wins. On success
    /// the caller appends nothing.
    /// </summary>
    private bool TryMergeEventWithPrevious(HistoryEvent newEvent)
    {
        if (newEvent.EventType != HistoryEvent.Type.Trigger)
        {
            return false;
        }
        for (int a = 0; a < m_lastExecutionTreeEvents.Count; ++a)
        {
            if (m_lastExecutionTreeEvents[a].EventType != HistoryEvent.Type.Fight)
            {
                if (m_lastExecutionTreeEvents[a].TryMergeWith(newEvent))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Single funnel for recording an entry. The chief rewrite runs first, so the replacement event
    /// is the one that is self-merged, merged with earlier entries or stored.
    /// </summary>
    private void AddEvent(HistoryEvent newEvent)
    {
        // si event chief_fighter_triggered_by_its_own_card
        // faire une modification de event pour ajouter les target
        // de l'event deja enregistré au nouvel event
        // pour que "coup de fouet sur chief adverse" contienne les info
        
        CheckChiefEvent(ref newEvent);
        TryMergeEventItself(newEvent);
        bool merged = TryMergeEventWithPrevious(newEvent);
        
        if (!merged)
        {
            m_events.Add(newEvent);
            m_lastExecutionTreeEvents.Add(newEvent);
            // The cap applies only to the display list; the tree list keeps its entries until the
            // next root event.
            if (m_events.Count > 12)
            {
                m_events.RemoveAt(0);
            }
        }
        // Raised whether the event was appended or merged, since a merge changes an existing entry
        // in place.
        OnUpdate.SafeInvoke();
    }



    /// <summary>
    /// Entry point for each game event together with its parent. Only the event types in the switch
    /// are recorded. Each case builds an author and targets and hands them to AddEvent, or returns
    /// early when an object cannot be resolved from the board.
    /// </summary>
    public void Add(GameEvent gameEvent, GameEvent parent)
    {
        // clear the black list and events 
        // if is root event (the one triggered by a player action)
        if (parent == null)
        {
            m_blackListEvents.Clear();
            m_lastExecutionTreeEvents.Clear();
        }

        //BlackListed events are done by others core events, we dont need them
        if (m_blackListEvents.Contains(gameEvent))
        {
            return;
        }

        switch (gameEvent.EventType)
        {
            case GameEventData.Types.EventType.CARD_TO_BE_PLAYED:
                Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent cardPlayedEvent = (Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent)gameEvent;
                FightSide side = OmgMain.FightInfo.GetSide(cardPlayedEvent.ConcernedFighter);
                // The trading card id shown comes from the prefab factory for that side, not
                // straight from the event.
                uint tradingCardToDisplay = OmgMain.MatchPrefabsFactory.getTradingCardIdToDisplay(side, (TradingCardId)cardPlayedEvent.TradingCardId).Value;

                HistoryCardObject card = new HistoryCardObject(side.IsMine(), cardPlayedEvent.Card, tradingCardToDisplay);
                // Cost is rebuilt from the direct ACTION_POINTS_USED children as the sum of the
                // absolute modifications. Example: children of -2 and -1 give a cost of 3.
                card.Cost = 0;
                for (int a = 0; a < cardPlayedEvent.TriggeredEvents.Count; ++a)
                {
                    if (cardPlayedEvent.TriggeredEvents[a].EventType == GameEventData.Types.EventType.ACTION_POINTS_USED)
                    {
                        ActionPointsUsedEvent pm = (cardPlayedEvent.TriggeredEvents[a] as ActionPointsUsedEvent);
                        card.Cost += Mathf.Abs(pm.Modif.Modification);
                    }
                }
                AddEvent(new HistoryEventCardPlayed(card));
                // Listeners are notified after the entry is added, so OnUpdate has already fired
                // by then.
                OnCardToBePlayedEvent.SafeInvoke(cardPlayedEvent);
                break;

            case GameEventData.Types.EventType.FIGHT_STARTED:
                FightStartedEvent fightEvent = (FightStartedEvent)gameEvent;
                HistoryObject attacker = getHistoryObjectFromPlayground(fightEvent.Attacker);
                HistoryObject defender = getHistoryObjectFromPlayground(fightEvent.Defender);

                // If either fighter is missing from the board, the whole fight is dropped and an
                // error is logged.
                if (attacker == null)
                {
                    UnityEngine.Debug.LogError("[History] cannot find attacker #" + fightEvent.Attacker);
                    return;
                }

                if (defender == null)
                {
                    UnityEngine.Debug.LogError("[History] cannot find defender #" + fightEvent.Defender);
                    return;
                }

                // Each fighter receives the damage dealt by the opposite fighter: the attacker's
                // object is searched with the defender's id, and the defender's object with the
                // attacker's id. This runs before AddEvent so the fight entry carries those
                // effects and their events are already blacklisted for later Add calls.
                addFightEvents(attacker, fightEvent, fightEvent.Defender);
                addFightEvents(defender, fightEvent, fightEvent.Attacker);

                AddEvent(new HistoryEventFight(attacker, defender));
                break;
            case GameEventData.Types.EventType.NEW_SUMMON:
                NewSummonEvent summonEvent = ((NewSummonEvent)gameEvent);
                FightSide sumSide = OmgMain.FightInfo.GetSide(summonEvent.OwnerFighter);
                // The summoned card becomes the target with no effect attached; an unresolved
                // triggerer drops the event.
                HistoryCardObject summon = new HistoryCardObject(sumSide.IsMine(), summonEvent.CardInstanceId, summonEvent.TradingCardId);
                HistoryObject sumTriggerer = GetTriggererObject(gameEvent);

                if(sumTriggerer == null)
                {
                    return;
                }

                AddEvent(new HistoryEvent(sumTriggerer, summon));
                break;
            case GameEventData.Types.EventType.NEW_A_O_E:
                NewAOEEvent aoeEvent = ((NewAOEEvent)gameEvent);

                TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard((TradingCardId)aoeEvent.TradingCardId);
                var tradingCardIdToDisplay = aoeEvent.TradingCardId;
                var aoeCardData = (AoeCardData)tradingCard.CardData;
                // AOEs of the Graveyard type are not recorded when they are created.
                if(aoeCardData.AoeType == com.pelnerix.omg.data.AoeType.Graveyard)
                {
                    return;
                }
                FightSide aoeSide = OmgMain.FightInfo.GetSide(aoeEvent.OwnerFighter);
                // Replaces the event's trading card id with the one the factory picks for this
                // side and AOE data.
                tradingCardIdToDisplay = OmgMain.MatchPrefabsFactory.getAoeTradingCardIdToDisplay(aoeSide, aoeCardData, (TradingCardId)tradingCardIdToDisplay).Value;


                HistoryCardObject aoe = new HistoryCardObject(aoeSide.IsMine(), aoeEvent.CardInstanceId, tradingCardIdToDisplay);

                HistoryObject aoeTriggerer = GetTriggererObject(gameEvent);
                if (aoeTriggerer == null)
                {
                    return;
                }

                AddEvent(new HistoryEvent(aoeTriggerer, aoe));
                break;
            case GameEventData.Types.EventType.CARD_MOVED:

                CardMovedEvent cardMovedEvent = ((CardMovedEvent)gameEvent);
                
                FightSide cardOwner = OmgMain.FightInfo.GetSide(cardMovedEvent.ConcernedFighter);
                // only player 1 is made for history
                if (!cardOwner.IsMine())
                {
                    return;
                }

                // ignore if distribution
                if (parent.EventType == GameEventData.Types.EventType.TURN_STARTED)
                {
                    return;
                }
                // ignore if init (when first card are in hand, bind to fighter created)
                if (parent.EventType == GameEventData.Types.EventType.FIGHT_STARTED)
                {
                    return;
                }
                // ignore if played
                if (parent.EventType == GameEventData.Types.EventType.CARD_TO_BE_PLAYED)
                {
                    Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent played = parent as Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent;
                    if (played.Card == cardMovedEvent.Card)
                    {
                        return;
                    }
                }
                // ignore if this summon is killed
                if (parent.EventType == GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED)
                {
                    // Looks up the removed object's board state to get its card instance. Only
                    // summons and AOEs carry one, so any other kind keeps -1 and does not match
                    // the moved card.
                    Pelnerix.OMG.Games.Data.Events.FightObjectRemovedEvent FObjRm = parent as Pelnerix.OMG.Games.Data.Events.FightObjectRemovedEvent;
                    
                    var state = OmgMain.BoardSynchronizedState.Get(FObjRm.ConcernedFightObject);
                    int instanceId = -1;
                    if (state != null)
                    {
                        if (state is SummonSynchronizedState)
                        {
                            instanceId = (state as SummonSynchronizedState).cardInstanceId;
                        }
                        else if (state is AoeSynchronizedState)
                        {
                            instanceId = (state as AoeSynchronizedState).cardInstanceId;
                        }
                        
                        if (instanceId == cardMovedEvent.Card)
                        {
                            return;
                        }
                    }
                }

                HistoryObject cardMovedEventTriggerer = GetTriggererObject(gameEvent);
                if (cardMovedEventTriggerer == null)
                {
                    return;
                }

                // The moved card becomes the target, with the move event as its effect.
                HistoryCardObject target = new HistoryCardObject(cardOwner.IsMine(), cardMovedEvent.Card, cardMovedEvent.TradingCard);
                target.AddEffect(gameEvent);

                AddEvent(new HistoryEvent(cardMovedEventTriggerer, target));
                break;

            case GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED:
                FightObjectRemovedEvent removedEvent = gameEvent as FightObjectRemovedEvent;
                // Only kills are recorded; a removal without a kill is ignored.
                if(removedEvent.Killed == false)
                {
                    return;
                }

                var aoeSynchroniser = OmgMain.BoardSynchronizedState.Get<AoeSynchronizedState>(removedEvent.ConcernedFightObject);
                // en ayant les aoe removed non killed dans le history,
                // l'history fait terminer le sablier immédiatement
                // chose strictement impossible
                if(aoeSynchroniser != null)
                {
                    if(aoeSynchroniser.type == AoeType.Graveyard)
                    {
                        return;
                    }
                }

                AddEvenWithConcernedFightObject(gameEvent);
                break;

            case GameEventData.Types.EventType.DAMAGE_REFLECTION_REGISTRATION:
                DamageReflectionRegistrationEvent damageReflectionRegistration = gameEvent as DamageReflectionRegistrationEvent;
                // Registration is recorded with the protector as author and the protected object
                // as target, with no effect attached.
                HistoryObject protector = getHistoryObjectFromPlayground(damageReflectionRegistration.FightObjectProtecting);
                HistoryObject damageProtected = getHistoryObjectFromPlayground(damageReflectionRegistration.FightObjectProtected);

                if (damageProtected == null)
                {
                    UnityEngine.Debug.LogWarning("[History] cannot find protected or protector #" + damageReflectionRegistration.FightObjectProtected);
                    return;
                }

                if (protector == null)
                {
                    UnityEngine.Debug.LogWarning("[History] cannot find protector #" + damageReflectionRegistration.FightObjectProtecting);
                    return;
                }

                AddEvent(new HistoryEvent(protector, damageProtected));
                break;

            case GameEventData.Types.EventType.SUMMON_FAMILIES_MODIFIED:
                SummonFamiliesModifiedEvent summonFamilies = (gameEvent as SummonFamiliesModifiedEvent);
                // Recorded here with the concerned object as target; AddStop also records this
                // event type.
                AddEvent(gameEvent, summonFamilies.ConcernedFightObject);
                break;


            // next events can be Added directly
            case GameEventData.Types.EventType.LIFE_HEALED:
            case GameEventData.Types.EventType.DAMAGE:
            case GameEventData.Types.EventType.ARMOR_GAINED:
            case GameEventData.Types.EventType.MOVEMENT_POINT_BOOST:
            case GameEventData.Types.EventType.SHOOTER_RANGE:
            case GameEventData.Types.EventType.RESISTANCE:
            case GameEventData.Types.EventType.ATTACK_GAINED:
                // The author comes from GetTriggererObject, and the target is the event's
                // concerned fight object.
                AddEvenWithConcernedFightObject(gameEvent);
                break;
        }
    }

    /// <summary>
    /// Second recording path. For the stat events in the switch, it rewrites the event's value as
    /// (before, after, delta), taking "before" from the board's current stat of the concerned
    /// summon, then continues to the common recording below. Example: a board attack of 3 and a
    /// ValueAfter of 5 give (3, 5, 2). If the summon is missing, the method returns without
    /// recording.
    /// </summary>
    public void AddStop(GameEvent gameEvent, GameEvent parent)
    {

        switch (gameEvent.EventType)
        {
            // Breaks without changing any value, so it goes straight to the common recording.
            case GameEventData.Types.EventType.LIFE_HEALED:
                break;
            // Val after = val...
            case GameEventData.Types.EventType.ATTACK_GAINED:
                AttackGainedEvent attack = gameEvent as AttackGainedEvent;
                SummonSynchronizedState matchSummon = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(attack.ConcernedFightObject);
                if(matchSummon == null)
                {
                    return;
                }
                attack.Value = new ValueModif(matchSummon.attack, attack.Value.ValueAfter, attack.Value.ValueAfter - matchSummon.attack);
                break;
            case GameEventData.Types.EventType.ARMOR_GAINED:
                ArmorGainedEvent armor = gameEvent as ArmorGainedEvent;
                var matchSummon1 = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(armor.ConcernedFightObject);
                if (matchSummon1 == null)
                {
                    return;
                }
                armor.Value = new ValueModif(matchSummon1.armor, armor.Value.ValueAfter, armor.Value.ValueAfter - matchSummon1.armor);
                break;
            case GameEventData.Types.EventType.MOVEMENT_POINT_BOOST:
                MovementPointBoostEvent movePointBoost = gameEvent as MovementPointBoostEvent;
                var matchSummon2 = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(movePointBoost.ConcernedFightObject);
                if (matchSummon2 == null)
                {
                    return;
                }
                movePointBoost.Value = new ValueModif(matchSummon2.movement, movePointBoost.Value.ValueAfter, movePointBoost.Value.ValueAfter - matchSummon2.movement);
                break;
            case GameEventData.Types.EventType.RESISTANCE:
                ResistanceEvent resistance = gameEvent as ResistanceEvent;
                var matchSummon3 = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(resistance.ConcernedFightObject);
                if (matchSummon3 == null)
                {
                    return;
                }
                resistance.Modif = new ValueModif(matchSummon3.resistance, resistance.Modif.ValueAfter, resistance.Modif.ValueAfter - matchSummon3.resistance);
                break;
            case GameEventData.Types.EventType.SHOOTER_RANGE:
                ShooterRangeEvent shooterRange = gameEvent as ShooterRangeEvent;
                var matchSummon4 = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(shooterRange.ConcernedFightObject);
                if (matchSummon4 == null)
                {
                    return;
                }
                // A summon with no range is skipped; otherwise the minimum and the maximum are
                // each rebuilt the same way.
                if (matchSummon4.range == null)
                {
                    return;
                }
                shooterRange.RangeMin = new ValueModif(matchSummon4.range.Value.Min, shooterRange.RangeMin.ValueAfter, shooterRange.RangeMin.ValueAfter - matchSummon4.range.Value.Min);
                shooterRange.RangeMax = new ValueModif(matchSummon4.range.Value.Max, shooterRange.RangeMax.ValueAfter, shooterRange.RangeMax.ValueAfter - matchSummon4.range.Value.Max);
                break;
            case GameEventData.Types.EventType.SUMMON_FAMILIES_MODIFIED:
                // Handled fully in this case, with its own triggerer fallback and return, so it
                // never reaches the common path.
                HistoryObject praetorianTrig = GetStopEventTriggererObject(gameEvent);
                if (praetorianTrig == null)
                {
                    return;
                }

                SummonFamiliesModifiedEvent praetorianEvt = gameEvent as SummonFamiliesModifiedEvent;
                HistoryObject praetorianTarget = getHistoryObjectFromPlayground(praetorianEvt.ConcernedFightObject);
                if (praetorianTarget == null)
                {
                    return;
                }

                praetorianTarget.AddEffect(gameEvent);
                AddEvent(new HistoryEvent(praetorianTrig, praetorianTarget));
                return;

            // These types, and any type not listed, are not recorded by AddStop.
            case GameEventData.Types.EventType.DAMAGE_REFLECTION_REGISTRATION:
                return;
            default:
                return;
        }

        // Common path: the target gets the event as an effect, and the triggerer is resolved
        // through the removal-aware fallback.
        if (gameEvent is WithConcernedFightObject)
        {
            HistoryObject triggerer = GetStopEventTriggererObject(gameEvent);
            if (triggerer == null)
            {
                return;
            }

            HistoryObject target = getHistoryObjectFromPlayground((gameEvent as WithConcernedFightObject).ConcernedFightObject);
            if (target == null)
            {
                return;
            }

            target.AddEffect(gameEvent);
            AddEvent(new HistoryEvent(triggerer, target));
        }
        else
        {
            Debug.LogWarning("[History.AddStop] event is not WithConcernedFightObject, make special case : " + gameEvent.EventType);
        }
    }

    /// <summary>
    /// Returns false, with a warning, for events that have no concerned fight object; otherwise
    /// returns the result of AddEvent(GameEvent, int).
    /// </summary>
    private bool AddEvenWithConcernedFightObject(GameEvent gameEvent)
    {
        if (gameEvent is WithConcernedFightObject)
        {
            return AddEvent(gameEvent, (gameEvent as WithConcernedFightObject).ConcernedFightObject);
        }
        else
        {
            Debug.LogWarning("[History.AddEvenWithConcernedFightObject] event is not WithConcernedFightObject, do special case : " + gameEvent.EventType);
            return false;
        }
    }

    /// <summary>
    /// Returns false and records nothing when either the triggerer or the target cannot be
    /// resolved; otherwise the target carries the event as its effect.
    /// </summary>
    private bool AddEvent(GameEvent gameEvent, int targetFigthObjectId)
    {
        HistoryObject author = GetTriggererObject(gameEvent);
        HistoryObject target = getHistoryObjectFromPlayground(targetFigthObjectId);
        if (target == null ||author == null)
        {
            return false;
        }
        target.AddEffect(gameEvent);
        AddEvent(new HistoryEvent(author, target));
        return true;
    }

    /// <summary>
    /// When no triggerer is found, falls back to the concerned object of a FightObjectRemovedEvent
    /// parent, so the removed object is credited.
    /// </summary>
    private HistoryObject GetStopEventTriggererObject(GameEvent gameEvent)
    {
        HistoryObject ret = GetTriggererObject(gameEvent);
        if (ret != null)
        {
            return ret;
        }
        var cardMoved = GameEventLogicExecutor.Hierarchy.GetParentEvent<FightObjectRemovedEvent>(gameEvent);
        if(cardMoved != null)
        {
            ret = getHistoryObjectFromPlayground(cardMoved.ConcernedFightObject);
        }
        return ret;
    }

    /// <summary>
    /// Resolves the author in two steps. First, the event, or a parent that has a
    /// RelatedCardInstance, is mapped through the board to a fight object, which is used unless it
    /// is a Graveyard AOE. Failing that, a CardToBePlayedEvent parent yields a card object built
    /// from that event's raw trading card id. Returns null, with a warning, when neither step
    /// works.
    /// </summary>
    private HistoryObject GetTriggererObject(GameEvent gameEvent)
    {
        GameEvent trigger = gameEvent;
        // Try to find a relatedCardInstance on the event
        // Should work events like AOE Anti Arcane ?
        // or NewSummonEvent
        if (!gameEvent.RelatedCardInstance.HasValue)
        {
            trigger = GameEventLogicExecutor.Hierarchy.GetParentEvent(gameEvent, (e) => { return e.RelatedCardInstance.HasValue; });
        }

        if (trigger != null)
        {
            Option<FightObjectSynchronizedState> toto = OmgMain.BoardSynchronizedState.GetFightObjectWithCardInstanceId(trigger.RelatedCardInstance.Value);

            if (toto.HasValue)
            {
                HistoryObject cardHistory = getHistoryObjectFromPlayground(toto.Value.id);
                if (cardHistory != null)
                {
                    if(!(cardHistory is HistoryAoeObject) || (cardHistory as HistoryAoeObject).Type != AoeType.Graveyard)
                    {
                        return cardHistory;
                    }
                }
            }
        }

        // Try to find a parent as a cardplayed event
        // Should work for damage events
        Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent castEvent = GameEventLogicExecutor.Hierarchy.GetParentEvent<Pelnerix.OMG.Games.Data.Events.CardToBePlayedEvent>(gameEvent);
        if (castEvent != null)
        {
            FightSide side = OmgMain.FightInfo.GetSide(castEvent.ConcernedFighter);
            return new HistoryCardObject(side.IsMine(), castEvent.Card, castEvent.TradingCardId);
        }

        Debug.LogWarning("[History.GetTriggererObjectFromRelatedCard] cannot find triggerer for : " + gameEvent.EventType);
        return null;
    }

    /// <summary>
    /// Builds a fresh HistoryObject of the matching kind on each call, so effects added to it go
    /// only to that new object. Unknown kinds, or ids missing from the board, give null.
    /// </summary>
    private HistoryObject getHistoryObjectFromPlayground(int fightObjectId)
    {
        FightObjectSynchronizedState fos = OmgMain.BoardSynchronizedState.Get(fightObjectId);
        if (fos != null)
        {
            if (fos is SummonSynchronizedState)
            {
                return new HistorySummonObject(fos as SummonSynchronizedState);
            }
            if (fos is AoeSynchronizedState)
            {
                return new HistoryAoeObject(fos as AoeSynchronizedState);
            }
            if (fos is DofusSynchronizedState)
            {
                return new HistoryDofusObject(fos as DofusSynchronizedState);
            }
        }
        return null;
    }

    /// <summary>
    /// Finds, among the fight's direct children, the FIGHT_ATTACK made by fighterId, then inside it
    /// the DAMAGE dealt by fighterId; only the first match of each is used. That damage becomes an
    /// effect of historyObj and is blacklisted.
    /// </summary>
    private void addFightEvents(HistoryObject historyObj, GameEvent fightEvent, int fighterId)
    {
        // get FightAttack event
        GameEvent fightAttackEvent = getChildEvent(fightEvent, (e) =>
        { return (e.EventType == GameEventData.Types.EventType.FIGHT_ATTACK && (e as FightAttackEvent).Attacker == fighterId); });

        if (fightAttackEvent == null)
        {
            return;
        }

        GameEvent damageEvent = getChildEvent(fightAttackEvent, (e) =>
        { return (e.EventType == GameEventData.Types.EventType.DAMAGE && (e as DamageEvent).Damager == fighterId); });

        if (damageEvent == null)
        {
            return;
        }
        //add this damage event as an effect of the fight
        historyObj.AddEffect(damageEvent);

        // add it to backlist events
        m_blackListEvents.Add(damageEvent);

        // add FightObjectRemoved to the fight event effects
        for (int a = 0; a < damageEvent.TriggeredEvents.Count; ++a)
        {
            // Of the damage's children, removal events are always taken, and further DAMAGE events
            // only when historyObj is not on the player's side.
            if ((damageEvent.TriggeredEvents[a].EventType == GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED)
                || ((damageEvent.TriggeredEvents[a].EventType == GameEventData.Types.EventType.DAMAGE) && !historyObj.IsMine))
            {
                historyObj.AddEffect(damageEvent.TriggeredEvents[a]);
                m_blackListEvents.Add(damageEvent.TriggeredEvents[a]);
            }
        }
    }

    /// <summary>
    /// Searches direct children only and returns the first match, or null if none matches.
    /// </summary>
    private GameEvent getChildEvent(GameEvent evt, Predicate<GameEvent> predicate)
    {
        for (int b = 0; b < evt.TriggeredEvents.Count; ++b)
        {
            if (predicate.Invoke(evt.TriggeredEvents[b]))
            {
                return evt.TriggeredEvents[b];
            }
        }
        return null;
    }

    /// <summary>
    /// Depth-first in pre-order: each child is tested before its own children are searched, and
    /// every match is appended to eventsList.
    /// </summary>
    private void getChildrenEvents(GameEvent evt, ref List<GameEvent> eventsList, Predicate<GameEvent> predicate)
    {
        for (int b = 0; b < evt.TriggeredEvents.Count; ++b)
        {
            if (predicate.Invoke(evt.TriggeredEvents[b]))
            {
                eventsList.Add(evt.TriggeredEvents[b]);
            }

            getChildrenEvents(evt.TriggeredEvents[b], ref eventsList, predicate);
        }
    }
}
