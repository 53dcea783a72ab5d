/*
 * Drives the matchmaking screen that starts as a wait view and turns into a versus view. `Awake`
 * removes existing god previews and loads wait tips, and `OnEnable` shows a random tip. Callers
 * fill the allied side with `setWaitInfo`, then call `setVersusInfo`, which fills both sides,
 * picks a background tip, loads the opponent preview and sets the animator's `IsVersus` flag.
 * `hasFinishedOpening` and `hasFinishedVersus` report when layer 0 has reached its idle states.
 * Spawned god previews keep their sprite renderers so the serialized alpha factors can be
 * reapplied. Opening and closing start and stop the loading audio snapshot.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Audio;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using System;
using System.Collections;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Player's wait in versus menu
/// </summary>
public class WaitOpponentVersusUI : BaseMenu
{
	[SerializeField]
	private Button m_cancelButton;

	[SerializeField]
	private GameObject m_waitHudGameObject;

	[SerializeField]
	private Text m_searchingText;

	[SerializeField]
	private Text m_waitTipsText;

	[SerializeField]
	private Text m_versusTipsText;

	[SerializeField]
	private LoadingBar m_loadingBar;

	[Header("Player Infos")]
	[SerializeField]
	private PlayerInfos m_alliedInfos;

	[SerializeField]
	private PlayerInfos m_opponentInfos;

	[Header("Gods")]
	[SerializeField]
	private Transform m_allieddummy;

	[SerializeField]
	private Transform m_opponentdummy;

	[Header("Resources")]
	[SerializeField]
	private RankPictos m_rankPictos;

	/// <summary>
	/// These factors are applied to the god sprites each time `setGodAlpha` runs.
	/// </summary>
	[SerializeField, Range(0.0f, 1.0f)]
	protected float m_godAlliedAlphaFactor;

	[SerializeField, Range(0.0f, 1.0f)]
	protected float m_godOpponentAlphaFactor;

	public Action OnWaitCancel;

	[HideInInspector] public UnityEvent OnVersusSound;

	[HideInInspector] public UnityEvent OnCloseVersusSound;

	/// <summary>
	/// Compared against the short name hash of the animator's current state on layer 0.
	/// </summary>
	private static readonly int VERSUS_IDLE_HASH = Animator.StringToHash("VersusIdle");
	private static readonly int WAIT_IDLE_HASH = Animator.StringToHash("WaitIdle");

	/// <summary>
	/// These are set when a preview is spawned and stay null if nothing has been spawned;
	/// `setGodAlpha` then skips them.
	/// </summary>
	private SpriteRenderer m_godAlliedSpriteRenderer;
	private SpriteRenderer m_godOpponentSpriteRenderer;
	private i18nTextKey[] m_waitTipsKeys;
	/// <summary>
	/// Filled on the first `setVersusInfo` call from the allied god and reused on later calls.
	/// </summary>
	private i18nTextKey[] m_versusTipsKeys;

	public bool CancelButtonInteractable
	{
		set { m_cancelButton.interactable = value; }
	}

	public bool WaitHudVisible
	{
		set { m_waitHudGameObject.SetActive(value); }
	}

	public float LoadingProgress
	{
		set { m_loadingBar.value = value; }
	}

	public string SearchingText
	{
		set { m_searchingText.text = value; }
	}

	public override bool hasFinishedOpening
	{
		get { return IsOpen && Animator.GetCurrentAnimatorStateInfo(0).shortNameHash == WAIT_IDLE_HASH; }
	}

	public bool hasFinishedVersus
	{
		get { return IsOpen && Animator.GetCurrentAnimatorStateInfo(0).shortNameHash == VERSUS_IDLE_HASH; }
	}

	protected override void Awake()
	{
		base.Awake();
		// `OnEnable` indexes this array with `Random.Range(0, Length)`, whose upper bound is
		// exclusive; an empty array would make that index out of range.
		m_waitTipsKeys = LanguageConstants.getTipsKeys();

		// Only the first child of each dummy is destroyed here.
		if (m_opponentdummy.childCount > 0)
			Destroy(m_opponentdummy.GetChild(0).gameObject);

		if (m_allieddummy.childCount > 0)
			Destroy(m_allieddummy.GetChild(0).gameObject);
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		m_waitTipsText.text = GameSingleton.GetText(m_waitTipsKeys[Random.Range(0, m_waitTipsKeys.Length)]);
		// Reapplies the alpha factors to any god sprites already spawned.
		OnDidApplyAnimationProperties();
	}

	private void Start()
	{
		m_cancelButton.onClick.AddListener(() => OnWaitCancel.SafeInvoke());
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		// `RemoveAllListeners` also drops any other listeners added to the button from code, not
		// only the one added in `Start`.
		m_cancelButton.onClick.RemoveAllListeners();
	}

	public override void Open()
	{
		base.Open();

		var audioManager = OmgMain.AudioManager;
		if (null != audioManager)
			audioManager.PlaySnapshot("loadingSnapshot");
	}

	public override void Close()
	{
		base.Close();

		var audioManager = OmgMain.AudioManager;
		if (null != audioManager)
			audioManager.StopAllSnapshots("loadingSnapshot");
	}

	public IEnumerator setWaitInfo(PlayerProfile playerProfile, God selectedGod, GameType gameType)
	{
		m_alliedInfos.Nickname.text = playerProfile.NickName;
		PlayerRank playerRank = playerProfile.PlayerRank;
		m_alliedInfos.Level.text = RankPictos.getRank(playerRank.Level, playerRank.Ranking);
		m_alliedInfos.RankImage.sprite = m_rankPictos.getSprite(playerRank.Level);
		m_alliedInfos.RankObject.SetActive(gameType == GameType.RANDOM_RANKED);
		// The preview coroutine runs on `GameSingleton.Instance` rather than this menu, and this
		// method resumes once it finishes. The rank object shows only for `RANDOM_RANKED` games.
		yield return GameSingleton.Instance.StartCoroutine(setGodPreview(m_allieddummy, selectedGod, true));
	}

	public IEnumerator setVersusInfo(FightInfo fightInfo)
	{
		OpponentFighter opponent = fightInfo.Opponent;
		m_alliedInfos.Nickname.text = fightInfo.Allied.Nickname;
		m_alliedInfos.Level.text = RankPictos.getRank(fightInfo.Allied.Level, fightInfo.Allied.Ranking);
		m_alliedInfos.RankImage.sprite = m_rankPictos.getSprite(fightInfo.Allied.Level);
		m_alliedInfos.RankObject.SetActive(fightInfo.FightConfig.GameType == GameType.RANDOM_RANKED);

		m_opponentInfos.Nickname.text = fightInfo.OpponentNickname;
		m_opponentInfos.Level.text = RankPictos.getRank(opponent.Level, opponent.Ranking);
		m_opponentInfos.RankImage.sprite = m_rankPictos.getSprite(fightInfo.Opponent.Level);
		m_opponentInfos.RankObject.SetActive(fightInfo.FightConfig.GameType == GameType.RANDOM_RANKED);

		if (m_versusTipsKeys == null)
		{
			m_versusTipsKeys = LanguageConstants.getBackgroundKeys(fightInfo.Allied.God);
		}

		// With no background keys, the text is cleared instead of indexing an empty array.
		if (m_versusTipsKeys.Length > 0)
		{
			m_versusTipsText.text =
				GameSingleton.GetText(m_versusTipsKeys[Random.Range(0, m_versusTipsKeys.Length)]);
		}
		else
		{
			m_versusTipsText.text = String.Empty;
		}

		yield return GameSingleton.Instance.StartCoroutine(setGodPreview(m_opponentdummy, fightInfo.Opponent.God, false));
		// The versus flag is set only after the opponent preview has finished loading.
		Animator.SetBool("IsVersus", true);
	}

	private IEnumerator setGodPreview(Transform dummy, God god, bool isAllied)
	{
		// The old preview is removed before the new one loads; Unity's `Destroy` takes effect at
		// the end of the frame.
		if (dummy.childCount > 0)
			Destroy(dummy.GetChild(0).gameObject);

		yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadPreviewGod(result => setPreviewGod(result, dummy, isAllied));
		OnDidApplyAnimationProperties();
	}

	private void setPreviewGod(GameObject godPrefab, Transform parent, bool isAllied)
	{
		// A null prefab spawns nothing and leaves any earlier renderer reference in place.
		// Instantiating with `worldPositionStays` false keeps the prefab's local transform under
		// the dummy.
		if (null != godPrefab)
		{
			var spawnedGod = Instantiate(godPrefab, parent, false);
			if (isAllied)
				m_godAlliedSpriteRenderer = spawnedGod.GetComponentInChildren<SpriteRenderer>();
			else
				m_godOpponentSpriteRenderer = spawnedGod.GetComponentInChildren<SpriteRenderer>();
		}
	}

	private void OnDidApplyAnimationProperties()
	{
		setGodAlpha();
	}

	private void setGodAlpha()
	{
		if (m_godAlliedSpriteRenderer != null)
			m_godAlliedSpriteRenderer.WithAlpha(m_godAlliedAlphaFactor);
		if (m_godOpponentSpriteRenderer != null)
			m_godOpponentSpriteRenderer.WithAlpha(m_godOpponentAlphaFactor);
	}

	private void PlayVersusSound()
	{
		OnVersusSound.SafeInvoke();
	}

	private void PlayCloseVersusSound()
	{
		OnCloseVersusSound.SafeInvoke();
	}

	[Serializable]
	public class PlayerInfos
	{
		[SerializeField]
		private Text m_nickname;

		[SerializeField]
		private Text m_level;

		[SerializeField]
		private Image m_rankImage;

		[SerializeField]
		private GameObject m_rankObject;

		public Text Nickname
		{
			get { return m_nickname; }
		}

		public Text Level
		{
			get { return m_level; }
		}

		public Image RankImage
		{
			get { return m_rankImage; }
		}

		public GameObject RankObject
		{
			get { return m_rankObject; }
		}
	}
}
