/*
 * Manages one foldable group of contact entries keyed by user name, with a title built by a
 * supplied function. Add and Remove keep the key map, the arrival-order list and the children of
 * m_content in step; once Limit is reached, the earliest entry is dropped. After each change the
 * group re-sorts its children, hides itself when empty if auto-hide is on, and copies the content
 * height into the LayoutElement, again on the next Update. Clicking the title animates that height
 * to zero or back.
 */
using Pelnerix.Framework;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.UI.Chat;
using Assets.Code.Chat;
using Assets.Code.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Pelnerix.OMG.UI.Chat
{
    public class ChatContactGroupUI : MonoBehaviour
    {

        /// <summary>
        /// Builds the header text from the users currently in the group.
        /// </summary>
        public delegate string TitleFunc(IEnumerable<ChatUser> users);

        public string GroupKey
        {
            get
            {
                return this.m_groupKey;
            }
        }

        public IEnumerable<AbstractContactItemUI> Values
        {
            get
            {
                return this.m_items.Values;
            }
        }

        public int Limit
        {
            get
            {
                return this.m_limit;
            }
            set
            {
                this.m_limit = value;
            }
        }

        private void Awake()
        {
            this.m_titleButton.onClick.AddListener(new UnityAction(this.Foldout));
            // Clears any children left in the template so the group starts empty.
            this.m_content.DestroyAllChildren();
        }

        private void Start()
        {
            this.ForceComputeContentHeight();
        }

        private void Foldout()
        {
            this.m_folded = !this.m_folded;
            // Unfolding animates back to the content's current height and activates the element
            // when the tween starts. Folding animates to zero and deactivates the element only
            // once the tween ends.
            float targetHeight = this.m_folded ? 0f : this.m_content.rect.height;
            LTDescr t = LeanTween.value(this.gameObject, delegate(float h)
            {
                this.m_contentElement.preferredHeight = h;
            }, this.m_contentElement.preferredHeight, targetHeight, this.m_foldDuration);
            if (this.m_folded)
            {
                t.setOnComplete(new System.Action(this.DisableContentElement));
                return;
            }
            t.setOnStart(new System.Action(this.EnableContentElement));
        }

        private void EnableContentElement()
        {
            this.m_contentElement.gameObject.SetActive(true);
        }

        private void DisableContentElement()
        {
            this.m_contentElement.gameObject.SetActive(false);
        }

        public void Initialize(ChatContactGroupUI.TitleFunc titleFunc, string groupKey = "", bool autoHide = false)
        {
            this.m_titleFunc = titleFunc;
            this.m_groupKey = groupKey;
            this.m_autoHideWhenEmpty = autoHide;
            // Sets the title and applies auto-hide at once, so an auto-hidden group starts
            // inactive.
            this.OnItemsChanged(false);
        }

        public bool Contains(string userName)
        {
            return this.m_items.ContainsKey(userName);
        }

        public AbstractContactItemUI Get(string userName)
        {
            return this.m_items.GetIfExists(userName, null);
        }

        public void Add(string userName, AbstractContactItemUI item)
        {
            // The limit check counts m_content's children. With Limit 3 and three children, a
            // fourth Add silently removes m_itemByArrivedOrder[0] first. With Limit 0, the
            // childCount > 0 test still lets the first entry in.
            if (this.m_content.childCount > 0 && this.m_content.childCount >= this.m_limit)
            {
                AbstractContactItemUI olderItem = this.m_itemByArrivedOrder[0];
                this.Remove(olderItem.DisplayedName, true);
            }
            // Dictionary.Add throws on a duplicate key, so callers remove an existing entry first.
            this.m_items.Add(userName, item);
            this.m_itemByArrivedOrder.Add(item);
            item.transform.SetParent(this.m_content, Vector3.zero, Vector3.one);
            this.OnItemsChanged(true);
        }

        public void Remove(string userName, bool silent = false)
        {
            AbstractContactItemUI item = this.m_items.GetIfExists(userName, null);
            if (item != null)
            {
                this.m_items.Remove(userName);
                this.m_itemByArrivedOrder.Remove(item);
                // DestroyImmediate removes the child at once, so the following sort and layout
                // rebuild no longer see it.
                Object.DestroyImmediate(item.gameObject);
                // Add passes silent during eviction because it refreshes after inserting anyway.
                if (!silent)
                {
                    this.OnItemsChanged(false);
                }
            }
        }

        private void Sort()
        {
            // Sorts the live children of m_content, then writes each one's position back as its
            // sibling index.
            List<AbstractContactItemUI> items = this.m_content.transform.AllChildren<AbstractContactItemUI>().ToList<AbstractContactItemUI>();
            items.Sort(delegate(AbstractContactItemUI a, AbstractContactItemUI b)
            {
                // Received invitations rank 0, everything else 1; then online ranks before
                // offline. For example, an offline invitation precedes an online contact, and
                // among equals "bob" precedes "Carl".
                int aInvitationOrder = (a is ContactInvitationItemUI) ? 0 : 1;
                int aOfflineOrder = a.Offline ? 1 : 0;
                int bInvitationOrder = (b is ContactInvitationItemUI) ? 0 : 1;
                int bOfflineOrder = b.Offline ? 1 : 0;
                if (aInvitationOrder < bInvitationOrder)
                {
                    return -1;
                }
                if (aInvitationOrder > bInvitationOrder)
                {
                    return 1;
                }
                if (aOfflineOrder > bOfflineOrder)
                {
                    return 1;
                }
                if (aOfflineOrder < bOfflineOrder)
                {
                    return -1;
                }
                return a.User.DisplayedName.ToLower().CompareTo(b.User.DisplayedName.ToLower());
            });
            foreach (AbstractContactItemUI r in items.ToArray())
            {
                r.transform.SetSiblingIndex(items.IndexOf(r));
            }
        }

        private void RefreshTitleText()
        {
            if (this.m_titleFunc == null)
            {
                this.m_title.text = "Group " + base.name;
                return;
            }
            this.m_title.text = this.m_titleFunc(from item in this.m_items.Values
                                                 select item.User);
        }

        public void OnItemsChanged(bool sort = true)
        {
            this.RefreshTitleText();
            bool hasContactItems = this.m_items.Any<KeyValuePair<string, AbstractContactItemUI>>();
            if (hasContactItems)
            {
                this.Sort();
            }
            if (this.m_autoHideWhenEmpty)
            {
                // With auto-hide on, the group deactivates when it has no entries and reactivates
                // with the first one.
                base.gameObject.SetActive(hasContactItems);
            }
            this.ForceComputeContentHeight();
            // Update recomputes the height once more on the next frame.
            this.m_markAsUpdateLayout = true;
        }

        private void ForceComputeContentHeight()
        {
            // The rebuild must come first so rect.height reflects the current children; a folded
            // group keeps 0.
            LayoutRebuilder.ForceRebuildLayoutImmediate(this.m_content);
            float targetHeight = this.m_folded ? 0f : this.m_content.rect.height;
            this.m_contentElement.preferredHeight = targetHeight;
        }

        private void Update()
        {
            if (this.m_markAsUpdateLayout)
            {
                this.ForceComputeContentHeight();
                this.m_markAsUpdateLayout = false;
            }
        }

        [SerializeField]
        [Header("Header")]
        private Text m_title;

        [SerializeField]
        private Button m_titleButton;
        [SerializeField]
        [Header("Content")]
        private LayoutElement m_contentElement;

        [SerializeField]
        private RectTransform m_content;

        [SerializeField]
        [Tooltip("Duration (in seconds) to hide or show this group (animation)")]
        private float m_foldDuration = 0.1f;

        [SerializeField]
        private ContextMenuUI m_contextMenu;

        private string m_groupKey = string.Empty;

        private readonly IDictionary<string, AbstractContactItemUI> m_items = new Dictionary<string, AbstractContactItemUI>();

        /// <summary>
        /// Entries in insertion order; index 0 is the one evicted at the limit.
        /// </summary>
        private readonly List<AbstractContactItemUI> m_itemByArrivedOrder = new List<AbstractContactItemUI>();

        private int m_limit = int.MaxValue;

        private bool m_autoHideWhenEmpty;

        private ChatContactGroupUI.TitleFunc m_titleFunc;

        private bool m_folded;

        private bool m_markAsUpdateLayout;
    }
}
