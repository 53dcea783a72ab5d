// Plain stand-in for the game's server, written for this project (not the real server): the game
// events of a match (GameEventData), each with the fields its typed event in part 002 requires.
// Fighters are fight objects whose id is their player index; card locations are given from the
// concerned fighter's side (Own*: that fighter's).
using Pelnerix.OMG.Games;
using com.pelnerix.omg.data;
using EventType = Pelnerix.OMG.Games.Events.GameEventData.Types.EventType;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

namespace Pelnerix.ServerStandIn
{
    public static class MatchEvents
    {
        private static GameEventData.Builder Event(EventType type)
        {
            return GameEventData.CreateBuilder().SetEventType(type);
        }

        public static Common.ValueModification Modif(int before, int after)
        {
            return Common.ValueModification.CreateBuilder().SetValueBefore(before).SetModification(after - before).SetValueAfter(after).Build();
        }

        public static Common.CellCoord Cell(int x, int y)
        {
            return Common.CellCoord.CreateBuilder().SetX(x).SetY(y).Build();
        }

        public static GameEventData.Builder TurnStarted(int rootId, int fighter, int turnDurationMs)
        {
            return Event(EventType.TURN_STARTED).SetInt1(rootId).SetInt2(fighter).SetInt3(turnDurationMs);
        }

        public static GameEventData.Builder TurnEnded(int rootId, int fighter)
        {
            return Event(EventType.TURN_ENDED).SetInt1(rootId).SetInt2(fighter);
        }

        public static GameEventData.Builder MovementPhaseStarted(int rootId, int fighter)
        {
            return Event(EventType.MOVEMENT_PHASE_STARTED).SetInt1(rootId).SetInt2(fighter);
        }

        public static GameEventData.Builder MovementPhaseEnded(int fighter)
        {
            return Event(EventType.MOVEMENT_PHASE_ENDED).SetInt1(fighter);
        }

        public static GameEventData.Builder ActionPointsForTurn(int fighter, int before, int after)
        {
            return Event(EventType.ACTION_POINTS_GAINED_FOR_TURN).SetInt1(fighter).SetValueModification1(Modif(before, after));
        }

        public static GameEventData.Builder ActionPointsGained(int fighter, int before, int after)
        {
            return Event(EventType.ACTION_POINTS_GAINED).SetInt1(fighter).SetValueModification1(Modif(before, after));
        }

        public static GameEventData.Builder ActionPointsUsed(int fighter, int before, int after)
        {
            return Event(EventType.ACTION_POINTS_USED).SetInt1(fighter).SetValueModification1(Modif(before, after));
        }

        public static GameEventData.Builder APReserveModified(int fighter, int before, int after)
        {
            return Event(EventType.A_P_RESERVE_MODIFIED).SetInt1(fighter).SetValueModification1(Modif(before, after));
        }

        public static GameEventData.Builder APReserveUsed(int rootId, int fighter)
        {
            return Event(EventType.A_P_RESERVE_USED).SetInt1(rootId).SetInt2(fighter).SetInt3(fighter);
        }

        /// <param name="tradingCardId">0 when the card is hidden from the event's receiver</param>
        public static GameEventData.Builder CardMoved(int fighter, int card, uint tradingCardId, CardLocation from, CardLocation to)
        {
            return Event(EventType.CARD_MOVED).SetInt1(fighter).SetInt2(card).SetInt3((int)from).SetInt4((int)to).SetInt5(0).SetUint1(tradingCardId);
        }

        public static GameEventData.Builder NoMoreCardToDraw(int fighter)
        {
            return Event(EventType.NO_MORE_CARD_TO_DRAW).SetInt1(fighter);
        }

        public static GameEventData.Builder CardToBePlayed(int rootId, int fighter, int card, uint tradingCardId, Common.Location location)
        {
            return Event(EventType.CARD_TO_BE_PLAYED).SetInt1(rootId).SetInt2(fighter).SetInt3(card).SetUint1(tradingCardId).SetLocation1(location)
                .SetRelatedCardInstance(card).SetRelatedTradingCardId((int)tradingCardId);
        }

        public static GameEventData.Builder CardPlayed(int fighter, int card)
        {
            return Event(EventType.CARD_PLAYED).SetInt1(fighter).SetInt2(card);
        }

        public static GameEventData.Builder NewSummon(int fightObject, int owner, int card, uint tradingCardId, int x, int y, bool summoningSickness)
        {
            return Event(EventType.NEW_SUMMON).SetInt1(fightObject).SetInt2(owner).SetInt3(card).SetCellCoord1(Cell(x, y))
                .SetUint1(tradingCardId).SetBool1(summoningSickness).SetBool2(false);
        }

        public static GameEventData.Builder Damage(int target, int damager, int lifeBefore, int lifeAfter)
        {
            return Event(EventType.DAMAGE).SetInt1(target).SetInt2(damager).SetValueModification1(Modif(lifeBefore, lifeAfter))
                .SetValueModification2(Modif(0, 0)).SetBool1(false);
        }

        public static GameEventData.Builder FightObjectRemoved(int fightObject, bool killed)
        {
            return Event(EventType.FIGHT_OBJECT_REMOVED).SetInt1(fightObject).SetBool1(killed);
        }

        public static GameEventData.Builder FightObjectMoved(int fightObject, int fromX, int toX, int y)
        {
            return Event(EventType.FIGHT_OBJECT_MOVED).SetInt1(fightObject).SetCellCoord1(Cell(fromX, y)).SetCellCoord2(Cell(toX, y))
                .SetMovementType1(Common.MovementType.WALK);
        }

        /// <summary>A fight of one attacker on one defender, the attacks one after the other.</summary>
        public static GameEventData.Builder FightStarted(int attacker, int defender)
        {
            return Event(EventType.FIGHT_STARTED).SetInt1(attacker).SetInt2(defender).SetBool1(false);
        }

        public static GameEventData.Builder FightAttack(int attacker, int defender)
        {
            return Event(EventType.FIGHT_ATTACK).SetInt1(attacker).SetInt2(defender);
        }

        public static GameEventData.Builder LastDofusDestroyed()
        {
            return Event(EventType.LAST_DOFUS_DESTROYED);
        }
    }
}
