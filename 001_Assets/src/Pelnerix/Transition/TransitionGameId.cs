/*
 * Wraps a game id given as an int or any other object and renders it as a JSON "game_id" member:
 * an int stays bare and anything else is quoted, so 42 gives "game_id":42 and "abc" gives
 * "game_id":"abc".
 */
namespace Pelnerix.Transition
{
    public class TransitionGameId
    {
        private readonly object m_gameId;

        public TransitionGameId(object gameId)
        {
            m_gameId = gameId;
        }

        public string SerializedString
        {
            get
            {
                if (m_gameId is int)
                    return "\"game_id\":" + m_gameId;
                return string.Format("\"game_id\":\"{0}\"", m_gameId);
            }
        }

        public bool UseStringAppId
        {
            get
            {
                return m_gameId is string;
            }
        }
    }
}
