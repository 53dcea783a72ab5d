/*
 * Builds and maintains the contact list panel under m_contactPanel, all from templates. It holds
 * an auto-hiding opponents group capped at m_opponentContactMaxSize, an auto-hiding invitations
 * group, and contact groups created on demand per ChatUser.Group. Friends are also indexed by
 * NameUID in m_contacts, so status, occupation and watching updates can find them. Adding a friend
 * or an invitation first drops that user from the opponents group. A search field filters every
 * entry by object name, HideDisconnected hides offline friends, and RemoveAllContacts destroys
 * every group and recreates the defaults.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using Pelnerix.Core;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    internal class ContactListWindow : MonoBehaviour
    {
        public bool HideDisconnected
        {
            set
            {
                // Only offline friends are touched; other groups and online friends keep their
                // current visibility. The scroll view then jumps back to the top.
                bool hideDisconnected = value;
                this.m_contacts.Values.ForEach(delegate(ContactItemUI contact)
                {
                    if (contact.Offline)
                    {
                        contact.gameObject.SetActive(!hideDisconnected);
                    }
                });
                this.m_scrollRect.verticalNormalizedPosition = 1f;
            }
        }

        private void Awake()
        {
            this.m_clearSearchButton.onClick.AddListener(new UnityAction(this.ClearSearch));
            this.m_clearSearchButton.gameObject.SetActive(false);
            this.m_searchInput.onValueChanged.AddListener(delegate(string text)
            {
                // The clear button shows only while there is search text.
                this.m_clearSearchButton.gameObject.SetActive(text.Length > 0);
            });
            this.m_searchInput.onValueChanged.AddListener(new UnityAction<string>(this.FilterUsers));
            // The groups must exist before ClearSearch, because setting the text can fire
            // onValueChanged, and FilterUsers reads the groups.
            this.CreateDefaultGroups();
            this.ClearSearch();
        }

        private void CreateDefaultGroups()
        {
            ChatContactGroupUI.TitleFunc titleOpponents = (IEnumerable<ChatUser> users) => GameSingleton.GetText(i18nTextKey.UI_CHAT_OPPONENTS, new object[0]);
            // Creation order sets display order under m_contactPanel: opponents, invitations, then
            // the default contacts group.
            this.m_opponentsGroup = this.InsertGroup(titleOpponents, string.Empty, true);
            // Set after Initialize; the cap applies to later Add calls.
            this.m_opponentsGroup.Limit = this.m_opponentContactMaxSize;

            ChatContactGroupUI.TitleFunc titleInvitations = (IEnumerable<ChatUser> users) => GameSingleton.GetText(i18nTextKey.UI_CHAT_INVITATIONS, new object[0]) + " (" + users.Count<ChatUser>() + ")";
            this.m_invitationsGroup = this.InsertGroup(titleInvitations, string.Empty, true);


            // Its key is empty, so GetContactGroup returns it for users whose Group is an empty
            // string.
            this.InsertContactGroup(GameSingleton.GetText(i18nTextKey.UI_CHAT_CONTACTS, new object[0]), string.Empty);
        }

        private ChatContactGroupUI InsertContactGroup(string title, string groupKey = "")
        {
            ChatContactGroupUI.TitleFunc titleFunc = delegate (IEnumerable<ChatUser> users)
            {
                ChatUser[] g = users.ToArray<ChatUser>();
                // The title shows online/total. For example, "title (2/5)" when ConnectedCount
                // reports 2 of 5 names; with no chat instance the online count is 0.
                int connectedInGroup = global::OmgMain.Chat == null ? 0 : global::OmgMain.Chat.ConnectedCount((from u in g
                                                                                                                select u.NameUID).ToArray<string>());
                return title + " (" + connectedInGroup + "/" + g.Length + ")";
            };
            ChatContactGroupUI group = this.InsertGroup(titleFunc, groupKey, false);
            // Only groups made here are registered, so GetContactGroup never returns the opponents
            // or invitations group.
            this.m_contactsGroup.Add(group);
            return group;
        }

        private ChatContactGroupUI InsertGroup(ChatContactGroupUI.TitleFunc title, string groupKey = "", bool autoHide = false)
        {
            ChatContactGroupUI item = UnityEngine.Object.Instantiate<ChatContactGroupUI>(this.m_groupTemplate);
            item.transform.SetParent(this.m_contactPanel, Vector3.zero, Vector3.one);
            item.Initialize(title, groupKey, autoHide);
            return item;
        }

        /// <summary>
        /// Empty Option when no friend has that NameUID.
        /// </summary>
        public Option<ContactItemUI> GetFriend(string userName)
        {
            return this.m_contacts.GetIfExists(userName, null);
        }

        public ContactItemUI AddFriend(ChatUser user)
        {
            // An opponent entry for this user is replaced by the friend entry.
            OpponentContactItemUI opponentItem = this.m_opponentsGroup.Get(user.NameUID) as OpponentContactItemUI;
            if (opponentItem != null)
            {
                this.m_opponentsGroup.Remove(user.NameUID, false);
            }
            Option<ContactItemUI> existingUser = this.GetFriend(user.NameUID);
            // An existing friend is returned as is, even if user.Group now differs.
            if (existingUser.HasValue)
            {
                return existingUser.Value;
            }
            ChatContactGroupUI group = this.GetContactGroup(user.Group);
            if (group == null)
            {
                // A new group uses the Group string as both its title and its key.
                group = this.InsertContactGroup(user.Group, user.Group);
            }
            ContactItemUI contactUI = this.AddItem<ContactItemUI>(user, this.m_contactTemplate, group);
            this.m_contacts.Add(user.NameUID, contactUI);
            return contactUI;
        }

        public ContactInvitationItemUI AddInvitation(ChatUser user)
        {
            OpponentContactItemUI opponentItem = this.m_opponentsGroup.Get(user.NameUID) as OpponentContactItemUI;
            if (opponentItem != null)
            {
                this.m_opponentsGroup.Remove(user.NameUID, false);
            }
            // Both received and sent invitations share this group and key, so the new entry
            // replaces either kind.
            if (this.m_invitationsGroup.Contains(user.NameUID))
            {
                Debug.LogWarning("Already an invitation for " + user.NameUID);
                this.m_invitationsGroup.Remove(user.NameUID, false);
            }
            return this.AddItem<ContactInvitationItemUI>(user, this.m_contactInvitationTemplate, this.m_invitationsGroup);
        }

        public ContactInvitationSentItemUI AddInvitationSent(ChatUser user)
        {
            OpponentContactItemUI opponentItem = this.m_opponentsGroup.Get(user.NameUID) as OpponentContactItemUI;
            if (opponentItem != null)
            {
                this.m_opponentsGroup.Remove(user.NameUID, false);
            }
            if (this.m_invitationsGroup.Contains(user.NameUID))
            {
                Debug.LogWarning("Already an invitation for " + user.NameUID);
                this.m_invitationsGroup.Remove(user.NameUID, false);
            }
            return this.AddItem<ContactInvitationSentItemUI>(user, this.m_contactInvitationSentTemplate, this.m_invitationsGroup);
        }

        public void RemoveInvitation(string userName)
        {
            // Removes either kind of invitation entry for the name.
            this.m_invitationsGroup.Remove(userName, false);
        }


        public OpponentContactItemUI AddOpponent(string userName)
        {
            // Removing first avoids a duplicate key. SetAsFirstSibling runs after Add's sort, so
            // the newest opponent stays on top until the group re-sorts.
            this.m_opponentsGroup.Remove(userName, false);
            // Opponents are not recorded in m_contacts, so friend updates never reach them.
            OpponentContactItemUI item = this.AddItem<OpponentContactItemUI>(new ChatUser(userName, string.Empty), this.m_opponentContactTemplate, this.m_opponentsGroup);
            item.transform.SetAsFirstSibling();
            return item;
        }

        public void RemoveFriend(string userName)
        {
            ContactItemUI friend = this.m_contacts.GetIfExists(userName, null);
            this.m_contacts.Remove(userName);
            if (friend != null)
            {
                ChatContactGroupUI group = this.GetContactGroup(friend.User.Group);
                group.Remove(friend.UserUID, false);
            }
        }

        public void ChangeContactStatus(string userId, ChatStatus status, ChatUI.StatusInfo statusInfo)
        {
            ContactItemUI itemUi = this.m_contacts.GetIfExists(userId, null);
            if (itemUi == null)
            {
                return;
            }
            itemUi.SetStatus(status, statusInfo);
            ChatContactGroupUI groupUi = this.GetContactGroup(itemUi.User.Group);
            // Re-sorts the group so the contact moves between its online and offline positions.
            if (groupUi != null)
            {
            groupUi.OnItemsChanged(true);
            }
        }

        public void ChangeContactOccupation(string userId, ChatOccupation occupation)
        {
            ContactItemUI itemUi = this.m_contacts.GetIfExists(userId, null);
            if (itemUi == null)
            {
                return;
            }
            itemUi.SetOccupation(occupation);
        }

        private ChatContactGroupUI GetContactGroup(string groupKey)
        {
            // First group with exactly this key; null when none matches.
            return this.m_contactsGroup.FirstOrDefault((ChatContactGroupUI g) => g.GroupKey == groupKey);
        }

        private T AddItem<T>(ChatUser user, T itemPrefab, ChatContactGroupUI parentGroup) where T : AbstractContactItemUI
        {
            T item = UnityEngine.Object.Instantiate<T>(itemPrefab);
            item.Initialize(user);
            // Makes the instance active regardless of the template's state before it joins the
            // group.
            item.gameObject.SetActive(true);
            parentGroup.Add(user.NameUID, item);
            return item;
        }

        public void RemoveAllContacts()
        {
            // Destroying every child of m_contactPanel also removes the opponents and invitations
            // groups, so CreateDefaultGroups rebuilds all three defaults.
            this.m_contactsGroup.Clear();
            this.m_contacts.Clear();
            this.m_contactPanel.DestroyAllChildren();
            this.CreateDefaultGroups();
        }

        public void Clear()
        {
            this.ClearSearch();
            this.RemoveAllContacts();
        }

        private void FilterUsers(string text)
        {
            System.Action<AbstractContactItemUI> filter = delegate (AbstractContactItemUI contact)
            {
                // Matches against the GameObject name ("contact:" plus the NameUID), ignoring case
                // and accents. A match reactivates even offline friends hidden by
                // HideDisconnected.
                contact.gameObject.SetActive(StringUtility.ContainsIgnoreCaseAndAccent(contact.name, text));
            };
            this.m_opponentsGroup.Values.ForEach(filter);
            this.m_invitationsGroup.Values.ForEach(filter);
            this.m_contactsGroup.ForEach(delegate (ChatContactGroupUI group)
            {
                group.Values.ForEach(filter);
            });
            this.m_scrollRect.verticalNormalizedPosition = 1f;
        }

        private void ClearSearch()
        {
            this.m_searchInput.text = string.Empty;
        }

        public void MarkFriendAsWatching(string name, bool isWatching)
        {
            // Does nothing when the name is not a friend.
            Option<ContactItemUI> friend = this.GetFriend(name);
            if (friend.HasValue)
            {
                friend.Value.MarkWatchingYou(isWatching);
            }
        }

        [SerializeField]
        private ScrollRect m_scrollRect;

        [SerializeField]
        private RectTransform m_contactPanel;

        [SerializeField]
        [Header("Group template")]
        private ChatContactGroupUI m_groupTemplate;


        [SerializeField]
        [Header("Group Cconfig")]
        private int m_opponentContactMaxSize;

        [SerializeField]
        [Header("contact items template")]
        private ContactItemUI m_contactTemplate;

        [SerializeField]
        private ContactInvitationItemUI m_contactInvitationTemplate;

        [SerializeField]
        private ContactInvitationSentItemUI m_contactInvitationSentTemplate;

        [SerializeField]
        private OpponentContactItemUI m_opponentContactTemplate;

        [SerializeField]
        [Header("Search")]
        private InputField m_searchInput;

        [SerializeField]
        private Button m_clearSearchButton;

        [SerializeField]
        private Text m_searchPlaceHolder;

        private ChatContactGroupUI m_opponentsGroup;

        private ChatContactGroupUI m_invitationsGroup;

        private readonly IDictionary<string, ContactItemUI> m_contacts = new Dictionary<string, ContactItemUI>();

        private readonly List<ChatContactGroupUI> m_contactsGroup = new List<ChatContactGroupUI>();


    }
}
