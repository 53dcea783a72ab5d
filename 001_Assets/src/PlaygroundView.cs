using System;
using System.Collections;
using Assets.Code.Core;
using Assets.Code.Core.Graphics;
using Assets.Code.Game.Events;
using Assets.Code.Game.Main;
using UnityEngine;

/// <summary>
/// The match's playground: the board the fight's events play on, the gods' avatars, and where
/// spawned effects go.
/// </summary>
public class PlaygroundView : MonoBehaviour
{
	/// <summary>
	/// What the playground is built with: each side's environment and the background. Each
	/// extra pooling parser sees every object the playground puts on the board.
	/// </summary>
	public class LoadParameters
	{
		public EnvironmentDefinition allyEnvironmentDefinition;
		public EnvironmentDefinition opponentEnvironmentDefinition;
		public EnvironmentBackgroundDefinition backgroundDefinition;
		public Sprite allyPedestal;
		public Sprite opponentPedestal;
		public GodView allyAvatar;
		public GodView opponentAvatar;
		public Action<GameObject> extraPoolingParsers;
	}

	[SerializeField]
	protected Transform m_instantiationTransform;

	[SerializeField]
	protected Animator m_introAnimator;

	protected Board m_board;

	public Board Board
	{
		get { return m_board; }
	}

	public Transform InstantiationTransform
	{
		get { return null != m_instantiationTransform ? m_instantiationTransform : transform; }
	}

	private void Awake()
	{
		OmgMain.Playground = this;
		// The board is set up before the playground: what wakes after it (the match tooltips) reads it at once.
		m_board = FindBoard();
	}

	private static Board FindBoard()
	{
		var logic = GameEventLogicExecutor.Logic;
		return null != logic && null != logic.View ? logic.View : FindObjectOfType<Board>();
	}

	private void OnDestroy()
	{
		if (OmgMain.Playground == this)
		{
			OmgMain.Playground = null;
		}
	}

	/// <summary>
	/// Builds the playground on the fight's board: environment, piles, spawn areas and gods. The
	/// intro runs later (PlayIntroAnimation) unless skipIntro.
	/// </summary>
	public IEnumerator Load(LoadParameters parameters, bool skipGods, bool skipIntro, bool initializePiles, Sequencer sequencer)
	{
		m_board = FindBoard();
		if (null == m_board)
		{
			Debug.LogError("PlaygroundView: no board to load the playground on.");
			yield break;
		}

		// Without environments in the parameters, each side's environment comes from its god bundle.
		FightInfo fightInfo = OmgMain.FightInfo;
		if (null != fightInfo && null == parameters.allyEnvironmentDefinition && null == parameters.opponentEnvironmentDefinition)
		{
			yield return LoadGodAsset<EnvironmentDefinition>(fightInfo.Allied.God, "Environment_{0}.asset", e => parameters.allyEnvironmentDefinition = e);
			yield return LoadGodAsset<EnvironmentDefinition>(fightInfo.Opponent.God, "Environment_{0}.asset", e => parameters.opponentEnvironmentDefinition = e);
		}

		// The pointer is cast on the board's ground to find the cell under it.
		IsoWorld.activeCollider = m_board.GetComponentInChildren<Collider>();
		m_board.InitializeEnvironment(parameters);
		yield return null;

		if (null != fightInfo)
		{
			if (initializePiles)
			{
				m_board.InitializePiles(fightInfo.Allied.Customisations.cardBack, fightInfo.Opponent.Customisations.cardBack);
			}
			m_board.InitializeSpawnArea(FightSide.Allied, fightInfo.Allied.spawnAreaSize, parameters.allyEnvironmentDefinition);
			m_board.InitializeSpawnArea(FightSide.Opponent, fightInfo.Opponent.spawnAreaSize, parameters.opponentEnvironmentDefinition);
		}

		// Without avatars in the parameters, each god's avatar comes from its god bundle.
		if (!skipGods && null != fightInfo && null == parameters.allyAvatar && null == parameters.opponentAvatar)
		{
			yield return LoadGodAsset<GodView>(fightInfo.Allied.God, "God_{0}.prefab", a => parameters.allyAvatar = a);
			yield return LoadGodAsset<GodView>(fightInfo.Opponent.God, "God_{0}.prefab", a => parameters.opponentAvatar = a);
		}

		if (!skipGods && null != parameters.allyAvatar && null != parameters.opponentAvatar)
		{
			m_board.InitializeGodViews(parameters.allyAvatar, parameters.opponentAvatar);
		}

		if (null != parameters.extraPoolingParsers)
		{
			parameters.extraPoolingParsers(m_board.gameObject);
		}

		if (skipIntro)
		{
			SkipIntroAnimation();
		}
	}

	private static IEnumerator LoadGodAsset<T>(com.pelnerix.omg.data.God god, string assetFormat, Action<T> loaded) where T : UnityEngine.Object
	{
		string bundleName = com.pelnerix.omg.bundle.AssetBundleUtility.GetGodAssetsBundleName(god.ToString());
		yield return com.pelnerix.omg.bundle.AssetBundleManager.LoadAssetBundle(bundleName, true);
		var operation = com.pelnerix.omg.bundle.AssetBundleManager.LoadAsset<T>(bundleName, string.Format(assetFormat, god));
		yield return operation;
		loaded(operation.GetAsset<T>());
	}

	/// <summary>
	/// Registers the board's iso objects, so the board keeps them in depth order.
	/// </summary>
	public void HandleExtraPoolingParsers(GameObject loaded)
	{
		foreach (IsoObject isoObject in loaded.GetComponentsInChildren<IsoObject>(true))
		{
			m_board.RegisterIsoObject(isoObject);
		}
	}

	public IEnumerator PlayIntroAnimation()
	{
		if (null != m_introAnimator && m_introAnimator.StartAnim("intro", false))
		{
			while (!m_introAnimator.AnimationIsComplete())
			{
				yield return null;
			}
		}
		m_board.AnimationTrigger_PlayGodsIntroAnimation();
		m_board.AnimationTrigger_EndBoardCellsIntroAnimation();
	}

	public void SkipIntroAnimation()
	{
		if (null != m_introAnimator)
		{
			m_introAnimator.StartAnim("idle", true);
		}
		m_board.AnimationTrigger_EndBoardCellsIntroAnimation();
	}

	public GodView GetAvatar(int fighterIndex)
	{
		return GetAvatar(OmgMain.FightInfo.GetSide(fighterIndex).IsMine());
	}

	public GodView GetAvatar(bool isMine)
	{
		return isMine ? m_board.AllyGodView : m_board.OpponentGodView;
	}

	public BoardGodView GetBoardGodView(int fighterIndex)
	{
		return OmgMain.FightInfo.GetSide(fighterIndex).IsMine() ? m_board.AllyBoardGodView : m_board.OpponentBoardGodView;
	}

	/// <summary>
	/// The world position of a protocol location: a god's avatar, a cell, or a row's cell in front
	/// of the allied Dofus.
	/// </summary>
	public Vector3 GetWorldPosition(Pelnerix.OMG.Games.Common.Location location)
	{
		switch (location.LocType)
		{
			case Pelnerix.OMG.Games.Common.Location.Types.LocationType.FIRST_PLAYER_GOD:
			case Pelnerix.OMG.Games.Common.Location.Types.LocationType.SECOND_PLAYER_GOD:
				bool firstIsMine = OmgMain.FightInfo.PlayerIsFirst;
				bool isMine = (location.LocType == Pelnerix.OMG.Games.Common.Location.Types.LocationType.FIRST_PLAYER_GOD) == firstIsMine;
				GodView avatar = GetAvatar(isMine);
				return null != avatar ? avatar.transform.position : Vector3.zero;
			case Pelnerix.OMG.Games.Common.Location.Types.LocationType.ROW:
				return CellToWorld(new Coords(BoardHelper.GetInFrontOfDofusColumn(true), location.RowIndex));
			default:
				return CellToWorld(new Coords(location.Cell.X, location.Cell.Y));
		}
	}

	public void DisplayTargetHighlights(System.Collections.Generic.Dictionary<CardTargetHighlightType, System.Collections.Generic.IEnumerable<CardTargetLocationPlayable>> highlights, Color highlightColor, Color disabledColor)
	{
		m_board.DisplayTargetHighlights(highlights, highlightColor, disabledColor);
	}

	private Vector3 CellToWorld(Coords coords)
	{
		BoardCell cell = m_board.GetBoardCell(coords);
		if (null != cell && null != cell.transform)
		{
			return cell.transform.position;
		}
		return m_board.transform.TransformPoint(IsoWorld.IsoToWorld(coords.ToVector()));
	}
}
