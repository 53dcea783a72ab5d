/*
 * Adds the local player's end-of-turn button, bonus PA button and its effect, turn timer and hand
 * view to PlayerHUD.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LocalPlayerHUD : PlayerHUD
{
	public EndOfTurnButtonUI EndOfTurnButton;
	public Button BonusPaButton;
	public ParticleSystem FxBonusPaAppearance;
	public TurnTimer Turntimer;
	public HandView PlayerHandView;
}
