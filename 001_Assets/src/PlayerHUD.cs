/*
 * Holds the scene references for one player's HUD, together with a settable emote instance.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PlayerHUD : MonoBehaviour
{
    public FrontGameUI.PlayerInfo PlayerInfos;

    public Image GodVisual;

    public Transform EmoteTransform;

    public Emote EmoteInstance { get; set; }

    public GodViewMobile GodViewMobile;
}
