/*
 * Shows a player's rank as text built from both rank and ranking, with the sprite chosen from rank
 * alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rank : MonoBehaviour
{
    [SerializeField]
    private Text m_rankText = null;
    [SerializeField]
    private Image m_rankImage = null; // Star image

    [SerializeField]
    [Header("Resources")]
    private RankPictos m_rankPictos = null;

    public void setRank(int rank, long ranking)
    {
        m_rankText.text = RankPictos.getRank(rank, ranking);
        m_rankImage.sprite = m_rankPictos.getSprite(rank);
    }
}
