/*
 * Super-user window that lists configured key-to-card pairs and, during the player's own turn,
 * plays a card on the board when its key is held as the left mouse button goes down. Update checks
 * the turn and the click and picks the shortcuts whose keys are held. ExecuteCard loads each
 * card's data and reads the board target under the mouse, and Play sends a cheating play command
 * to the game service, but only when that target is playable.
 */
#pragma warning disable 219, 169, 168

using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Pelnerix.OMG.Network;
using Assets.Code.Game.Main;
using UnityEngine;

/// <summary>
/// Enables to define shortcut keys to drop a card in the field.
/// When a card is configured to be played, triggering its corresponding shortcut will trigger the CheatingPlayCard command in the game server.
/// </summary>
public class CheatKeys : SuperUserWindow
{
    [Serializable]
    public class Shortcut
    {
        [SerializeField] private KeyCode m_key;
        [SerializeField] private TradingCardAsset m_card;

        public KeyCode Key
        {
            get { return m_key; }
        }

        public TradingCardAsset Card
        {
            get { return m_card; }
        }
    }

    [SerializeField] private List<Shortcut> m_shortcuts = new List<Shortcut>();
    [SerializeField] private Vector2 position = new Vector2(10, 50);
    /// <summary>
    /// Starts true, but Awake sets Activated to false, which also deactivates the game object.
    /// </summary>
    private bool m_activated = true;

    public override bool Activated
    {
        get { return m_activated; }
        set
        {
            m_activated = value;
            gameObject.SetActive(m_activated);
        }
    }

    private void Awake()
    {
        Activated = false;
    }

    private void OnGUI()
    {
        float y = position.y;

        // Box height is one 16-pixel row per shortcut plus two for the title; with 3 shortcuts it
        // is 80.
        GUI.Box(new Rect(position.x, y, 300, (m_shortcuts.Count + 2) * 16), string.Empty, "box");
        GUI.Label(new Rect(position.x + 5, y, 300, 20), "Cheating keys: (usage=> key pressed + left mouse clic)");
        y += 10;

        foreach (Shortcut shortcut in m_shortcuts)
        {
            y += 16;
            GUI.Label(new Rect(position.x + 10, y, 300, 20), shortcut.Key + " => " + shortcut.Card.name);
        }
    }

    private void Update()
    {
        if (OmgMain.FightInfo == null || !OmgMain.FightInfo.IsMyTurn)
            return;

        if (!Input.GetMouseButtonDown(0))
            return;

        // Every shortcut whose key is down fires, so holding two keys sends two cards to the same
        // target.
        foreach (Shortcut shortcut in m_shortcuts.Where(s => Input.GetKey(s.Key)))
        {
            ExecuteCard(shortcut);
        }
    }

    private void ExecuteCard(Shortcut shortcut)
    {
        shortcut.Card.LoadData();

        CardTargetLocation cardTarget = OmgMain.Playground.Board.CurrentMouseTarget;
        if (cardTarget != null && cardTarget.IsPlayable)
        {
            // The IsPlayable check comes before the cast, so only playable targets reach Play.
            Play(shortcut.Card, (CardTargetLocationPlayable) cardTarget);
        }
    }

    private static void Play(TradingCardAsset card, CardTargetLocationPlayable location)
    {
        IOmgConnection connection = OmgMain.Connection;
        // Without a connection the command is dropped silently.
        if (connection == null)
            return;

        CheatingPlayCardCmd cmd = CheatingPlayCardCmd.CreateBuilder()
            .SetTradingCardId(card.Id.Value)
            .SetLocation(location.ToProto())
            .Build();
        connection.Send(cmd, OmgServerConnection.GAME_SERVICE_ID);
    }
}
