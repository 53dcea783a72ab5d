using UnityEngine;

/// <summary>
/// Backgrounds of the mini cards of the deck builder's deck list: infinite cards, neutral cards,
/// and the one used while a god's own background is not loaded.
/// </summary>
[CreateAssetMenu(fileName = "DeckBuildingMiniCardResources", menuName = "Pelnerix/OMG/Deck Building Mini Card Resources")]
public class DeckBuildingMiniCardResources : ScriptableObject
{
	[SerializeField] private Sprite m_infiniteBackground;
	[SerializeField] private Sprite m_neutralBackground;
	[SerializeField] private Sprite m_defaultGodBackground;

	public Sprite InfiniteBackground => m_infiniteBackground;

	public Sprite NeutralBackground => m_neutralBackground;

	public Sprite DefaultGodBackground => m_defaultGodBackground;
}
