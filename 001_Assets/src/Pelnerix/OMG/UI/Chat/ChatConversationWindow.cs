/*
 * Shows one chat conversation as a draggable, fading Unity UI window whose GameObject's parent is
 * the element that is shown, hidden and moved. Every message is kept in m_messages, but only a
 * window of at most m_maxMessageCount pooled item views is on screen, starting at m_startIndex.
 * Spacer layout elements above and below the items keep the space of hidden messages, and scroll
 * events move the window by m_rotationCount. Focus state switches canvas interactivity, alpha and
 * text effects. The window position is saved in PlayerPrefs, kept inside the canvas and raised
 * above the Android touch keyboard while typing.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using System.Collections.Generic;
using Assets.Code.Chat;
using Assets.Code.Core.UI;

namespace Pelnerix.OMG.UI.Chat
{
    /// <summary>
    /// Implements the drag handlers so that dragging anywhere on this object moves the parent
    /// transform, not this one.
    /// </summary>
    public class ChatConversationWindow : MonoBehaviour, 
        UnityEngine.EventSystems.IEventSystemHandler, 
        UnityEngine.EventSystems.IDragHandler, 
        UnityEngine.EventSystems.IEndDragHandler,
        UnityEngine.EventSystems.IBeginDragHandler
    {
        /// <summary>
        /// PlayerPrefs keys for the parent's local position; written at the end of a drag and read
        /// back in Awake when the X key exists.
        /// </summary>
        public const string CHAT_CONV_POS_X = "CHAT_CONV_POS_X";
        public const string CHAT_CONV_POS_Y = "CHAT_CONV_POS_Y";

        /// <summary>
        /// Channels are divided by 256, so 224 becomes 0.875 and 73 becomes about 0.285.
        /// </summary>
        static float ratio = 256f;
        static Color red1 = new Color(156f / ratio, 73f / ratio, 73f / ratio);
        static Color red2 = new Color(224f / ratio, 36f / ratio, 36f / ratio);

        static Color blue1 = new Color(73f / ratio, 115f / ratio, 156f / ratio);
        static Color blue2 = new Color(73f / ratio, 224f / ratio, 224f / ratio);

        static Color green1 = new Color(73f / ratio, 156f / ratio, 36f / ratio);
        static Color green2 = new Color(73f / ratio, 224f / ratio, 36f / ratio);

        static Color orange = new Color(224f / ratio, 156f / ratio, 73f / ratio);
        static Color yellow = new Color(224f / ratio, 224f / ratio, 73f / ratio);
        static Color rose = new Color(224f / ratio, 156f / ratio, 224f / ratio);

        static Color violet = new Color(181f / ratio, 62f / ratio, 243f / ratio);

        #region Attributes

        /// <summary>
        /// Upper bound on message views shown at once; m_rotationCount is how many messages the
        /// view window moves each time scrolling reaches a spacer.
        /// </summary>
        [SerializeField]
        private int m_maxMessageCount = 15;
        [SerializeField]
        private int m_rotationCount = 5;

        [Header("header")]
        [SerializeField]
        private LayoutElement m_headerLayoutElement;
        [SerializeField]
        private Button m_closeButton;
        [SerializeField]
        private Image m_moveBarImage;
        [SerializeField]
        private Sprite m_spriteForBigBar;

        [SerializeField]
        [Header("Content")]
        private Image m_bg;
        [SerializeField]
        private RectTransform m_messagePanel;
        [SerializeField]
        private ScrollRect m_scrollRect;
        [SerializeField]
        private LayoutElement m_verticalScrollBarLayoutElement;
        [SerializeField]
        private ChatMessageItemUI m_sendMessageTemplate;
        [SerializeField]
        private ChatMessageItemUI m_receivedMessageTemplate;
        [SerializeField]
        private ChatMessageItemUI m_yourTurnMessageTemplate;
        /// <summary>
        /// Spacers that stand in for hidden messages. Items are placed at sibling index 1 or just
        /// before the last child, so these two must be the first and last children of
        /// m_messagePanel.
        /// </summary>
        [SerializeField]
        private LayoutElement m_topPlacebo;
        [SerializeField]
        private LayoutElement m_bottomPlacebo;
        /// <summary>
        /// Canvas alpha the window fades to when it leaves the focused state.
        /// </summary>
        [SerializeField]
        float m_alphaWhenNotFocus;
        
        [Header("Footer")]
        [SerializeField]
        private PelnerixInputField m_messageInput;
        [SerializeField]
        private Button m_sendButton;
        [SerializeField]
        private Button m_moveButton;
        [SerializeField]
        private Button m_emoteButton;
        [SerializeField]
        private ChatEmoteWindow m_emoteWindowPrefab;

        [Header("Misc")]
        [SerializeField]
        private ChatUserSelector m_chatUserSelector;

        [SerializeField]
        private Button m_activeChatOnMobileButton;

        private ChatStatus m_status;

        #endregion

        /// <summary>
        /// One view pool per message direction, filled in Awake for Send, Receive and YourTurn. A
        /// message whose direction has no pool gets no view.
        /// </summary>
        private readonly Dictionary<ChatMessage.Direction, MonobehaviourPool<ChatMessageItemUI>>
            m_messagePools = new Dictionary<ChatMessage.Direction, MonobehaviourPool<ChatMessageItemUI>>();

        /// <summary>
        /// Set by Initialize to forward outgoing messages to the chat protocol; Clear sets it back
        /// to null.
        /// </summary>
        private System.Action<ChatMessage> m_messageSender;

        /// <summary>
        /// Full history in arrival order; the displayed views map to a contiguous run of it
        /// starting at m_startIndex.
        /// </summary>
        private List<ChatMessage> m_messages = new List<ChatMessage>();

        private bool m_open = false;
        public bool IsOpen { get { return m_open; } }

        private readonly List<ChatMessageItemUI> m_currentDisplayedMessages = new List<ChatMessageItemUI>();
        private int m_startIndex = 0;

        /// <summary>
        /// Colors handed out to users in this order, red2 for the first. Colors of users who go
        /// offline are appended to the end again.
        /// </summary>
        private List<Color> m_colorPool = new List<Color>() { red2, blue2, green2, orange, yellow, rose, violet, red1, blue1, green1 };
        private Dictionary<string, Color> m_colorByChatUserId = new Dictionary<string, Color>();

        /// <summary>
        /// Screen-space offset from the press point to the parent's screen position, kept for the
        /// whole drag.
        /// </summary>
        private Vector3 m_dragOffset;
        /// <summary>
        /// True while the window is in the focused state (full alpha, interactive, outlines and
        /// shadows off), not the raw input field focus.
        /// </summary>
        private bool m_inputFocused = false;
        private CanvasGroup m_canvasGroup;
        private CanvasGroup m_viewportCanvasGroup;

        #region Initialize, Open, Close, Clear, ... 

        /// <summary>
        /// The visible window is the parent GameObject; IsOpen follows these two calls.
        /// </summary>
        public void OnOpen()
        {
            transform.parent.gameObject.SetActive(true);
            m_open = true;
        }

        public void OnClose()
        {
            m_open = false;
            transform.parent.gameObject.SetActive(false);
        }

        /// <summary>
        /// Pools are named from the direction, for example "chatPool_Send".
        /// </summary>
        void RegisterPoolForMessage(ChatMessage.Direction direction, ChatMessageItemUI template)
        {
            var pool = MonobehaviourPool<ChatMessageItemUI>.init("chatPool_" + direction, template);
            m_messagePools.Add(direction, pool);
        }

        /// <summary>
        /// Ends with OnClose, so the window starts hidden whatever the scene state was.
        /// </summary>
        void Awake()
        {
            // On mobile the header, move bar and font are enlarged, Enter inserts a newline, and a
            // button to refocus the window is shown.
            if (Application.isMobilePlatform)
            {
                m_headerLayoutElement.preferredHeight = 55;
                m_moveBarImage.sprite = m_spriteForBigBar;
                m_messageInput.textComponent.fontSize = 42;
                m_messageInput.lineType = PelnerixInputField.LineType.MultiLineNewline;
                m_activeChatOnMobileButton.gameObject.SetActive(true);
                m_activeChatOnMobileButton.onClick.AddListener(FocusWindow);
            }

            // Only the X key is checked; the Y value is read as well, so both are written together
            // in OnEndDrag.
            if (PlayerPrefs.HasKey(CHAT_CONV_POS_X))
            {
                float x = PlayerPrefs.GetFloat(CHAT_CONV_POS_X);
                float y = PlayerPrefs.GetFloat(CHAT_CONV_POS_Y);

                transform.parent.localPosition = new Vector3(x, y, 0);
            }

            RegisterPoolForMessage(ChatMessage.Direction.Send, m_sendMessageTemplate);
            RegisterPoolForMessage(ChatMessage.Direction.Receive, m_receivedMessageTemplate);
            RegisterPoolForMessage(ChatMessage.Direction.YourTurn, m_yourTurnMessageTemplate);

            m_chatUserSelector.OnSubmit += SendTextMessage;
            m_scrollRect.onValueChanged.AddListener(OnScrollRectValueChanged);
            m_closeButton.onClick.AddListener(OnClose);

            // Update overrides this every frame from the touch keyboard state.
            m_sendButton.transform.parent.gameObject.SetActive(Application.isMobilePlatform);
            m_sendButton.onClick.AddListener(m_chatUserSelector.SendTextMessage);
           
            m_canvasGroup = GetComponent<CanvasGroup>();

            // Input text is handled as a prefix up to the first ':' followed by the message body;
            // the two converters split and rejoin that text.
            m_messageInput.InitializeTouchKeyboard(GetMessageInText, RebuildTextWithMessage);
            m_messageInput.shouldHideMobileInput = true;

            m_viewportCanvasGroup = m_scrollRect.viewport.GetComponent<CanvasGroup>();
            OnClose();
        }

        /// <summary>
        /// Keeps everything up to and including the first ':' of the current text and appends
        /// message. With "Bob:hi" and "hey" the result is "Bob:hey". Without ':' IndexOf gives -1,
        /// so only message is returned.
        /// </summary>
        string RebuildTextWithMessage(string message)
        {
            int endLoginIndex = m_messageInput.text.IndexOf(':');
            return m_messageInput.text.Substring(0, endLoginIndex + 1) + message;
        }

        /// <summary>
        /// Returns the text after the first ':', or empty when ':' is last. With "Bob:hi" it
        /// returns "hi". Without ':' the whole text is returned.
        /// </summary>
        string GetMessageInText(string text)
        {
            int separatorIndex = text.IndexOf(':');
            if (separatorIndex + 1 >= text.Length)
                return string.Empty;
            return text.Substring(separatorIndex + 1);
        }

        /// <summary>
        /// The send button is hidden while the touch keyboard is active, and focus and alpha are
        /// checked each frame.
        /// </summary>
        void Update()
        {
            m_sendButton.transform.parent.gameObject.SetActive(!m_messageInput.TouchKeyboardActive);
            ChangeBgAlphaOnfocusChange();
        }

        /// <summary>
        /// Runs after Update so keyboard placement wins. The canvas bound check is skipped while
        /// the window is placed above the keyboard.
        /// </summary>
        void LateUpdate()
        {
            bool botVisible = CheckPositionWithTouchScreenKeyboard();
            if (botVisible)
                CheckWindowPositionOutOfBound();
        }


        /// <summary>
        /// Initialia le gestionnaire de message avec la liste en paramètre. Tout intialiser dans la fenetre
        /// </summary>
        /// <param name="messages">La liste des messages à afficher</param>
        /// <param name="chat">l'objet gérant le protocole</param>
        public void Initialize(List<ChatMessage> messages, IChat chat)
        {
            // Outgoing messages go to the message's own target through the given chat object.
            m_messageSender = delegate(ChatMessage m) { chat.TellUser(m, m.Target); };
            ClearMessageList();

            // Each message goes through AddMessage, so the same display limit and scroll rules
            // apply as for live messages.
            messages.ForEach(delegate(ChatMessage m) { AddMessage(m); });

            FocusMessageInput();
        }

        /// <summary>
        /// Clear all the list.
        /// </summary>
        public void Clear()
        {
            // Drops the sender as well, so sends after this do not reach the old chat object.
            m_messageSender = null;
            ClearMessageList();
        }

        /// <summary>
        /// Clear the message list but does not close or reset the base and target users.
        /// </summary>
        private void ClearMessageList()
        {
            // Freeing from the end keeps the remaining indexes valid while the list shrinks.
            while (m_currentDisplayedMessages.Count > 0)
                FreeMessageInDisplayedList(m_currentDisplayedMessages.Count - 1);

            // With no views left there is nothing hidden, so both spacers collapse and the window
            // restarts at index 0.
            m_topPlacebo.preferredHeight = 0;
            m_bottomPlacebo.preferredHeight = 0;
            m_currentDisplayedMessages.Clear();
            m_messages.Clear();
            m_startIndex = 0;
        }

        #endregion

        #region Drag and Drop window

        public void OnBeginDrag(UnityEngine.EventSystems.PointerEventData eventData)
        {
            // Offset example: parent at screen (400,300) pressed at (420,310) gives (-20,-10), so
            // the window keeps its grip point under the pointer.
            Vector3 objectScreenPosition = GameSingleton.Instance.CameraUI.WorldToScreenPoint(transform.parent.position);
            m_dragOffset = objectScreenPosition - (Vector3)eventData.pressPosition;
            // The z part is dropped so depth never drifts during a drag.
            m_dragOffset = new Vector3(m_dragOffset.x, m_dragOffset.y, 0);

            // Outlines and shadows are off for the whole drag; OnEndDrag restores them according
            // to focus.
            foreach (Outline outline in m_viewportCanvasGroup.GetComponentsInChildren<Outline>())
                outline.enabled = false;

            foreach (Shadow shadow in m_viewportCanvasGroup.GetComponentsInChildren<Shadow>())
                shadow.enabled = false;
        }

        public void OnDrag(UnityEngine.EventSystems.PointerEventData eventData)
        {
            // Pointer at (500,350) with offset (-20,-10) puts the parent at screen (480,340),
            // converted through the UI camera.
            Vector3 manipulationPoint = (Vector3)eventData.position + m_dragOffset;
            Vector3 worldPoint = GameSingleton.Instance.CameraUI.ScreenToWorldPoint(manipulationPoint);
            transform.parent.position = new Vector3(worldPoint.x, worldPoint.y, 0);
        }

        public void OnEndDrag(UnityEngine.EventSystems.PointerEventData eventData)
        {
            // Local position is stored, matching how Awake applies it.
            PlayerPrefs.SetFloat(CHAT_CONV_POS_X, transform.parent.localPosition.x);
            PlayerPrefs.SetFloat(CHAT_CONV_POS_Y, transform.parent.localPosition.y);

            // Effects return only when the window is unfocused, the same rule FocusWindow and the
            // unfocus callback keep.
            foreach (Outline outline in m_viewportCanvasGroup.GetComponentsInChildren<Outline>())
                outline.enabled = !m_inputFocused;

            foreach (Shadow shadow in m_viewportCanvasGroup.GetComponentsInChildren<Shadow>())
                shadow.enabled = !m_inputFocused;
        }

        /// <summary>
        /// GetWorldCorners fills bottom-left at 0 and top-right at 2. The window is moved by the
        /// amount it sticks out past the canvas. For example, a left edge at -5 with the canvas at
        /// 0 gives x offset 5. The right and top checks run after left and bottom, so they win when
        /// the window is larger than the canvas.
        /// </summary>
        private void CheckWindowPositionOutOfBound()
        {
            RectTransform canvasRect = GameSingleton.Instance.CanvasUITop.transform as RectTransform;
            Vector3[] fourCornersArray = new Vector3[4];
            canvasRect.GetWorldCorners(fourCornersArray);

            Vector3[] fourRecoCornersArray = new Vector3[4];
            (this.transform.parent as RectTransform).GetWorldCorners(fourRecoCornersArray);

            Vector3 offsetPos = Vector3.zero;
            if (fourRecoCornersArray[0].x < fourCornersArray[0].x)
                offsetPos.x = fourCornersArray[0].x - fourRecoCornersArray[0].x;
            if (fourRecoCornersArray[0].y < fourCornersArray[0].y)
                offsetPos.y = fourCornersArray[0].y - fourRecoCornersArray[0].y;
            if (fourRecoCornersArray[2].x > fourCornersArray[2].x)
                offsetPos.x = fourCornersArray[2].x - fourRecoCornersArray[2].x;
            if (fourRecoCornersArray[2].y > fourCornersArray[2].y)
                offsetPos.y = fourCornersArray[2].y - fourRecoCornersArray[2].y;

            transform.parent.position += offsetPos;
            // Resets local z to 0 after the world-space move.
            transform.parent.localPosition = new Vector3(transform.parent.localPosition.x, transform.parent.localPosition.y, 0);
        }

        #endregion

        /// <summary>
        /// Change the window opacity depending of the inputfield isFocused.
        /// </summary>
        private void ChangeBgAlphaOnfocusChange()
        {

            // Focus is entered, not left, here when typing starts or the user selector opens.
            // FocusWindow runs only on the change, not every frame.
            if(m_messageInput.isFocused || m_chatUserSelector.IsOpen)
            {
                if (!m_inputFocused)
                    FocusWindow();
            }

            // The callback given for the parent transform undoes FocusWindow. It acts only when
            // focused, so repeat calls are harmless.
            EventsUtils.ClickAnyWhereExcept(transform.parent.transform, delegate() {
                if (m_inputFocused)
                {
                    // Fades from the current alpha to m_alphaWhenNotFocus over 0.5 seconds.
                    LeanTween.value(this.gameObject, delegate(float v) { m_canvasGroup.alpha = v; }, m_canvasGroup.alpha, m_alphaWhenNotFocus, 0.5f);
                    m_canvasGroup.interactable = false;
                    m_canvasGroup.blocksRaycasts = false;
                    m_viewportCanvasGroup.interactable = false;
                    m_viewportCanvasGroup.blocksRaycasts = false;

                    foreach (Outline outline in m_viewportCanvasGroup.GetComponentsInChildren<Outline>())
                        outline.enabled = true;

                    foreach (Shadow shadow in m_viewportCanvasGroup.GetComponentsInChildren<Shadow>())
                        shadow.enabled = true;

                    m_inputFocused = false;
                    // Gives global standalone navigation back to the game once chat is unfocused.
                    GameSingleton.Instance.StandaloneNavigation.Active = true;

                    m_activeChatOnMobileButton.gameObject.SetActive(true);
                }
            
            });

        
        }

        /// <summary>
        /// Fades to full alpha over 0.5 seconds, makes both canvas groups interactive, turns
        /// effects off and takes standalone navigation away while chat is focused.
        /// </summary>
        private void FocusWindow()
        {
            LeanTween.value(this.gameObject, delegate (float v) { m_canvasGroup.alpha = v; }, m_canvasGroup.alpha, 1f, 0.5f);
            m_canvasGroup.interactable = true;
            m_canvasGroup.blocksRaycasts = true;
            m_viewportCanvasGroup.interactable = true;
            m_viewportCanvasGroup.blocksRaycasts = true;

            foreach (Outline outline in m_viewportCanvasGroup.GetComponentsInChildren<Outline>())
                outline.enabled = false;

            foreach (Shadow shadow in m_viewportCanvasGroup.GetComponentsInChildren<Shadow>())
                shadow.enabled = false;

            m_inputFocused = true;
            GameSingleton.Instance.StandaloneNavigation.Active = false;

            m_activeChatOnMobileButton.gameObject.SetActive(false);
        }

        /// <summary>
        /// Specify to bdisplay if the user is connected.
        /// </summary>
        /// <param name="status"></param>
        public void SetStatus(ChatStatus status, ChatUI.StatusInfo statusInfo)
        {
            m_status = status;
            SetInteractable(true);
        }

        /// <summary>
        /// Offline always makes the window non-interactive, whatever the argument. The null check
        /// covers calls made before Awake has found the canvas group.
        /// </summary>
        public void SetInteractable(bool interactable = true)
        {
            if(m_canvasGroup != null)
                m_canvasGroup.interactable = interactable && (m_status != ChatStatus.Offline);
        }

        /// <summary>
        /// Acts as a toggle: naming the current target of an open window closes it. Any other case
        /// opens the window on that user.
        /// </summary>
        public void ChangeTargetUser(string userName)
        {

            if (userName == m_chatUserSelector.GetCurrentTargetName() && m_open)
            {
                OnClose();
            }
            else
            {
                OnOpen();
                m_chatUserSelector.ChangeTarget(userName);
            }
        }

        /// <summary>
        /// Only the offline status acts. The user's color goes back to the end of the pool, so it
        /// is handed out after the colors still waiting there. Random colors are returned the same
        /// way.
        /// </summary>
        public void ChangeContactStatus(string userId, ChatStatus status, ChatUI.StatusInfo mStatusInfo)
        {
            if (status == ChatStatus.Offline)
            {
                if (m_colorByChatUserId.ContainsKey(userId))
                {
                    var col = m_colorByChatUserId[userId];
                    m_colorByChatUserId.Remove(userId);
                    m_colorPool.Add(col);
                }
            }
        }

        #region Chat Insertion

        /// <summary>
        /// If the string is not empty, and send it to the user that got selected in the userlist.
        /// </summary>
        private void SendTextMessage(string targetName, string message)
        {
            if (message.Length <= 0 || m_status == ChatStatus.Offline)
                return;

            ChatUser targetConnection = GetUserByName(targetName);
            if (targetConnection == null)
            {
                return;
            }

            string textContent = message;
            // Newlines are stripped, since on mobile the field allows multi-line input.
            textContent = textContent.Replace("\n", string.Empty).Replace("\r", string.Empty);

            // The sender is null and the direction is Send; the view for it does not come from
            // here but from whatever calls AddMessage.
            m_messageSender.SafeInvoke(new ChatMessage(null, targetConnection, textContent, ChatMessage.Direction.Send));

            // Layout is forced first so the scroll jump uses the new content height.
            Canvas.ForceUpdateCanvases();
            m_scrollRect.verticalNormalizedPosition = 0;
        }

        /// <summary>
        /// Returns the first user with that display name who is not offline, or null when the chat,
        /// its user list or a match is missing.
        /// </summary>
        private ChatUser GetUserByName(string name)
        {
            // find user with userName
            if (OmgMain.Chat != null && OmgMain.Chat.Users != null)
            {
                return OmgMain.Chat.Users.FirstOrDefault(m => m.DisplayedName == name && OmgMain.Chat.GetUserStatus(m.NameUID) != ChatStatus.Offline);
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Scrolling into the top spacer moves the window back; scrolling into the bottom spacer
        /// moves it forward. Both branches free views on one side and fill the other from
        /// m_messages.
        /// </summary>
        private void OnScrollRectValueChanged(Vector2 newValue)
        {
            int newStartIndex = ComputeNewStartIndex(newValue.y);

            if (newStartIndex < 0)
                return;

            if (newStartIndex < m_startIndex)
            {
                // Example: m_startIndex 10, new index 5, so five views are freed from the bottom
                // after the bottom spacer takes over their height.
                int recycleNumber = m_startIndex - newStartIndex;
                ComputeBottomPlaceboHeight(recycleNumber);
                for (int i = 0; i < recycleNumber; i++)
                    FreeMessageInDisplayedList(m_currentDisplayedMessages.Count - 1);

                List<ChatMessage> recycledMessages = GetMessages(newStartIndex, recycleNumber);
                // Messages 5 to 9 are inserted at the front in reverse, 9 first, so the front ends
                // up in order 5 to 9.
                for (int i = recycledMessages.Count; i > 0; i--)
                    InternalAddMessage(recycledMessages[i - 1], true);
                m_startIndex = newStartIndex;
            }

            if (newStartIndex > m_startIndex)
            {
                // Example: m_startIndex 0, new index 5, max 15, so the first five views are freed
                // after the top spacer grows by their span.
                int recycleNumber =  newStartIndex - m_startIndex ;
                ComputeTopPlaceboHeight(recycleNumber);
                for (int i = 0; i < recycleNumber; i++)
                    FreeMessageInDisplayedList(0);

                // The fetch starts right after a full window; with the example it appends messages
                // 15 to 19, fewer if the history is shorter.
                List<ChatMessage> recycledMessages = GetMessages(m_startIndex + m_maxMessageCount, recycleNumber);
                for (int i = 0; i < recycledMessages.Count; i++)
                    InternalAddMessage(recycledMessages[i], false);
                m_startIndex = newStartIndex;

            }
        }

        /// <summary>
        /// Clamps to the end of the list. With 18 messages, index 15 and count 5 it returns 3
        /// messages; an index at or past the end gives an empty list.
        /// </summary>
        private List<ChatMessage> GetMessages(int index, int count)
        {
            if (m_messages == null || index >= m_messages.Count)
                return new List<ChatMessage>();
           
            return m_messages.GetRange(index, Mathf.Min(m_messages.Count - index, count));
        }
        

        /// <summary>
        /// Every message is recorded. When the view is scrolled up and full, it gets no view now
        /// and returns null; scrolling later brings it in. At the bottom and full, the oldest view
        /// makes room and the window moves forward by one.
        /// </summary>
        public ChatMessageItemUI AddMessage(ChatMessage message)
        {

            m_messages.Add(message);

            if (m_scrollRect.verticalNormalizedPosition >= 0.0001f && m_currentDisplayedMessages.Count >= m_maxMessageCount)
                return null;

            if (m_currentDisplayedMessages.Count >= m_maxMessageCount)
            {
                ComputeTopPlaceboHeight(1);
                FreeMessageInDisplayedList(0);
                m_startIndex++;
            }

            m_chatUserSelector.SelectTargetIfNeeded();

            return InternalAddMessage(message);
        }

        /// <summary>
        /// One stable color per user id. New users take the front of the pool; once it is empty
        /// they get a random hue with saturation 0.6 to 0.65 and value 0.6 to 1.
        /// </summary>
        private Color GetColorForChatUserId(string userId)
        {
            Color color = Color.white;
            if (m_colorByChatUserId.ContainsKey(userId))
                color = m_colorByChatUserId[userId];
            else
            {
                if(m_colorPool.Count > 0)
                {
                    color = m_colorPool[0];
                    m_colorPool.RemoveAt(0);
                }
                else
                {
                    color = UnityEngine.Random.ColorHSV(0f, 1f, 0.6f, 0.65f, 0.6f, 1f);
                }

                m_colorByChatUserId.Add(userId, color);
            }
            return color;
        }

        /// <summary>
        /// Sent messages use the target's color and received ones the sender's, so both sides of a
        /// conversation with a user share one color. Other directions are white.
        /// </summary>
        private Color GetColorForMessage(ChatMessage m)
        {
            switch (m.Type)
            {

                case ChatMessage.Direction.Send:
                    return GetColorForChatUserId(m.Target.NameUID);

                case ChatMessage.Direction.Receive:
                    return GetColorForChatUserId(m.Sender.NameUID);

                default:
                    return Color.white;
            }
        }


        /// <summary>
        /// first places the view at the top of the window for backward scrolling; otherwise it goes
        /// at the bottom. Returns null when the direction has no pool.
        /// </summary>
        private ChatMessageItemUI InternalAddMessage(ChatMessage message, bool first = false)
        {
            bool messageWasReused;
            var pool = GetMessagePool(message.Type);
            if (pool == null)
                return null;

            ChatMessageItemUI ui = pool.getFreeItem(out messageWasReused);
            if (first)
                m_currentDisplayedMessages.Insert(0, ui);
            else
                m_currentDisplayedMessages.Add(ui);
            ui.gameObject.SetActive(true);
            ui.transform.SetParent(this.m_messagePanel, Vector3.zero, Vector3.one);
            if (first)
                ui.transform.SetSiblingIndex(1);
            else
                ui.transform.SetSiblingIndex(m_messagePanel.childCount - 2);

            // Writes the color into the message object itself before the view reads it.
            message.Color = GetColorForMessage(message);
            ui.Set(message);

            // If the view was at the bottom, layout is rebuilt and the view pinned there so the
            // new message stays in sight.
            if (m_scrollRect.verticalNormalizedPosition < 0.0001f)
            {
                Canvas.ForceUpdateCanvases();
                m_scrollRect.verticalNormalizedPosition = 0;
            }

            LayoutElement placebo = first ? m_topPlacebo : m_bottomPlacebo;
            // The spacer on the insert side shrinks by the item height plus 5, never below 0,
            // since the real view now fills that space.
            placebo.preferredHeight = Mathf.Max(0, placebo.preferredHeight - (ui.Height + 5));

            // Each template needs an Outline and a Shadow in its hierarchy for these two lines.
            ui.GetComponentInChildren<Outline>().enabled = !m_inputFocused;
            ui.GetComponentInChildren<Shadow>().enabled = !m_inputFocused;

            return ui;
        }

        public void RemoveMessage(ChatMessage.Direction type)
        {
            // Stepping i back after a free rechecks the index that the next item has shifted into.
            // Only views are freed; m_messages and spacer heights stay as they are.
            for (int i = 0; i < m_currentDisplayedMessages.Count; ++i)
            {
                ChatMessageItemUI message = m_currentDisplayedMessages[i];

                if (message.MessageType == type)
                {
                    FreeMessageInDisplayedList(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Focus the text input, used to avoid multiple clic from the user.
        /// </summary>
        void FocusMessageInput()
        {
            m_messageInput.Select();
            m_messageInput.ActivateInputField();
        }

        /// <summary>
        /// Get the object pool corresponding to the chat message type
        /// </summary>
        /// <param name="messageType">The chat message type</param>
        /// <returns>The object pool corresponding to the chat message type </returns>
        private MonobehaviourPool<ChatMessageItemUI> GetMessagePool(ChatMessage.Direction messageType)
        {
            MonobehaviourPool<ChatMessageItemUI> pool;
            m_messagePools.TryGetValue(messageType, out pool);

            return pool;
        }


        /// <summary>
        /// Compute the new start index of the currnt variable. New start index is return if the claluclation succeed
        /// -1 if not such operation is needed
        /// </summary>
        /// <param name="scrollBarRatio">The new position of the scroll bar</param>
        /// <returns>New start index, or -1 otherwise </returns>
        private int ComputeNewStartIndex(float scrollBarRatio)
        {
            if (m_messages == null)
                return -1;

            // With scrollable range H equal to panel height minus viewport height, this works out
            // to bottom spacer / H + 0.0001. With H 1000 and a bottom spacer of 200 the border is
            // 0.2001, so a position of 0.15 moves forward.
            float inferiorBorder = 1f - ((m_messagePanel.rect.height - m_scrollRect.viewport.rect.height - m_bottomPlacebo.preferredHeight)
                / (m_messagePanel.rect.height - m_scrollRect.viewport.rect.height)) + 0.0001f;
            // This is 1 - top spacer / H - 0.0001; position 1 is the top, so going above it means
            // the top spacer is in sight.
            float superiorBorder = (m_messagePanel.rect.height - m_topPlacebo.preferredHeight - m_scrollRect.viewport.rect.height)
                / (m_messagePanel.rect.height - m_scrollRect.viewport.rect.height) - 0.0001f;

            if (scrollBarRatio < inferiorBorder)
                return Mathf.Max(0, Mathf.Min(m_messages.Count - m_maxMessageCount, m_startIndex + m_rotationCount));

            if (scrollBarRatio > superiorBorder)
                return Mathf.Max(0, m_startIndex - m_rotationCount);

            return -1;
        }

        /// <summary>
        /// Free the part in the given message at Index. Remove it from the list of instancied messages and put it at rest in the pool.
        /// </summary>
        /// <param name="index">Index of the message to move.</param>
        private void FreeMessageInDisplayedList(int index)
        {
            // Indexes past the end are ignored; negative indexes are not checked.
            if (index >= m_currentDisplayedMessages.Count)
                return;

            ChatMessageItemUI messageToFree = m_currentDisplayedMessages[index];
            messageToFree.gameObject.SetActive(false);
            messageToFree.transform.SetParent(null, Vector3.zero, Vector3.one);

            // The view goes back to the pool of its own type, which may differ from the type it
            // was shown with only if MessageType changed.
            MonobehaviourPool<ChatMessageItemUI> pool = GetMessagePool(messageToFree.MessageType);
            if (pool != null)
                pool.releaseItem(messageToFree);

            m_currentDisplayedMessages.RemoveAt(index);
        }

        /// <summary>
        /// Compute the placebo height, considering the incoming (or outgoing) number of message
        /// </summary>
        /// <param name="recycleCount">the incoming (or outgoing) number of message (positive integer greater than 0)</param>
        private void ComputeBottomPlaceboHeight(int recycleCount)
        {
            // With fewer views than recycleCount there is nothing to measure, so the spacer resets
            // to 0.
            if (m_currentDisplayedMessages == null || m_currentDisplayedMessages.Count < recycleCount)
            {
                m_bottomPlacebo.preferredHeight = 0;
                return;
            }

            float currentBottomPosition = m_currentDisplayedMessages[m_currentDisplayedMessages.Count - 1].GetComponent<RectTransform>().anchoredPosition.y;
            RectTransform comingMessageRT = m_currentDisplayedMessages[m_currentDisplayedMessages.Count - recycleCount].GetComponent<RectTransform>();
            float comingBottomPosition = comingMessageRT.anchoredPosition.y + comingMessageRT.rect.height;
            // The gap from the last view's y to the top of the first view being freed is the span
            // those views take up, and it is added to the spacer.
            m_bottomPlacebo.preferredHeight = Mathf.Max(0, m_bottomPlacebo.preferredHeight + comingBottomPosition - currentBottomPosition);
        }

        /// <summary>
        /// Compute the placebo height, considering the incoming (or outgoing) number of message
        /// </summary>
        /// <param name="recycleCount">the incoming (or outgoing) number of message (positive integer greater than 0)</param>
        private void ComputeTopPlaceboHeight(int recycleCount)
        {
            // recycleCount must not exceed the displayed count; only an empty list is checked.
            if (m_currentDisplayedMessages == null || m_currentDisplayedMessages.Count < 1)
            {
                m_topPlacebo.preferredHeight = 0;
                return;
            }

            RectTransform currentMessageRT = m_currentDisplayedMessages[0].GetComponent<RectTransform>();
            float currentTopPosition = currentMessageRT.anchoredPosition.y + currentMessageRT.rect.height;
            float comingTopPosition = m_currentDisplayedMessages[recycleCount - 1].GetComponent<RectTransform>().anchoredPosition.y;
            // The span from the top of the first view to the y of the last freed view, index
            // recycleCount - 1, is added to the top spacer.
            m_topPlacebo.preferredHeight = Mathf.Max(0, m_topPlacebo.preferredHeight + currentTopPosition - comingTopPosition);
        }

        public void Highlight()
        {
        }

        #region Positionning below touch screen keyboard

        /// <summary>
        /// Whether the window is currently placed for the keyboard, and the local position to go
        /// back to afterwards.
        /// </summary>
        bool m_useTouchScreenKeyboardPosition;
        Vector3 m_positionBeforeTouchScreenKeyboard;

        /// <summary>
        /// Returns false while the window is placed above the keyboard, so LateUpdate skips the
        /// canvas bound check. Nothing happens while the input is not focused, including the
        /// restore step.
        /// </summary>
        bool CheckPositionWithTouchScreenKeyboard()
        {
            bool messagePositionCheckIsPossible = true;
            if (!m_messageInput.isFocused)
                return messagePositionCheckIsPossible;
            
            RectTransform messageRectTransform = this.transform.parent.GetComponent<RectTransform>();

            // The position before the keyboard is saved only once, when the keyboard first
            // appears.
            if (TouchScreenKeyboard.visible && !m_useTouchScreenKeyboardPosition)
            {
                m_useTouchScreenKeyboardPosition = true;
                m_positionBeforeTouchScreenKeyboard = messageRectTransform.localPosition;
            }

            if (m_useTouchScreenKeyboardPosition)
            {
                RectTransform canvasRect = GameSingleton.Instance.CanvasUITop.transform as RectTransform;
                Vector3[] fourCornersArray = new Vector3[4];
                canvasRect.GetWorldCorners(fourCornersArray);

                Vector3[] fourRecoCornersArray = new Vector3[4];
                messageRectTransform.GetWorldCorners(fourRecoCornersArray);

                var touchKeyboardRect = GetTouchKeyboardRect();
                //0 is bot left corner of the canvas
                float xRatio = 0.1f + touchKeyboardRect.height / Screen.height;
                float xPosition = fourCornersArray[0].x + (fourCornersArray[2].x - fourCornersArray[0].x - (fourRecoCornersArray[2].x - fourRecoCornersArray[0].x)) / 2;
                // Height share is 0.1 plus keyboard height over screen height. An 800 px keyboard
                // on a 2000 px screen gives 0.5, so the window goes halfway up the canvas,
                // centered horizontally by its width.
                float yPosition = fourCornersArray[0].y + (fourCornersArray[2].y - fourCornersArray[0].y) * xRatio;
                //the messages will not be visible if it is to low, we don't check the message position.
                messagePositionCheckIsPossible = false;
                messageRectTransform.position = new Vector3(xPosition, yPosition, 0);
            }

            if (!TouchScreenKeyboard.visible && m_useTouchScreenKeyboardPosition)
            {
                // When the keyboard hides, the saved position comes back and the flag clears.
                messageRectTransform.localPosition = m_positionBeforeTouchScreenKeyboard;
                m_useTouchScreenKeyboardPosition = false;
            }

            return messagePositionCheckIsPossible;
        }

        Rect GetTouchKeyboardRect()
        {
            return GetAndroidKeyboardSize();
        }

        /// <summary>
        /// Uses JNI to read the visible display frame of the Unity view. Keyboard height is the
        /// screen height minus that frame's height; with 2000 and 1200 this gives 800, returned as
        /// a full-width rect at the origin.
        /// </summary>
        Rect GetAndroidKeyboardSize()
        {
            using (var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject unityActivity =
                    unityClass.GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaObject unityPlayer = unityActivity.Get<AndroidJavaObject>("mUnityPlayer");
                AndroidJavaObject view = unityPlayer.Call<AndroidJavaObject>("getView");

                using (var rect = new AndroidJavaObject("android.graphics.Rect"))
                {
                    view.Call("getWindowVisibleDisplayFrame", rect);
                    return new Rect(0, 0, Screen.width, Screen.height - rect.Call<int>("height"));
                }
            }
        }
        #endregion
    }
}
