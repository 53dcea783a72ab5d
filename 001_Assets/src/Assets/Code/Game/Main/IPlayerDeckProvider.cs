using System.Collections.Generic;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
    /// <summary>
    /// The decks a player may pick from: the player's own decks per god, and whether each god's
    /// preset deck is unlocked.
    /// </summary>
    public interface IPlayerDeckProvider
    {
        IEnumerable<Deck> GetCustomDecksFor(God god);

        bool IsPrecoDeckUnlocked(God god);
    }
}
