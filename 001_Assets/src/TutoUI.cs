/*
 * Tutorial overlay that exposes mission popups, an explain panel, pointing hands, a blocker and
 * tooltips for other code to drive. Start hides these objects and subscribes to the game
 * singleton's card preview and drag events and to the board's hover-target event. OnDestroy
 * removes the same handlers. During a preview, the card tooltip is reparented onto the previewed
 * card and moved back here afterwards. A summon tooltip appears on hover only while no card is
 * being dragged. Both tooltip kinds stay off until their Enable properties are set to true, since
 * the flags start false.
 */
using com.pelnerix.omg.bundle;
using UnityEngine;
using UnityEngine.UI;

public class TutoUI : MonoBehaviourUI
{
    [SerializeField, Header("Mission Popup")]
    protected TutoMissionUI m_mission1UI;
    [SerializeField] protected TutoMissionUI m_mission2UI;
    [SerializeField] protected TutoMissionUI m_mission3UI;

    [SerializeField, Header("Card Capacity")]
    protected TutoExplainPanelUI m_explainPanelUI;
    [SerializeField, Header("UI")]
    protected Button m_blocker;
    [SerializeField, Header("Tooltip")]
    protected TutoCardTooltipUI m_cardTooltip;
    [SerializeField] protected TutoSummonTooltipUI m_summonTooltip;
    [SerializeField] protected GameObject m_bigHandVertical;
    [SerializeField] protected GameObject m_bigHandLateral;
    [SerializeField] protected TooltipUIBigInfo m_tooltipBigInfo;

    [SerializeField, Header("Highlight")]
    private PrefabPath m_dofusHighlightPrefab;

    [SerializeField, Header("Sound")]
    private GameObject m_dofusShuffleSoundObject;

    #region Getter / Setter

    public bool EnableSummonTooltip
    {
        get { return m_enableSummonTooltip; }
        // Turning this off hides an open summon tooltip at once; turning it on shows nothing until
        // the next hover.
        set
        {
            if (!value) m_summonTooltip.gameObject.SetActive(false);
            m_enableSummonTooltip = value;
        }
    }

    public bool EnableCardTooltip
    {
        get { return m_enableCardTooltip; }
        set
        {
            // Closes an open preview tooltip before the flag changes, because OnCardPreviewEnd
            // returns early once the flag is false. Passing null works because that handler does
            // not read its argument.
            if (m_isCardPreview && m_enableCardTooltip) OnCardPreviewEnd(null);
            m_enableCardTooltip = value;
        }
    }

    public TutoSummonTooltipUI SummonTooltip
    {
        get { return m_summonTooltip; }
    }

    public TutoCardTooltipUI CardTooltip
    {
        get { return m_cardTooltip; }
    }

    public TooltipUIBigInfo TooltipBigInfo
    {
        get { return m_tooltipBigInfo; }
    }

    public TutoMissionUI Mission1
    {
        get { return m_mission1UI; }
    }

    public TutoMissionUI Mission2
    {
        get { return m_mission2UI; }
    }

    public TutoMissionUI Mission3
    {
        get { return m_mission3UI; }
    }

    public TutoExplainPanelUI ExplainPanel
    {
        get { return m_explainPanelUI; }
    }

    public GameObject BigHandVertical
    {
        get { return m_bigHandVertical; }
    }

    public GameObject BigHandLateral
    {
        get { return m_bigHandLateral; }
    }

    public Button Blocker
    {
        get { return m_blocker; }
    }

    public ParticleSystem DofusHighlight
    {
        // Calls LoadImmediate on every access; the bundle name comes from the "TutoUI" menu name.
        get { return m_dofusHighlightPrefab.LoadImmediate<ParticleSystem>(AssetBundleUtility.GetUIMenuPrefabBundleName("TutoUI")); }
    }

    #endregion

    #region MonoBehaviour
    protected bool m_isCardDragging;
    protected bool m_isCardPreview;
    protected bool m_enableCardTooltip;
    protected bool m_enableSummonTooltip;

    private void Start()
    {
        m_dofusShuffleSoundObject.SetActive(false);

        m_mission1UI.gameObject.SetActive(false);
        m_mission2UI.gameObject.SetActive(false);
        m_mission3UI.gameObject.SetActive(false);

        m_bigHandVertical.gameObject.SetActive(false);
        m_bigHandLateral.gameObject.SetActive(false);

        m_explainPanelUI.gameObject.SetActive(false);

        m_tooltipBigInfo.gameObject.SetActive(false);

        m_cardTooltip.gameObject.SetActive(false);

        m_blocker.gameObject.SetActive(false);

        GameSingleton game = GameSingleton.Instance;
        game.OnCardPreviewBegin += OnCardPreviewBegin;
        game.OnCardPreviewEnd += OnCardPreviewEnd;
        game.OnCardDragBegin += OnCardDragBegin;
        game.OnCardDragEnd += OnCardDragEnd;
        game.OnCardDragCancelled += OnCardDragCancelled;
        // This board handler is added here and removed in OnDestroy only if OmgMain.Playground is
        // not null then.
        OmgMain.Playground.Board.OnMousePhysicalTargetChanged += OnOverTarget;
    }

    private void OnDestroy()
    {
        // The summon tooltip is reparented under the world canvas when shown, so it would not be
        // destroyed with this object otherwise.
        if (m_summonTooltip != null) Destroy(m_summonTooltip.gameObject);

        // HasInstance is checked before Instance so teardown skips unsubscribing when the
        // singleton is already gone.
        if (GameSingleton.HasInstance)
        {
            GameSingleton game = GameSingleton.Instance;
            game.OnCardPreviewBegin -= OnCardPreviewBegin;
            game.OnCardPreviewEnd -= OnCardPreviewEnd;
            game.OnCardDragBegin -= OnCardDragBegin;
            game.OnCardDragEnd -= OnCardDragEnd;
            game.OnCardDragCancelled -= OnCardDragCancelled;
        }

        if (OmgMain.Playground != null)
        {
            OmgMain.Playground.Board.OnMousePhysicalTargetChanged -= OnOverTarget;
        }
    }

    #endregion

    #region Event Observer
    void OnCardPreviewBegin(CardView card)
    {
        if (!m_enableCardTooltip) return;
        m_isCardPreview = true;
        // Parenting to the card visual with worldPositionStays false makes the tooltip follow the
        // card using its own local layout.
        m_cardTooltip.transform.SetParent(card.Visual.transform, false);
        m_cardTooltip.Open(card);
    }

    void OnCardPreviewEnd(CardView card)
    {
        if (!m_enableCardTooltip) return;
        m_isCardPreview = false;
        m_cardTooltip.gameObject.SetActive(false);
        m_cardTooltip.transform.SetParent(transform, false);
    }

    void OnCardDragBegin(CardView card)
    {
        m_isCardDragging = true;
    }

    void OnCardDragCancelled(CardView card)
    {
        m_isCardDragging = false;
    }

    void OnCardDragEnd(CardView card, Vector3 pos, CardPlayingState playState)
    {
        m_isCardDragging = false;
    }

    /// <summary>
    /// Hover changes during a drag are ignored, so a tooltip already open keeps its state until the
    /// drag ends and the target changes again.
    /// </summary>
    void OnOverTarget(Assets.Code.Game.Main.WithCardTargetLocation mousePhysicalTarget)
    {
        if (m_isCardDragging) return;
        if (mousePhysicalTarget != null && mousePhysicalTarget is SummonController)
            displaySummonToolTip((SummonController)mousePhysicalTarget);
        else
            releaseAllRolloverTooltip();
    }
    #endregion
    #region Action

    public void displaySummonToolTip(SummonController controller)
    {
        if (!m_enableSummonTooltip) return;

        // Hides any current summon tooltip first, so only one is open even when moving straight
        // from one summon to another.
        releaseAllRolloverTooltip();

        m_summonTooltip.transform.SetParent(GameSingleton.Instance.CanvasUIWorld.transform, false);
        // The tooltip goes to the controller's position, offset by -19 on z.
        m_summonTooltip.transform.position = controller.transform.position + new Vector3(0f, 0f, -19f);

        m_summonTooltip.Open(controller);

    }

    public void releaseAllRolloverTooltip()
    {

        m_summonTooltip.gameObject.SetActive(false);

    }

    public void PlayShuffleDofusSound()
    {
        m_dofusShuffleSoundObject.SetActive(true);
    }

    public void StopShuffleDofusSound()
    {
        m_dofusShuffleSoundObject.SetActive(false);
    }

    #endregion
}
