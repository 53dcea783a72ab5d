/*
 * Fills the ladder from leaderboard entries with one LadderPlayer row per entry. It grows the row
 * pool by cloning the first row and hides any rows left over.
 */
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;
using System.Collections.Generic;
using UnityEngine;

public class Ladder : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_content;

    [SerializeField]
    private List<LadderPlayer> m_ladderPlayers;

    public virtual void setInfos(IList<LeaderboardEntryData> entries)
    {
        var count = entries.Count;
        var used = 0;
        for (int i = 0; i < count; i++)
        {
            if (i >= m_ladderPlayers.Count)
            {
                // Needs at least one serialized row to clone; the clone is parented under
                // m_content without keeping its world position.
                LadderPlayer created = Instantiate(m_ladderPlayers[0]);
                created.transform.SetParent(m_content, false);
                m_ladderPlayers.Add(created);
            }
            m_ladderPlayers[i].setInfos(entries[i]);
            ++used;
        }

        // With 3 entries and 5 rows, rows 3 and 4 are hidden.
        for (int i = used; i < m_ladderPlayers.Count; i++)
        {
            m_ladderPlayers[i].gameObject.SetActive(false);
        }
    }
}
