/*
 * Makes a god a card target for a side set in the inspector. UI pointer enter and exit events are
 * reported to the board. A mouse click released over the collider raises OnClick.
 */
using System;

using Pelnerix.Framework.Helpers.Extensions;

using Assets.Code.Game.Main;

using UnityEngine;
using UnityEngine.EventSystems;

public class GodViewMobile : MonoBehaviour, WithCardTargetLocation, IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField]
    private FightSide m_fightSide;

    public event Action OnClick;

    public CardTargetLocation GetCardTargetLocation()
    {
        return new CardTargetGod (m_fightSide);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        OmgMain.Playground.Board.NotifyMouseEnter(this);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        OmgMain.Playground.Board.NotifyMouseExit(this);
    }

    protected void OnMouseUpAsButton()
    {
        OnClick.SafeInvoke();
    }
}
