/*
 * Owns the vertical list of notifications under m_content. Typed Add methods clone a prefab, copy
 * in the fade timings, parent the clone under the content, and wire the owner's callbacks to the
 * panel's buttons. Remove methods destroy chat notifications whose sender NameUID matches.
 * Pressing Return clicks the most recently added notification.
 */
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.OmgPublicProtocol;
using Assets.Code.Chat;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;
using UnityEngine.Events;

namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    #pragma warning disable 1591

    public class NotificationUI : MonoBehaviourUI
    {
        /// <summary>
        /// Each new notification receives these durations in AddNotification; changing them does
        /// not affect notifications already shown.
        /// </summary>
        [SerializeField]
        [Header("Settings")]
        private float m_fadingDuration = 0.2f;
        [SerializeField]
        private float m_fadingScrollDuration = 0.1f;

        [SerializeField]
        private GameObject m_view;

        [Header("Templates")] 
        [SerializeField]
        private ServerNotification m_serverNotificationPrefab;
        [SerializeField]
        private GameActionNotification m_gameActionNotificationPrefab;
        [SerializeField]
        private ChatMessageNotification m_messagePrefab;
        [SerializeField]
        private ChatInvitationNotification m_invitPrefab;
        [SerializeField]
        private ChatInvitationSentNotification m_invitSentPrefab;
        [SerializeField]
        private ChatReceivedDefyNotification m_defyPrefab;
        [SerializeField]
        private ChatSentDefyNotification m_sentDefyPrefab;
        [SerializeField]
        private RectTransform m_content;

        private void Awake()
        {
            // The list is emptied on Awake, so it starts with no notifications.
            Clear();
        }

        public void ActivateView(bool activate)
        {
            m_view.SetActive(activate);
        }

        public void RemoveChallengedBy(string userName)
        {
            // Every received challenge whose sender NameUID matches is destroyed, including
            // duplicates. A name with no match does nothing.
            m_content.AllChildren<ChatReceivedDefyNotification>().Where(n => n.FromUser.NameUID == userName).ForEach(n => Destroy(n.gameObject));
        }

        public void RemoveChallenged(string userName)
        {
            m_content.AllChildren<ChatSentDefyNotification>().Where(n => n.FromUser.NameUID == userName).ForEach(n => Destroy(n.gameObject));
        }

        public void EnableChallenges(bool enable)
        {
            // This affects only challenges currently in the list; ones added later start with
            // their prefab's state.
            m_content.AllChildren<ChatReceivedDefyNotification>().ForEach(n => n.EnableAccept(enable));
        }

        public void AddGameAction(long externalId, string externalType,
            UnityAction<GameActionNotification> onClick = null)
        {
            GameActionNotification notification = AddNotification(m_gameActionNotificationPrefab, onClick);
            notification.SetGameAction(externalId, externalType);
        }

        public void AddPendingOrderConsumed(long orderId, Article article,
            UnityAction<GameActionNotification> onClick = null)
        {
            GameActionNotification notification = AddNotification(m_gameActionNotificationPrefab, onClick);
            notification.SetOrder(orderId, article);
        }

        public void AddInvitation(ChatUser from, UnityAction onAccept, UnityAction onReject,
            UnityAction<ChatInvitationNotification> onClick = null)
        {
            ChatInvitationNotification notification = AddNotification(m_invitPrefab, from, onClick);
            // Closing counts as rejecting: the close button and the reject button both call
            // onReject. Both buttons also close the panel through the notification's own
            // listeners.
            notification.onClickClose.AddListener(onReject);
            notification.onClickAccept.AddListener(onAccept);
            notification.onClickReject.AddListener(onReject);
        }

        public void RemoveInvitation(string userName)
        {
            m_content.AllChildren<ChatInvitationNotification>().Where(n => n.FromUser.NameUID == userName).ForEach(n => Destroy(n.gameObject));
        }

        public void AddInvitationSent(ChatUser to, UnityAction onCancel,
            UnityAction<ChatInvitationNotification> onClick = null)
        {
        }

        public void AddReceiveDefy(ChatUser from, UnityAction onAccept, UnityAction onReject,
            UnityAction<ChatReceivedDefyNotification> onClick = null)
        {
            ChatReceivedDefyNotification notification = AddNotification(m_defyPrefab, from, onClick);
            notification.onClickClose.AddListener(onReject);
            notification.onClickAccept.AddListener(onAccept);
            notification.onClickReject.AddListener(onReject);
        }

        public void AddSendDefy(ChatUser to, UnityAction onCancel,
            UnityAction<ChatSentDefyNotification> onClick = null)
        {
            ChatSentDefyNotification notification = AddNotification(m_sentDefyPrefab, to, onClick);
            // Closing and cancelling both call onCancel.
            notification.onClickClose.AddListener(onCancel);
            notification.onClickCancel.AddListener(onCancel);
        }

        public void AddServerMessage(string text, ServiceMessage.Types.MessageType messageType)
        {
            // The cast gives the null a type, so the overload that takes only a click handler is
            // chosen.
            ServerNotification notification = AddNotification(m_serverNotificationPrefab, (UnityAction<ServerNotification>)null);
            notification.SetText(text, messageType);
        }

        private T AddNotification<T>(T prefab, UnityAction<T> onClick = null) where T : AbstractNotification
        {
            // The clone is activated below, so an inactive prefab template still produces a
            // visible notification.
            T notif = Instantiate(prefab);
            notif.FadingDuration = m_fadingDuration;
            notif.FadingScrollDuration = m_fadingScrollDuration;
            if (onClick != null)
            {
                // The lambda captures notif, so each handler receives the exact notification that
                // was clicked.
                notif.onClick.AddListener(() => onClick(notif));
            }
            notif.gameObject.SetActive(true);
            // SetParent appends the clone as the last child. The local position and scale are then
            // reset, because keeping the world position can leave it offset or scaled.
            notif.transform.SetParent(m_content);
            notif.transform.localPosition = Vector3.zero;
            notif.transform.localScale = Vector3.one;

            return notif;
        }

        private T AddNotification<T>(T prefab, ChatUser from, UnityAction<T> onClick = null) where T : AbstractChatNotification
        {
            // The sender is applied after the clone is set up and parented, so overrides of
            // SetFromUser can use the fully built notification.
            T notif = AddNotification(prefab, onClick);
            notif.SetFromUser(from);
            return notif;
        }

        public void Clear()
        {
            m_content.DestroyAllChildren();
        }

        private void Update()
        {
            // Return triggers the click handler of the last child, which is the newest
            // notification because new ones are appended at the end.
            if (Input.GetKeyDown(KeyCode.Return) && m_content.childCount > 0)
            {
                Transform child = m_content.GetChild(m_content.childCount - 1);
                if (child == null)
                {
                    return;
                }
                AbstractNotification notif = child.GetComponent<AbstractNotification>();
                // A child with no AbstractNotification is skipped.
                if (notif == null)
                {
                    return;
                }
                notif.onClick.Invoke();
            }
        }
    }
}
