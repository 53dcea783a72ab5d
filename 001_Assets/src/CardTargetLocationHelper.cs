/*
 * Turns a FightSide flag value into one CardTargetGod per side that is set, allied first, and
 * yields nothing when neither is set.
 */
using System.Collections.Generic;
using Assets.Code.Game.Main;

public static class CardTargetLocationHelper
{
  public static IEnumerable<CardTargetLocationPlayable> ToLocation(this FightSide fightSide)
  {
    if ((fightSide & FightSide.Allied) != 0)
    {
      yield return new CardTargetGod(FightSide.Allied);
    }
    if ((fightSide & FightSide.Opponent) != 0)
    {
      yield return new CardTargetGod(FightSide.Opponent);
    }
  }
}
