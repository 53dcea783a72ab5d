/*
 * Keeps a player's custom decks and two lists of gods, one for unlocked preset decks and one for
 * playable gods, and answers lookups against them. The setters replace whole lists. AddCustomDeck
 * inserts or overwrites one deck by id and records it as the last received. GetDeck falls back to
 * the presets held in OmgMain.DeckConfiguration.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main 
{
    public class PlayerDeckProvider : IPlayerDeckProvider
    { 
        DeckPresetId m_lastReceived;
        List<Deck> m_customDecks = new List<Deck>();
        List<God> m_unlockedGods = new List<God>();
        List<God> m_godsPlayable = new List<God>();

        /// <summary>
        /// The Where is deferred but reads the list object current at this call, so an enumerable
        /// already returned does not see a later SetCustomDecks.
        /// </summary>
        public IEnumerable<Deck> GetCustomDecksFor(God god)
        {
            return m_customDecks.Where(d => d.God == god);
        }

        public DeckPresetId LastDeckRecieved()
        {
            return m_lastReceived;
        }

        public bool IsPlayable(God god)
        {
            return m_godsPlayable.Contains(god);
        }

        public bool IsPrecoDeckUnlocked(God god)
        {
            return m_unlockedGods.Contains(god);
        }

        /// <summary>
        /// Lookup order is custom deck by id, then a preset by id; an unknown id returns null.
        /// </summary>
        public Deck GetDeck(DeckIdentifier deckId)
        {
            // Both searches compare the Value of the ids; the preset search dereferences
            // OmgMain.DeckConfiguration, so that must be set whenever no custom deck matches.
            var deckGuid = deckId.DeckId.Value;
            var res = m_customDecks.FirstOrDefault(d => d.Id.Value.Equals(deckGuid));
            if (res != null)
            {
                return res;
            }

            var preco = OmgMain.DeckConfiguration.DeckPresets.FirstOrDefault(d => d.Id.Value.Equals(deckGuid));
            if (preco != null)
            {
                return preco;
            }

            return null;
        }

        /// <summary>
        /// The lists are stored as given, not copied, so the caller's later edits change what the
        /// Contains checks in this class return.
        /// </summary>
        public void SetGodsState(List<God> unlocked, List<God> playableGods)
        {
            m_unlockedGods = unlocked;
            m_godsPlayable = playableGods;
        }

        public bool GodDeckUnlocked(God god)
        {
            return m_unlockedGods.Contains(god);
        }

        public bool GodPlayable(God god)
        {
            return m_godsPlayable.Contains(god);
        }

        public void SetCustomDecks(List<Deck> newCustoms)
        {
            m_customDecks = newCustoms;
        }

        public void AddCustomDeck(Deck deck)
        {
            // An index of -1 means no deck has an equal Id, so the deck is appended; otherwise it
            // replaces the old entry in place and keeps its position.
            var index = m_customDecks.FirstIndexOf(d => d.Id.Equals(deck.Id));
            if (index == -1)
            {
                m_customDecks.Add(deck);
            }
            else
            {
                m_customDecks[index] = deck;
            }
            m_lastReceived = deck.Id;
        }

        public void RemoveCustomDeck(DeckPresetId deckId)
        {
           m_customDecks.RemoveFirst(d => d.Id.Value.Equals(deckId.Value));
        }
    }
} 
