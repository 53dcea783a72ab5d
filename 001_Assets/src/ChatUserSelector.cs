/*
 * Handles target selection for a chat input whose text has the form '@name:message'. Typing, or
 * moving the caret inside the '@name' part, opens a pooled drop-down of users who are not offline,
 * sorted against the typed fragment. Arrow keys, hover and clicks move the selection. Return or a
 * click writes the chosen name back through InputFieldPatternEnforcement. With the list closed,
 * Return splits the text and raises OnSubmit with the name and the message, and Tab handlers cycle
 * the target through talking users. Every frame, an error is shown if the current target is
 * unknown or offline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Art.UI.NewUI.Code.Common.Input;
using Assets.Code.Chat;
using Assets.Code.Core.UI;
using Assets.Code.Game.UI.Chat.Conversation.InputField;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class ChatUserSelector : MonoBehaviour
{
    [SerializeField]
    private PelnerixInputFieldExtended m_inputField;

    [SerializeField]
    private InputFieldPatternEnforcement m_inputFieldPatternEnforcement;

    [Header("Users List")]
    [SerializeField]
    private RectTransform m_userNameUIContainer;

    [SerializeField]
    private UserNameUI m_userPrefab;

    [SerializeField]
    private RectTransform m_scrollView;

    [SerializeField]
    [Header("Errors")]
    private GameObject m_errorContainer;

    [SerializeField]
    private BetterText m_errorText;

    [SerializeField]
    private ChatUserButtonUI m_openUserListButton;

    private MonobehaviourPool<UserNameUI> m_userNamePool;
    /// <summary>
    /// Index into m_matchingUsers, which is also the index into m_displayedNames because Search
    /// fills both in the same order.
    /// </summary>
    private int m_selectedIndex;
    private List<ChatUser> m_matchingUsers;
    /// <summary>
    /// Last fragment searched. Search compares against it to tell a new search from a refresh.
    /// </summary>
    private string m_searched;
    /// <summary>
    /// Caret position at the last check. Update reruns the '@' check only when the caret has moved.
    /// </summary>
    private int m_oldCaretPosition;
    public event Action<string, string> OnSubmit;
    private List<UserNameUI> m_displayedNames = new List<UserNameUI>();

    private void Awake()
    {
        m_userNamePool = MonobehaviourPool<UserNameUI>.init("SearchNamePool", m_userPrefab);
        m_inputField.onValueChanged.AddListener(text =>
        {
            CheckInAtPattern(text, OnPatternAtDetected);
        });
        SetUsersContainerActive(false);
        // Tab handlers stay registered for the component's lifetime. The Return and arrow handlers
        // are added only while the list is open.
        m_inputField.OverrideAction(CycleUpTargetInTalkingUsers, KeyCode.Tab, false, false, false);
        m_inputField.OverrideAction(CycleDownTargetInTalkingUsers, KeyCode.Tab, false, false, true);
        m_inputField.OverrideAction(OnEscape, KeyCode.Escape, false, false, false);
        m_oldCaretPosition = m_inputField.caretPosition;
        m_errorContainer.gameObject.SetActive(false);
        m_inputField.AddReturnKeyListener(SendTextMessage);
        m_openUserListButton.Onclick += OnOpenUserListButtonClicked;
    }

    private void Update()
    {
        CheckNamesError();
        if (m_oldCaretPosition != m_inputField.caretPosition && m_inputField.isFocused)
        {
            CheckInAtPattern(m_inputField.text, OnPatternAtDetected);
            m_oldCaretPosition = m_inputField.caretPosition;
        }

        EventsUtils.ClickAnyWhereExcept(m_inputField.transform, () => { SetUsersContainerActive(false); });
    }

    public void SendTextMessage()
    {
        // Requires text of the form '@name:...', as the pattern enforcement keeps it. For example,
        // '@bob:hi' gives the target 'bob' and the message 'hi'.
        int colonIndex = m_inputField.text.IndexOf(":");
        string targetName = m_inputField.text.Substring(1, colonIndex - 1);
        string userText = m_inputField.text.Substring(colonIndex + 1);
        // The message is cleared but the prefix is kept, so the next message goes to the same
        // user.
        m_inputFieldPatternEnforcement.ForceInputFieldText("@" + targetName + ":");
        m_inputField.MoveTextEnd(false);
        OnSubmit.SafeInvoke(targetName, userText);

        if (!Application.isMobilePlatform)
        {
            m_inputField.caretPosition = m_inputField.text.Length;
            m_inputField.ActivateInputField();
        }
    }

    public void SelectTargetIfNeeded()
    {
        // A talking user is filled in only while the text is still the bare default prefix.
        if (m_inputField.text == m_inputFieldPatternEnforcement.DefaultText)
        {
            var users = GetTalkingUsers();
            if (users.Count > 0)
            {
                ChangeTarget(users[0].DisplayedName);
            }
        }
    }

    public string GetCurrentTargetName()
    {
        int colonIndex = m_inputField.text.IndexOf(":");
        if (colonIndex < 0)
        {
            return string.Empty;
        }

        return m_inputField.text.Substring(1, colonIndex - 1);
    }

    public bool IsOpen
    {
        get { return m_userNameUIContainer.gameObject.activeInHierarchy; }
    }

    private void CheckNamesError()
    {
        string currentName = GetCurrentTargetName();
        // Searches all users, offline ones included, so a known but offline name gets the offline
        // message rather than the invalid one.
        var user = GetChatUsers(false).FirstOrDefault(u => u.DisplayedName == currentName);
        if (user == null)
        {
            m_errorContainer.gameObject.SetActive(true && m_inputField.isFocused);
            m_errorText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_CONTACT_ERROR_INVALIDE);
        }
        else
        {
            var status = OmgMain.Chat.GetUserStatus(currentName);
            if (status == ChatStatus.Offline)
            {
                m_errorContainer.gameObject.SetActive(true && m_inputField.isFocused);
                m_errorText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.UI_CHAT_CONTACT_ERROR_OFFLINE);
            }
            else
            {
                m_errorContainer.gameObject.SetActive(false);
            }
        }
    }

    private void SetUsersContainerActive(bool active)
    {
        // Acts only on an actual change of state, so the key handlers are added or removed once
        // per opening or closing.
        if (m_userNameUIContainer.gameObject.activeInHierarchy && !active)
        {
            m_userNameUIContainer.gameObject.SetActive(active);
            m_scrollView.gameObject.SetActive(active);
            OnUsersContainerDisable();
        }

        if (!m_userNameUIContainer.gameObject.activeInHierarchy && active)
        {
            m_userNameUIContainer.gameObject.SetActive(active);
            m_scrollView.gameObject.SetActive(active);
            OnUsersContainerEnable();
        }
    }

    private void CloseChatUserSelector()
    {
        SetUsersContainerActive(false);
    }

    private void OnUsersContainerEnable()
    {
        m_inputField.OverrideAction(ValidUserName, KeyCode.Return);
        m_inputField.OverrideAction(ValidUserName, KeyCode.KeypadEnter);
        m_inputField.OverrideAction(SelectUp, KeyCode.UpArrow);
        m_inputField.OverrideAction(SelectDown, KeyCode.DownArrow);
    }

    private void OnUsersContainerDisable()
    {
        m_inputField.RemoveOverridenAction(ValidUserName, KeyCode.Return);
        m_inputField.RemoveOverridenAction(ValidUserName, KeyCode.KeypadEnter);
        m_inputField.RemoveOverridenAction(SelectUp, KeyCode.UpArrow);
        m_inputField.RemoveOverridenAction(SelectDown, KeyCode.DownArrow);
    }

    private void SelectDown()
    {
        IncSelection(1);
    }

    private void SelectUp()
    {
        IncSelection(-1);
    }

    private void IncSelection(int value)
    {
        if (m_matchingUsers != null)
        {
            // Wraps around: stepping past the last entry goes to 0, and stepping before 0 goes to
            // the last. Search with the same fragment then counts as a refresh and keeps this
            // index.
            m_selectedIndex += value;
            if (m_selectedIndex >= m_matchingUsers.Count)
            {
                m_selectedIndex = 0;
            }
            if (m_selectedIndex < 0)
            {
                m_selectedIndex = m_matchingUsers.Count - 1;
            }
        }

        Search(m_searched, true);
    }

    private void ValidUserName()
    {
        ChangeTarget(GetSelectedName());
    }

    public void ChangeTarget(string newTargetName)
    {
        string newText = "@" + newTargetName;
        // parts[0] is everything before the first colon, the old '@name', and Replace swaps every
        // occurrence of it. For example, '@al:hi' with 'bob' becomes '@bob:hi'.
        string[] parts = m_inputField.text.Split(new char[] { ':' });
        m_inputFieldPatternEnforcement.ForceInputFieldText(m_inputField.text.Replace(parts[0], newText));
        m_inputField.ActivateInputField();
        // The caret is stored as well, so Update does not treat this move as the user moving the
        // caret.
        m_inputField.caretPosition = m_oldCaretPosition =  m_inputField.text.Length;
        CloseChatUserSelector();
    }

    private List<ChatUser> GetTalkingUsers()
    {
        return OmgMain.Chat.GetTalkingUser();
    }

    private void CycleDownTargetInTalkingUsers()
    {
        CycleTargetInTalkingUsers(-1);
    }

    private void CycleUpTargetInTalkingUsers()
    {
        CycleTargetInTalkingUsers(1);
    }

    private void CycleTargetInTalkingUsers(int value)
    {
        // Group 2 of the cached match is the current name, or empty when the text does not match.
        var currentUser = m_inputFieldPatternEnforcement.GetGroupValue(2);
        var users = GetTalkingUsers();
        if (users.Count <= 0)
        {
            return;
        }
        // If the current name is not among the talking users, FindIndex gives -1. Then +1 lands on
        // 0, and -1 gives -2, which the next lines wrap to the last user.
        int currentIndex = users.FindIndex(u => u.DisplayedName == currentUser) + value;
        currentIndex = currentIndex >= users.Count ? 0: currentIndex;
        currentIndex = currentIndex < 0 ? users.Count - 1 : currentIndex;
        var newTarget = users[currentIndex].DisplayedName;
        string newText = "@" + newTarget + ":";
       int cahretIndex = m_inputField.caretPosition;
        m_inputFieldPatternEnforcement.ForceInputFieldText(m_inputField.text.Replace("@" + currentUser + ":", newText));
        // The caret shifts by the change in name length so it stays at the same place in the
        // message. For example, caret 8 with 'al' replaced by 'bobby' becomes 8+5-2 = 11.
        m_inputField.caretPosition = cahretIndex + newTarget.Length - currentUser.Length;
    }

    private void OnPatternAtDetected(bool detected, string word)
    {
        if (detected == false)
        {
            SetUsersContainerActive(false);
            return;
        }

        if (!m_userNameUIContainer.gameObject.activeInHierarchy)
        {
            SetUsersContainerActive(true);
        }

        Search(word);
    }

    private int SortUsers(ChatUser x, ChatUser y)
    {
        // Names containing the fragment compare as greater and sort after the others, and each
        // group is ordered by CompareTo. For example, the fragment 'al' with alice, bob and sal
        // gives bob, alice, sal.
        bool xContainsName = x.DisplayedName.Contains(m_searched);
        bool yContainsName = y.DisplayedName.Contains(m_searched);

        if (xContainsName && !yContainsName)
        {
            return 1;
        }

        if (!xContainsName && yContainsName)
        {
            return -1;
        }

        return x.DisplayedName.CompareTo(y.DisplayedName);
    }

    private void Search(string search, bool force = false)
    {
        bool newSeach = m_searched != search;
        m_searched = search;

        ClearUsersContainer();

        // The previously selected user is kept so a refresh can find it again after re-sorting.
        var selectedUser = (m_matchingUsers != null && m_selectedIndex < m_matchingUsers.Count)
            ? m_matchingUsers[m_selectedIndex]
            : null;

        var users = GetChatUsers(true);
        m_matchingUsers = users.ToList();
        if (m_searched != null)
        {
            m_matchingUsers.Sort(SortUsers);
        }

        if (newSeach)
        {
            // A new fragment selects the last entry, where the names containing the fragment end
            // up.
            m_selectedIndex = Math.Max(0, m_matchingUsers.Count - 1);
        }
        else
        {
            if (selectedUser != null)
            {
                m_selectedIndex = m_matchingUsers.IndexOf(selectedUser);
            }
            // If the kept user is gone, IndexOf gives -1, which the clamp turns into 0.
            m_selectedIndex = Math.Min(m_matchingUsers.Count, Math.Max(0, m_selectedIndex));
        }

        // Up to three rows, the height is 75 per row, 5 between rows and 22 of padding. For
        // example, two users give 150+5+22 = 177. Longer lists are capped at 257 and scroll.
        if (m_matchingUsers.Count <= 3)
        {
            m_scrollView.SetHeight((m_matchingUsers.Count * 75) + ((m_matchingUsers.Count - 1) * 5) + 6 + 16);
        }
        else
        {
            m_scrollView.SetHeight(257);
        }

        for (int i = 0; i < m_matchingUsers.Count; i++)
        {
            CreateUserNameUI(m_matchingUsers[i].DisplayedName, i == m_selectedIndex);
        }
        if (newSeach)
        {
            // A new search scrolls to the bottom, where the selected last entry sits.
            m_scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition = 0;
        }

        ComputeVerticalScrollPosition();
    }

    private void ComputeVerticalScrollPosition()
    {
        if (m_matchingUsers.Count > 3)
        {
            float pos = m_scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition;
            // Converts the normalized position (1 is the top) into the index of the top visible
            // row, with three rows visible. For example, seven users at 0.5 give round(0.5×4) = 2,
            // so rows 2 to 4 are visible.
            int index = (int)Math.Round((1 - pos) * (m_matchingUsers.Count - 3));
            if (m_selectedIndex >= index && m_selectedIndex <= index + 2)
            {
                return;
            }
            // A selection one row below the view scrolls by one row; any other jump puts the
            // selection at the top row.
            if (m_selectedIndex == index + 3)
            {
                index++;
            }
            else
            {
                index = m_selectedIndex;
            }

            // For example, seven users with top index 3 give 1 - 3/4 = 0.25.
            float verticalNormalizedPosition = (1 - (index / (float)(m_matchingUsers.Count - 3)));
            verticalNormalizedPosition = Math.Min(1, Math.Max(verticalNormalizedPosition, 0));
            m_scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition = verticalNormalizedPosition;
        }
        else
        {
            m_scrollView.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
        }
    }

    private void CreateUserNameUI(string name, bool selected)
    {
        bool reused;
        UserNameUI userName = m_userNamePool.getFreeItem(out reused);
        userName.Init(name, selected);
        m_displayedNames.Add(userName);
        userName.gameObject.SetActive(true);
        userName.transform.SetParent(m_userNameUIContainer, false);
        userName.transform.localScale = new Vector3(1, 1, 1);
        // Pooled items keep their earlier listeners, so they are added only to a new item.
        if (!reused)
        {
            userName.onClick.AddListener(() => OnUserNameUiClicked(userName));
            userName.OnOver += OnSelectionChange;
        }
    }

    private void OnUserNameUiClicked(UserNameUI ui)
    {
        // Positions in m_displayedNames match those in m_matchingUsers, so this index picks the
        // clicked user.
        m_selectedIndex = m_displayedNames.IndexOf(ui);
        ValidUserName();
    }

    private void OnSelectionChange(UserNameUI ui)
    {
        // Hover moves the selection: only the hovered row is highlighted, and its index is what
        // Return will confirm.
        for (int i = 0; i < m_displayedNames.Count; i++)
        {
            UserNameUI nameUi = m_displayedNames[i];
            if (nameUi == ui)
            {
                nameUi.selected = true;
                m_selectedIndex = i;
            }
            else
            {
                nameUi.selected = false;
            }
            m_displayedNames[i].selected = m_displayedNames[i] == ui;
        }
    }

    private string GetSelectedName()
    {
        if (m_matchingUsers != null && m_selectedIndex < m_matchingUsers.Count)
        {
            return m_matchingUsers[m_selectedIndex].DisplayedName;
        }

        return string.Empty;
    }

    private void ClearUsersContainer()
    {
        foreach (UserNameUI ui in m_displayedNames)
        {
            // Rows are detached before release so the container holds only the rows of the current
            // search.
            ui.transform.SetParent(null);
            m_userNamePool.releaseItem(ui);
        }
        m_displayedNames.Clear();
    }

    private List<ChatUser> GetChatUsers(bool connected = true)
    {
        // With no chat, the result is empty. When connected is true, users whose status is Offline
        // are dropped; otherwise every user is returned.
        if (OmgMain.Chat == null)
            return new List<ChatUser>();

        return OmgMain.Chat.Users.Where(user =>
        {
            if (!connected)
            {
                return true;
            }
            ChatStatus status = OmgMain.Chat.GetUserStatus(user.NameUID);
            return status != ChatStatus.Offline;
        }).ToList();
    }

    private void CheckInAtPattern(string text, Action<bool, string> action)
    {
        // Only the text before the caret is examined. When no colon comes before the caret and
        // that text starts with '@', it reports true with the fragment after '@'; for example,
        // '@bo|b:hi' gives 'bo'. After the colon it reports false, which closes the list. At caret
        // 0 nothing is reported.
        var textBeforeCaret = text.Substring(0, m_inputField.caretPosition);
        var texts = textBeforeCaret.Split(':');
        var lastWord = texts[texts.Length-1];
        if (texts.Length == 1 && (lastWord.StartsWith("@") || m_inputField.caretPosition == 0))
        {
            if (m_inputField.caretPosition != 0)
            {
                action.Invoke(true, lastWord.Remove(0,1));
            }
        }
        else
        {
            action.Invoke(false, string.Empty);
        }
    }

    private void OnEscape()
    {
        m_inputField.DeactivateInputField();
    }

    private void OnOpenUserListButtonClicked()
    {
        if (m_userNameUIContainer.gameObject.activeInHierarchy)
        {
            OnPatternAtDetected(false, m_searched);
        }
        else
        {
            // Clearing the stored caret makes the next focused Update rerun the '@' check. The
            // list opens with the previous fragment, and no sorting happens while that fragment is
            // still null.
            m_oldCaretPosition = 0;
            OnPatternAtDetected(true, m_searched);
        }
    }
}
