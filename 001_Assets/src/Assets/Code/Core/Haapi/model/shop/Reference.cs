/*
 * Article reference types. A Reference gives its type, quantity and free flag, and may carry a
 * game action. That action nests through ReferenceGameAction, GameActionData and
 * GameActionDefinition down to a list of GameActionAction entries.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{  
    public class Reference
    {
        public string description;
        public string name;
        public bool free;
        public int quantity;
        public ReferenceTypeEnum type;
        public ReferenceGameAction reference_gameaction;
    }


    /// <summary>
    /// ReferenceKard keeps its id as a string, unlike the int id of Kard.
    /// </summary>
    public class ReferenceKard
    {
          public string id;
          public string type;
          public string name;
          public string description;
          public string image;
          public List<Kard> kards;
    }

    public class Kard
    {
        public int id;
        public string type;
        public string name;
        public string description;
        /// <summary>
        /// Recursive: each nested Kard may hold its own kard_multiple list.
        /// </summary>
        public List<Kard> kard_multiple;
    }

    public class ReferenceKrosmaster
    {
        public string pedestal;
        public int id;
    }

    public class Krosmaster
    {
        public int id;
        public string name;
        public string pedestal_name;
        public int pedestal_id;

    }

    public class ReferenceGameAction
    {
        public GameActionData data;
    }

    public class GameActionData
    {
        public GameActionDefinition definition;
    }
    
    public class GameActionDefinition
    {
        public long id;
        public List<GameActionAction> actions;
    }

    /// <summary>
    /// Each action pairs a GameActionType with game and god ids, a quantity and a booster guid.
    /// </summary>
    public class GameActionAction
    {
        public GameActionType type;
        public int game_id;
        public int quantity;
        public string booster_guid;
        public int god_id;
    }
}
