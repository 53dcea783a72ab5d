/*
 * Shows the chat service taken from OmgMain.Chat and passes the player's actions back to it. Start
 * caches the chat, sets up the status dropdown and conversation window, subscribes a handler to
 * each chat event, and then fills the contact list through Refresh. When no chat exists the screen
 * hides itself and subscribes nothing. Contact items, context menus and the add-friend window are
 * built on demand, and each gets delegates that call the cached chat with the user's NameUID.
 * OnDestroy removes the same handlers Start added, so the two lists must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Art.UI.NewUI.Code.Chat.ContactList;
using Assets.Art.UI.NewUI.Code.Chat.Notifications;
using Assets.Code.Chat;
using Pelnerix.Core;
using Pelnerix.OMG.UI.Chat;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The chat's screen: contact list, my status, the conversation window and the add-friend
/// window. It shows what OmgMain.Chat reports and hands the player's actions back to it;
/// invitations and challenges also go to the notification window once it is linked.
/// </summary>
public class ChatUI : MonoBehaviourUI
{
    /// <summary>
    /// How each status looks: its text comes from the language texts, its icon and colour from
    /// here.
    /// </summary>
    [Serializable]
    public class StatusInfo
    {
        /// <summary>
        /// Indexed by the status's enum value; an entry that is missing or null leaves the icon's
        /// sprite as it was.
        /// </summary>
        [SerializeField]
        private Sprite[] m_icons = new Sprite[0];

        /// <summary>
        /// Indexed by the status's enum value, like the icons, and applied to the icon's tint.
        /// </summary>
        [SerializeField]
        private Color[] m_colors = new Color[0];

        /// <summary>
        /// Any of the four targets may be null and is then skipped. userName always gets the local
        /// player's nickname, not a contact's, so pass it only for the player's own display.
        /// </summary>
        public void ApplyStatus(ChatStatus status, Text text, Image icon, Text userName = null, Image userPhoto = null)
        {
            // An index at or past an array's end leaves that part unchanged: with three colours
            // and a status whose value is 4, the icon keeps its old tint.
            int index = (int)status;
            if (text != null)
            {
                text.text = status.DisplayedText();
            }
            if (icon != null)
            {
                if (index < m_icons.Length && m_icons[index] != null)
                {
                    icon.sprite = m_icons[index];
                }
                if (index < m_colors.Length)
                {
                    icon.color = m_colors[index];
                }
            }
            if (userName != null && OmgMain.PlayerProfile != null)
            {
                userName.text = OmgMain.PlayerProfile.NickName;
            }
            if (userPhoto != null)
            {
                // A disconnected player's photo is greyed.
                userPhoto.color = status == ChatStatus.Offline ? Color.gray : Color.white;
            }
        }
    }

    /// <summary>
    /// The object that setActive toggles; when it is unassigned, the whole game object is toggled
    /// instead.
    /// </summary>
    [SerializeField]
    private GameObject m_view;

    [SerializeField]
    private StatusInfo m_statusInfo = new StatusInfo();

    [SerializeField]
    private ContactListWindow m_contactList;

    [SerializeField]
    private StatusDropdown m_statusDropdown;

    [SerializeField]
    private ChatConversationWindow m_conversation;

    [SerializeField]
    private Button m_contactListButton;

    [SerializeField]
    private Button m_addFriendButton;

    [SerializeField]
    private ChatInvitationWindow m_addFriendWindowPrefab;

    [SerializeField]
    private ChatContactContextMenuUI m_contextMenuPrefab;

    /// <summary>
    /// Stays null until SetNotificationWindow is called, so every use checks it. Items added before
    /// that call never reach the notification window.
    /// </summary>
    private NotificationUI m_notification;
    /// <summary>
    /// The add-friend window that is open now; while it is set, no second one is created. Only that
    /// window's close callback clears it.
    /// </summary>
    private ChatInvitationWindow m_addFriendWindow;
    /// <summary>
    /// Cached once in Start. It stays null when no chat existed, and OnDestroy then has nothing to
    /// unsubscribe.
    /// </summary>
    private global::Assets.Code.Chat.Chat m_chat;

    public StatusInfo Status
    {
        get { return m_statusInfo; }
    }

    private void Start()
    {
        m_chat = OmgMain.Chat;
        if (m_chat == null)
        {
            setActive(false);
            return;
        }

        // The dropdown gets SetMyStatus as its callback, so choosing a status goes straight to the
        // chat.
        m_statusDropdown.Initialize(m_statusInfo, m_chat.SetMyStatus);
        // While disconnected, both status displays show Offline instead of the chat's stored
        // status.
        m_statusDropdown.SetStatus(m_chat.IsConnected ? m_chat.MyStatus : ChatStatus.Offline, m_statusInfo);
        // Each click copies the dropdown's hide-disconnected flag into the contact list.
        m_statusDropdown.onClickHideDisconnected.AddListener(delegate { m_contactList.HideDisconnected = m_statusDropdown.HideDisconnected; });
        m_conversation.Initialize(m_chat.Messages, m_chat);
        m_conversation.SetStatus(m_chat.IsConnected ? m_chat.MyStatus : ChatStatus.Offline, m_statusInfo);
        m_contactListButton.onClick.AddListener(delegate { m_contactList.gameObject.SetActive(!m_contactList.gameObject.activeSelf); });
        m_addFriendButton.onClick.AddListener(OpenAddFriendWindow);

        // Each subscription here has a matching removal in OnDestroy. A handler added here but not
        // removed there would leave the chat calling this screen after it is destroyed.
        m_chat.OnConnectionChanged += OnConnectionChanged;
        m_chat.OnMyStatusChanged += OnMyStatusChanged;
        m_chat.OnFriendAdded += AddFriend;
        m_chat.OnFriendRemoved += m_contactList.RemoveFriend;
        m_chat.OnUserStatusChanged += OnUserStatusChanged;
        m_chat.OnUserOccupationChanged += m_contactList.ChangeContactOccupation;
        m_chat.OnMessage += OnMessage;
        m_chat.OnInvitationReceived += AddInvitation;
        m_chat.OnInvitationSent += AddInvitationSent;
        m_chat.OnInvitationRemoved += RemoveInvitation;
        m_chat.OnInvitationRefused += OnInvitationRefused;
        m_chat.OnOpponentAdded += AddOpponent;
        m_chat.OnChallengeReceivedFrom += OnChallengeReceived;
        m_chat.OnChallengeSentTo += OnChallengeSent;
        m_chat.OnChallengeCleaned += OnChallengeCleaned;
        m_chat.OnWatchingChanged += m_contactList.MarkFriendAsWatching;

        // Runs after the subscriptions, so the lists start from what the chat already holds, and
        // later changes arrive through the events.
        Refresh();
    }

    private void OnDestroy()
    {
        if (m_chat == null)
        {
            return;
        }
        m_chat.OnConnectionChanged -= OnConnectionChanged;
        m_chat.OnMyStatusChanged -= OnMyStatusChanged;
        m_chat.OnFriendAdded -= AddFriend;
        m_chat.OnFriendRemoved -= m_contactList.RemoveFriend;
        m_chat.OnUserStatusChanged -= OnUserStatusChanged;
        m_chat.OnUserOccupationChanged -= m_contactList.ChangeContactOccupation;
        m_chat.OnMessage -= OnMessage;
        m_chat.OnInvitationReceived -= AddInvitation;
        m_chat.OnInvitationSent -= AddInvitationSent;
        m_chat.OnInvitationRemoved -= RemoveInvitation;
        m_chat.OnInvitationRefused -= OnInvitationRefused;
        m_chat.OnOpponentAdded -= AddOpponent;
        m_chat.OnChallengeReceivedFrom -= OnChallengeReceived;
        m_chat.OnChallengeSentTo -= OnChallengeSent;
        m_chat.OnChallengeCleaned -= OnChallengeCleaned;
        m_chat.OnWatchingChanged -= m_contactList.MarkFriendAsWatching;
    }

    public void SetNotificationWindow(NotificationUI notification)
    {
        m_notification = notification;
    }

    public void setActive(bool activated)
    {
        if (m_view != null)
        {
            m_view.SetActive(activated);
        }
        else
        {
            gameObject.SetActive(activated);
        }
    }

    /// <summary>Rebuilds the lists from what the chat knows now.</summary>
    private void Refresh()
    {
        m_contactList.Clear();
        foreach (ChatUser friend in m_chat.Friends)
        {
            AddFriend(friend);
        }
        foreach (string name in m_chat.InvitationsReceived)
        {
            AddInvitation(m_chat.GetUser(name));
        }
        foreach (string name in m_chat.InvitationsSent)
        {
            AddInvitationSent(m_chat.GetUser(name));
        }
        // AddOpponent checks IsFriend again, so this filter only avoids calls that would be
        // skipped anyway.
        foreach (ChatUser user in m_chat.Users.Where(u => !m_chat.IsFriend(u.NameUID)))
        {
            AddOpponent(user.NameUID);
        }
    }

    /// <summary>
    /// A reconnect shows the chat's current MyStatus again; a disconnect shows Offline whatever
    /// that status is.
    /// </summary>
    private void OnConnectionChanged(bool connected)
    {
        ChatStatus status = connected ? m_chat.MyStatus : ChatStatus.Offline;
        m_statusDropdown.SetStatus(status, m_statusInfo);
        m_conversation.SetStatus(status, m_statusInfo);
    }

    private void OnMyStatusChanged(ChatStatus status)
    {
        m_statusDropdown.SetStatus(status, m_statusInfo);
        m_conversation.SetStatus(status, m_statusInfo);
    }

    private void OnUserStatusChanged(string userId, ChatStatus status)
    {
        m_contactList.ChangeContactStatus(userId, status, m_statusInfo);
        m_conversation.ChangeContactStatus(userId, status, m_statusInfo);
    }

    /// <summary>
    /// Every message goes to the conversation. Only a received message with a sender marks a
    /// contact, and only when that sender is in the friend list; the sender's mute flag goes along
    /// with the mark.
    /// </summary>
    private void OnMessage(ChatMessage message)
    {
        m_conversation.AddMessage(message);
        if (message.Type == ChatMessage.Direction.Receive && message.Sender != null)
        {
            Option<ContactItemUI> contact = m_contactList.GetFriend(message.Sender.NameUID);
            if (contact.HasValue)
            {
                contact.Value.MarkMessageReceived(message.Type, message.Sender.Mute);
            }
        }
    }

    /// <summary>
    /// Clears the friend's received-message mark before switching the conversation to that user's
    /// displayed name.
    /// </summary>
    private void OpenConversation(ChatUser user)
    {
        Option<ContactItemUI> contact = m_contactList.GetFriend(user.NameUID);
        if (contact.HasValue)
        {
            contact.Value.RemoveMarkMessageReceived(ChatMessage.Direction.Receive);
        }
        m_conversation.ChangeTargetUser(user.DisplayedName);
    }

    #region contacts

    /// <summary>
    /// Old click listeners are removed first, so a click opens only this user's conversation. The
    /// item starts with the status the chat knows for the user.
    /// </summary>
    private void AddFriend(ChatUser user)
    {
        ContactItemUI item = m_contactList.AddFriend(user);
        item.SetStatus(m_chat.GetUserStatus(user.NameUID), m_statusInfo);
        item.onClick.RemoveAllListeners();
        item.onClick.AddListener(delegate { OpenConversation(user); });
        item.onRightClick += delegate { OpenContextMenu(item); };
    }

    /// <summary>
    /// The list item and the notification both accept or reject through the chat with the user's
    /// NameUID, so either one can answer the invitation.
    /// </summary>
    private void AddInvitation(ChatUser user)
    {
        ContactInvitationItemUI item = m_contactList.AddInvitation(user);
        item.onClickAccept.AddListener(delegate { m_chat.AcceptInvitation(user.NameUID); });
        item.onClickReject.AddListener(delegate { m_chat.RejectInvitation(user.NameUID); });
        if (m_notification != null)
        {
            m_notification.AddInvitation(user, delegate { m_chat.AcceptInvitation(user.NameUID); }, delegate { m_chat.RejectInvitation(user.NameUID); });
        }
    }

    private void AddInvitationSent(ChatUser user)
    {
        ContactInvitationSentItemUI item = m_contactList.AddInvitationSent(user);
        item.onClickCancel.AddListener(delegate { m_chat.CancelInvitation(user.NameUID); });
        if (m_notification != null)
        {
            m_notification.AddInvitationSent(user, delegate { m_chat.CancelInvitation(user.NameUID); });
        }
    }

    /// <summary>
    /// Removes the invitation from both the list and, when it is linked, the notification window.
    /// </summary>
    private void RemoveInvitation(string userName)
    {
        m_contactList.RemoveInvitation(userName);
        if (m_notification != null)
        {
            m_notification.RemoveInvitation(userName);
        }
    }

    private void OnInvitationRefused(string userName)
    {
        // The alert's OK button only closes it.
        PopupInfoUI popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_INVITATIONS), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_CONTACT_ERROR_INVALIDE), GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.OK), true);
        popup.setOnOkAction(popup.Close);
    }

    /// <summary>
    /// Friends are never listed as opponents. After a click sends the invitation, the button is
    /// hidden so the same item cannot send it again.
    /// </summary>
    private void AddOpponent(string userName)
    {
        if (m_chat.IsFriend(userName))
        {
            return;
        }
        OpponentContactItemUI item = m_contactList.AddOpponent(userName);
        item.onClickAddToFriend.AddListener(delegate
        {
            m_chat.InviteFriend(userName);
            item.HideAddToFriendButton();
        });
    }

    /// <summary>
    /// Each right click creates a new menu from the prefab and does nothing when no prefab is set.
    /// Its options come from the contact's current status, occupation, mute flag and watch state.
    /// </summary>
    private void OpenContextMenu(ContactItemUI item)
    {
        if (m_contextMenuPrefab == null)
        {
            return;
        }
        ChatContactContextMenuUI menu = Instantiate(m_contextMenuPrefab);
        menu.transform.SetParent(transform, false);
        string name = item.UserUID;
        // Any status other than Offline counts as online for sending, challenging and watching.
        bool online = m_chat.GetUserStatus(name) != ChatStatus.Offline;
        ChatOccupation occupation = m_chat.GetUserOccupation(name);
        menu.SetCanSendMessage(online);
        menu.SetMutable(!item.User.Mute);
        // A null occupation disables both challenging and watching.
        menu.SetDefiable(online && occupation != null && occupation.CanBeChallenged);
        menu.SetWatchable(online && occupation != null && occupation == ChatOccupation.InGame);
        menu.SetKickable(m_chat.IsWatchingMe(name));
        menu.onSendClick.AddListener(delegate { OpenConversation(item.User); });
        menu.onMuteClick.AddListener(delegate { m_chat.SetMute(name, true); });
        menu.onUnmuteClick.AddListener(delegate { m_chat.SetMute(name, false); });
        menu.onRemoveClick.AddListener(delegate { m_chat.RemoveFriend(name); });
        menu.onDefyClick.AddListener(delegate { m_chat.RequestChallenge(name); });
        menu.onWatchClick.AddListener(delegate { m_chat.RequestWatch(name); });
        menu.onKickWatcherClick.AddListener(delegate { m_chat.RequestKickWatcher(name); });
        menu.gameObject.SetActive(true);
    }

    /// <summary>
    /// Opens at most one window at a time, and none when no prefab is set.
    /// </summary>
    private void OpenAddFriendWindow()
    {
        if (m_addFriendWindow != null || m_addFriendWindowPrefab == null)
        {
            return;
        }
        ChatInvitationWindow window = Instantiate(m_addFriendWindowPrefab);
        window.transform.SetParent(transform, false);
        // OK invites the typed name and closes the window; only the close callback clears the
        // field, and that is what allows the next window to open.
        window.onClickOK.AddListener(delegate
        {
            m_chat.InviteFriend(window.UserName);
            window.Close();
        });
        window.onClickClose.AddListener(delegate { m_addFriendWindow = null; });
        m_addFriendWindow = window;
    }

    #endregion

    #region challenges

    /// <summary>
    /// Marks the friend's item with a received challenge. The notification's buttons call the
    /// chat's own accept and reject actions.
    /// </summary>
    private void OnChallengeReceived(ChatUser user, Action accept, Action reject)
    {
        MarkChallenge(user.NameUID, ChatMessage.Direction.ChallengeReceived, true);
        if (m_notification != null)
        {
            m_notification.AddReceiveDefy(user, delegate { accept(); }, delegate { reject(); });
        }
    }

    private void OnChallengeSent(ChatUser user, Action cancel)
    {
        MarkChallenge(user.NameUID, ChatMessage.Direction.ChallengeSent, true);
        if (m_notification != null)
        {
            m_notification.AddSendDefy(user, delegate { cancel(); });
        }
    }

    /// <summary>
    /// The event does not say which direction the challenge had, so both marks and both kinds of
    /// notification are removed.
    /// </summary>
    private void OnChallengeCleaned(string userName)
    {
        MarkChallenge(userName, ChatMessage.Direction.ChallengeReceived, false);
        MarkChallenge(userName, ChatMessage.Direction.ChallengeSent, false);
        if (m_notification != null)
        {
            m_notification.RemoveChallengedBy(userName);
            m_notification.RemoveChallenged(userName);
        }
    }

    /// <summary>
    /// Only friends carry marks, so other users are skipped. A challenge mark is never shown as
    /// muted.
    /// </summary>
    private void MarkChallenge(string userName, ChatMessage.Direction type, bool mark)
    {
        Option<ContactItemUI> contact = m_contactList.GetFriend(userName);
        if (!contact.HasValue)
        {
            return;
        }
        if (mark)
        {
            contact.Value.MarkMessageReceived(type, false);
        }
        else
        {
            contact.Value.RemoveMarkMessageReceived(type);
        }
    }

    #endregion
}
