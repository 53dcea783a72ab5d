/*
 * Holds the scene references for a two-sided card-game board (cells, god views, card piles, trophy
 * slots, tint groups) and keeps registries of the summons, aoes, dofuses and fight objects on it.
 * Setup runs through InitializeEnvironment, InitializePiles, InitializeGodViews and
 * InitializeSpawnArea. After StartInputs, a coroutine raycasts the mouse each frame and resolves
 * it into a logical target (CardTargetLocation) and a physical one (WithCardTargetLocation),
 * raising OnMouseTargetChanged and OnMousePhysicalTargetChanged. Enter, exit and removal
 * notifications are not applied at once: they are queued in "next" or "pending" fields and picked
 * up on the coroutine's next iteration. The Add/Remove methods keep the lists and the id
 * dictionary in step and reparent objects to their cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Core;
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class Board : MonoBehaviour
{
	/// <summary>
	/// SetCurrentBoardTarget treats columns 1 to ColumnCount - 2 as the summon/aoe area and every
	/// other column as the dofus area.
	/// </summary>
	public const int ColumnCount = 10;
	/// <summary>
	/// ExpandSpawnAreaSize walks LineCount minus IsoWorld.lineCountOffset lines of a column.
	/// </summary>
	public const int LineCount = 5;

	[SerializeField,Header("Cells")]
	protected BoardCellCollection m_cellCollection;
	
	[Header("Gods"), SerializeField]
	private BoardGodView m_allyBoardGodView;
	[SerializeField]
	private BoardGodView m_opponentBoardGodView;
	
	[Header("Companions"), SerializeField]
	private Transform m_allyCompanionContainer;
	[SerializeField]
	private Transform m_opponentCompanionContainer;
	
	[SerializeField, Header("Card Piles")]
	protected BoardPile m_allyDrawingPile;
	[SerializeField]
	protected BoardPile m_allyDiscardPile;
	[SerializeField]
	protected BoardPile m_opponentDrawingPile;
	[SerializeField]
	protected BoardPile m_opponentDiscardPile;
	
	[SerializeField, Header("Trophy Slots")]
	protected TrophySlots m_allyTrophySlots;
	[SerializeField]
	protected TrophySlots m_opponentTrophySlots;
	
	[SerializeField, Header("Sprite References")]
	protected EnvironmentDefinition.SpriteReferences m_allySpriteReferences;
	[SerializeField]
	protected EnvironmentDefinition.SpriteReferences m_opponentSpriteReferences;
	[SerializeField]
	protected TintedSpriteRendererGroup[] m_boardTintGroups;

	[Header("Prefabs"), SerializeField]
	protected GameObject m_spawnAreaSizeChanged;

	private GodView m_allyGodView;
	private GodView m_opponentGodView;

	private Camera m_camera;
	private EnvironmentDefinition m_allyEnvironmentDefinition;
	private EnvironmentDefinition m_opponentEnvironmentDefinition;
	
	/// <summary>
	/// Every object here has UpdateIfDirty called once per frame in LateUpdate.
	/// </summary>
	private readonly List<IsoObject> m_isoObjects = new List<IsoObject>();
	/// <summary>
	/// Keyed by Id and shared by summons, aoes and dofuses. Dictionary.Add throws if an Id is
	/// registered twice, so each Add method must be called once per object.
	/// </summary>
	private readonly Dictionary<int, FightObject> m_fightObjects = new Dictionary<int, FightObject>();
	private readonly List<SummonController> m_summons = new List<SummonController>();
	private readonly List<AoeController> m_aoes = new List<AoeController>();
	/// <summary>
	/// GetFightObjects reads index 0 as the allied entry and index 1 as the opponent's, so the
	/// order of AddDofus calls matters.
	/// </summary>
	private readonly List<DofusView> m_dofuses = new List<DofusView>();
	
	private CameraPlayground m_cameraPlayGround = new CameraPlayground();
	
	public BoardGodView AllyBoardGodView { get { return m_allyBoardGodView; } }
	public BoardGodView OpponentBoardGodView { get { return m_opponentBoardGodView; } }
	
	public BoardPile AllyDrawingPile { get { return m_allyDrawingPile; } }
	public BoardPile AllyDiscardPile { get { return m_allyDiscardPile; } }
	public BoardPile OpponentDrawingPile { get { return m_opponentDrawingPile; } }
	public BoardPile OpponentDiscardPile { get { return m_opponentDiscardPile; } }
	
	public TrophySlots AllyTrophySlots { get { return m_allyTrophySlots; } }
	public TrophySlots OpponentTrophySlots { get { return m_opponentTrophySlots; } }
	
	public List<SummonController> Summons { get { return m_summons; } }
	public List<AoeController> Aoes { get { return m_aoes; } }
	public List<DofusView> Dofuses { get { return m_dofuses; } }
	
	public GodView AllyGodView { get { return m_allyGodView; } }
	public GodView OpponentGodView { get { return m_opponentGodView; } }
	
	public EnvironmentDefinition GetAllyEnvironmentDefinition() { return m_allyEnvironmentDefinition; }
	public EnvironmentDefinition GetOpponentEnvironmentDefinition() { return m_opponentEnvironmentDefinition; }

	public EnvironmentDefinition.SpriteReferences GetOpponentSpriteReferences() { return m_opponentSpriteReferences; }
	
	/// <summary>
	/// Must run before input starts, because CheckInputs raycasts through m_camera.
	/// </summary>
	public void InitializeEnvironment(PlaygroundView.LoadParameters loadParameters)
	{
		m_camera = OmgMain.CameraBoard;
		// Falls back to the main camera when OmgMain has no board camera.
		if (null == m_camera) m_camera = Camera.main;
		
		m_cameraPlayGround.Initialize(Camera.main, GameSingleton.Instance.CameraUI);

		EnvironmentDefinition allyEnvironment = loadParameters.allyEnvironmentDefinition;
		EnvironmentDefinition opponentEnvironment = loadParameters.opponentEnvironmentDefinition;
		EnvironmentBackgroundDefinition backgroundDefinition = loadParameters.backgroundDefinition;
			
		
		m_allyEnvironmentDefinition = allyEnvironment;
		m_opponentEnvironmentDefinition = opponentEnvironment;
		
		m_cellCollection.Initialize(allyEnvironment, opponentEnvironment, backgroundDefinition);
		m_allySpriteReferences.Initialize(allyEnvironment);
		m_opponentSpriteReferences.Initialize(opponentEnvironment);
		
		// The pedestal sprite from the environment is replaced only when the load parameters
		// supply one.
		if (null != loadParameters.allyPedestal) m_allySpriteReferences.godPedestal.sprite = loadParameters.allyPedestal;
		if (null != loadParameters.opponentPedestal) m_opponentSpriteReferences.godPedestal.sprite = loadParameters.opponentPedestal;
		
		// With no background definition, the board tint groups are reset to white, which leaves
		// the sprites untinted.
		Color boardTint = (null == backgroundDefinition) ? Color.white : backgroundDefinition.BoardColorModifier;
		for (int i = 0, length = m_boardTintGroups.Length; i < length; ++i)
		{
			m_boardTintGroups[i].SetSpriteColors(boardTint);
		}
	}

	public void InitializePiles(CardBackAsset ally, CardBackAsset opponent)
	{
		m_allyDrawingPile.Initialize(ally);
		m_allyDiscardPile.Initialize(ally);
		m_opponentDrawingPile.Initialize(opponent);
		m_opponentDiscardPile.Initialize(opponent);
	}
	
	/// <summary>
	/// A null avatar leaves the matching GodView null after the old one is destroyed. Later calls
	/// check for that with null guards.
	/// </summary>
	public void InitializeGodViews(GodView allyAvatar, GodView opponentAvatar)
	{
		InitializeGodView(ref m_allyGodView, allyAvatar, m_allyBoardGodView, true);
        InitializeGodView(ref m_opponentGodView, opponentAvatar, m_opponentBoardGodView, false);

        // On the mobile UI the board god views are hidden. DisplayTargetHighlights and
        // SetGodsColorModifiers skip them under the same preference.
        if (PlayerPreferences.UseMobileUI)
        {
            m_allyBoardGodView.gameObject.SetActive(false);
            m_opponentBoardGodView.gameObject.SetActive(false);
        }
	}
	
	private void InitializeGodView(ref GodView godView, GodView avatar, BoardGodView boardGodView, bool isMine)
	{
		// Any GodView from an earlier call is destroyed first, so calling this again replaces the
		// view rather than stacking a second one.
		CleanGodView(ref godView, boardGodView);
		if (null != avatar)
		{
			godView = boardGodView.Initialize(avatar, isMine);
		}
	}
	
	private void CleanGodView<T>(ref T view, BoardGodView boardGodView) where T : Component
	{
		// The cast to UnityEngine.Object makes Unity's overloaded null check apply, so a view that
		// is already destroyed counts as null. Destroy is only called in play mode.
		if(null != (UnityEngine.Object)view && Application.isPlaying) Destroy(view.gameObject);
		view = null;
	}
	
	public void InitializeSpawnArea(FightSide side, int spawnAreaSize, EnvironmentDefinition definition)
	{
		if (side == FightSide.Allied)
		{
			m_cellCollection.SetAllySpawnLineCount(spawnAreaSize, definition);
		}
		else
		{
			m_cellCollection.SetOpponentSpawnLineCount(spawnAreaSize, definition);
		}
	}
	
	/// <summary>
	/// Set by CheckInputs: true on a frame whose mouse position differs from the previous frame's.
	/// </summary>
	public bool MouseIsMoving { get; protected set; }
	
	public CardTargetLocation CurrentMouseTarget { get { return m_currentMouseTarget; } }
	public WithCardTargetLocation CurrentPhysicalMouseTarget { get { return m_currentPhysicalMouseTarget; } }
	
	public Action<CardTargetLocation> OnMouseTargetChanged;
	public Action<WithCardTargetLocation> OnMousePhysicalTargetChanged;
	
	/// <summary>
	/// Nothing in UpdateInputsState takes effect until StartInputs has set this.
	/// </summary>
	protected bool m_inputsStartted = false;
	
	/// <summary>
	/// True while CheckInputs is running and hover notifications go to the "next" fields. When
	/// false, they go to the "pending" field.
	/// </summary>
	protected bool m_handlesInputs = false;
	
	protected Coroutine m_inputCoroutine;
	
	/// <summary>
	/// Logical target under the mouse. It is a cell or the target location of the hovered object.
	/// </summary>
	protected CardTargetLocation m_currentMouseTarget;
	
	protected WithCardTargetLocation m_currentPhysicalMouseTarget;
	
	/// <summary>
	/// While true, CheckInputs does not raycast, so mouse moves cannot replace this target. Enter
	/// notifications set it, raycast hits clear it.
	/// </summary>
	protected bool m_currentPhysicalMouseTargetLocked;
	
	/// <summary>
	/// Set when the current physical target is exited, removed or moved. CheckInputs then clears
	/// that target on its next iteration, unless a new target is queued or the target is re-entered
	/// first.
	/// </summary>
	protected bool m_currentPhysicalMouseTargetInvalidated;
	
	/// <summary>
	/// Queued target that CheckInputs applies at the start of its next iteration, before any
	/// raycast.
	/// </summary>
	protected WithCardTargetLocation m_nextPhysicalMouseTarget;
	
	protected bool m_nextPhysicalMouseTargetLocked;
	
	/// <summary>
	/// Target remembered while inputs are disabled. EnableInputs moves it into the next target.
	/// </summary>
	protected WithCardTargetLocation m_pendingPhysicalMouseTarget;
	
	protected bool m_pendingPhysicalMouseTargetLocked;
	
	public void StartInputs()
	{
		m_inputsStartted = true;
		UpdateInputsState();
	}
	
	/// <summary>
	/// Input is turned off while any menu is open. Call this again whenever the open-menu count
	/// changes.
	/// </summary>
	public void UpdateInputsState()
	{
		if (!m_inputsStartted) return;
		if (OmgMain.OpenedMenuCount > 0)
		{
			DisableInputs();
		}
		else
		{
			EnableInputs();
		}
	}
	
	private void EnableInputs()
	{
		// The coroutine is started only once while enabled, so repeated enables do not run
		// CheckInputs twice.
		if (null == m_inputCoroutine) m_inputCoroutine = StartCoroutine(CheckInputs());
		if (!m_handlesInputs)
		{
			// A target entered while a menu was open gets queued, so hover resumes on it without
			// the mouse moving.
			if (null != m_pendingPhysicalMouseTarget)
			{
				m_nextPhysicalMouseTarget = m_pendingPhysicalMouseTarget;
				m_pendingPhysicalMouseTarget = null;
			}
			m_handlesInputs = true;
		}
	}
	
	private void DisableInputs()
	{
		if (null != m_inputCoroutine)
		{
			StopCoroutine(m_inputCoroutine);
			m_inputCoroutine = null;
		}
		if (m_handlesInputs)
		{
			// Saves the target that would have been current after the next frame. That is the
			// queued one if the current target was invalidated, otherwise the current one.
			m_pendingPhysicalMouseTarget = m_currentPhysicalMouseTargetInvalidated ? m_nextPhysicalMouseTarget : m_currentPhysicalMouseTarget;
			m_pendingPhysicalMouseTargetLocked = m_currentPhysicalMouseTargetInvalidated ? m_nextPhysicalMouseTargetLocked : m_currentPhysicalMouseTargetLocked;
			// Clearing both targets raises the change callbacks with null, so listeners drop their
			// hover state while a menu is open.
			SetCurrentMouseTarget(null);
			SetCurrentPhysicalMouseTarget(null, false);
			m_nextPhysicalMouseTarget = null;
			m_handlesInputs = false;
		}
	}
	
	/// <summary>
	/// Enter events from objects queue a locked target. A locked target suppresses raycasting, so
	/// the entered object stays hovered even though the mouse keeps moving over it.
	/// </summary>
	public void NotifyMouseEnter(WithCardTargetLocation target)
	{
		if (m_handlesInputs)
		{
			if (!ReferenceEquals(target, m_currentPhysicalMouseTarget))
			{
				m_nextPhysicalMouseTarget = target;
				m_nextPhysicalMouseTargetLocked = true;
			}
			else
			{
				m_currentPhysicalMouseTargetInvalidated = false;
			}
		}
		else
		{
			m_pendingPhysicalMouseTarget = target;
		}
	}
	
	/// <summary>
	/// Exiting the current target does not clear it right away. It is only flagged, and CheckInputs
	/// clears it on its next iteration. Exiting a queued or pending target just drops it.
	/// </summary>
	public void NotifyMouseExit(WithCardTargetLocation target)
	{
		if (m_handlesInputs)
		{
			if (ReferenceEquals(m_currentPhysicalMouseTarget, target))
			{
				m_currentPhysicalMouseTargetInvalidated = true;
			}
			else if (ReferenceEquals(m_nextPhysicalMouseTarget, target))
			{
				m_nextPhysicalMouseTarget = null;
			}
		}
		else if (ReferenceEquals(m_pendingPhysicalMouseTarget, target))
		{
			m_pendingPhysicalMouseTarget = null;
		}
	}
	
	/// <summary>
	/// Same bookkeeping as NotifyMouseExit. RemoveSummon and RemoveAoe call it so a removed object
	/// cannot stay hovered.
	/// </summary>
	public void NotifyWithCardTargetLocationRemoved(WithCardTargetLocation target)
	{
		if (m_handlesInputs)
		{
			if (ReferenceEquals(m_currentPhysicalMouseTarget, target))
			{
				m_currentPhysicalMouseTargetInvalidated = true;
			}
			else if (ReferenceEquals(m_nextPhysicalMouseTarget, target))
			{
				m_nextPhysicalMouseTarget = null;
			}
		}
		else if (ReferenceEquals(m_pendingPhysicalMouseTarget, target))
		{
			m_pendingPhysicalMouseTarget = null;
		}
	}
	
	protected void SetCurrentMouseTarget(CardTargetLocation value)
	{
		m_currentMouseTarget = value;
		if (null != OnMouseTargetChanged) OnMouseTargetChanged(value);
	}
	
	protected void SetCurrentPhysicalMouseTarget(WithCardTargetLocation target, bool locked)
	{
		m_currentPhysicalMouseTarget = target;
		m_currentPhysicalMouseTargetLocked = locked;
		// Applying any target, null included, clears the invalidation flag.
		m_currentPhysicalMouseTargetInvalidated = false;
		if (null != OnMousePhysicalTargetChanged) OnMousePhysicalTargetChanged(target);
	}
	
	/// <summary>
	/// Each iteration first applies a queued target, or else clears an invalidated one. Only then
	/// does it check mouse movement, so queued changes win over raycasts in the same frame.
	/// </summary>
	protected IEnumerator CheckInputs()
	{
		// Starting at MaxValue makes the first frame count as a move, so the first iteration
		// raycasts.
		Vector3 previousMousePosition = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		while(true)
		{
			Vector3 mousePosition = Input.mousePosition;
			
			if (null != m_nextPhysicalMouseTarget)
			{
				SetCurrentMouseTarget(m_nextPhysicalMouseTarget.GetCardTargetLocation());
				SetCurrentPhysicalMouseTarget(m_nextPhysicalMouseTarget, m_nextPhysicalMouseTargetLocked);
				m_nextPhysicalMouseTarget = null;
			}
			else if (m_currentPhysicalMouseTargetInvalidated)
			{
				SetCurrentPhysicalMouseTarget(null, false);
			}
			
			if (mousePosition != previousMousePosition)
			{
				MouseIsMoving = true;
				// A locked physical target keeps both targets as they are until something unlocks
				// or replaces it.
				if (!m_currentPhysicalMouseTargetLocked)
				{
					Ray ray = m_camera.ScreenPointToRay(mousePosition);
					
					RaycastHit hit;
					if (IsoWorld.activeCollider.Raycast(ray, out hit, float.PositiveInfinity))
					{
						Vector3 location = IsoWorld.WorldPositionToIso(hit.point);
						Coords coords = location.ToCoords(); 
						// On a cell, the target is resolved again only when the mouse's cell
						// coordinates change. Any non-cell target is resolved again on every move.
						if (null != m_currentMouseTarget)
						{
							if (m_currentMouseTarget.IsCell)
							{
								CardTargetCell previousTargetCell = (CardTargetCell)m_currentMouseTarget;
								if (previousTargetCell.Coords != coords)
								{
									SetCurrentBoardTarget(coords);
								}
							}
							else
							{
								SetCurrentBoardTarget(coords);
							}
						}
						else
						{
							SetCurrentBoardTarget(coords);
						}
					}
					else
					{
						// A miss, such as pointing off the board, clears both targets. Each
						// callback is raised only if something was set.
						if (null != m_currentMouseTarget)
						{
							SetCurrentMouseTarget(null);
						}
						if (null != m_currentPhysicalMouseTarget)
						{
							SetCurrentPhysicalMouseTarget(null, false);
						}
					}
				}
			}
			else
			{
				MouseIsMoving = false;
			}
			yield return null;
			// Updated after the yield, so the next iteration compares against this frame's
			// position.
			previousMousePosition = mousePosition;
		}
	}
	
	/// <summary>
	/// Example: coords (5,2) lie inside columns 1 to 8, so summons are checked before aoes and a
	/// summon wins when both share the cell. Coords (0,2) or (9,2) only check dofuses. When nothing
	/// matches, the target becomes a plain cell and any physical target is cleared.
	/// </summary>
	protected void SetCurrentBoardTarget(Coords coords)
	{
		if (coords.x > 0 && coords.x < ColumnCount - 1)
		{
			int summonsCount = m_summons.Count;
			for (int i = 0; i < summonsCount; ++i)
			{
				SummonController summon = m_summons[i];
				if (summon.Coords  == coords)
				{
					SetCurrentMouseTarget(summon.GetCardTargetLocation());
					SetCurrentPhysicalMouseTarget(summon, false);
					return;
				}
			}
			
			int aoesCount = m_aoes.Count;
			for (int i = 0; i < aoesCount; ++i)
			{
				AoeController aoe = m_aoes[i];
				if (aoe.Coords  == coords)
				{
					SetCurrentMouseTarget(aoe.GetCardTargetLocation());
					SetCurrentPhysicalMouseTarget(aoe, false);
					return;
				}
			}
		}
		else
		{
			int dofusesCount = m_dofuses.Count;
			for (int i = 0; i < dofusesCount; ++i)
			{
				DofusView dofus = m_dofuses[i];
				if (dofus.Coords  == coords)
				{
					SetCurrentMouseTarget(dofus.GetCardTargetLocation());
					SetCurrentPhysicalMouseTarget(dofus, false);
					return;
				}
			}
		}
		CardTargetCell cell = new CardTargetCell(coords);
		SetCurrentMouseTarget(cell);
			
		if (null != m_currentPhysicalMouseTarget)
		{
			SetCurrentPhysicalMouseTarget(null, false);
		}
	}
	
	/// <summary>
	/// When the mouse is on a cell and the card's CastTarget is AnyGod, the allied god is returned
	/// in place of the cell. Every other case returns the current target unchanged.
	/// </summary>
	public CardTargetLocation GetMouseTargetForCard(CardData cardData)
	{
		if (null != m_currentMouseTarget && m_currentMouseTarget.IsCell)
		{
			switch(cardData.CastTarget)
			{
			case CastTarget.AnyGod: return new CardTargetGod(FightSide.Allied);
			default: return m_currentMouseTarget;
			}
		}
		return m_currentMouseTarget;
	}

	public void AnimationTrigger_PlayGodsIntroAnimation()
	{
		if (null != m_allyGodView) StartCoroutine(m_allyGodView.PlaySpawnAnimation());
		if (null != m_opponentGodView) StartCoroutine(m_opponentGodView.PlaySpawnAnimation());
	}
	
	public void AnimationTrigger_EndBoardCellsIntroAnimation()
	{
		m_cellCollection.AnimationTrigger_EndIntroAnimation();
	}
	
	public void RegisterIsoObject(IsoObject instance)
	{
		m_isoObjects.Add(instance);
	}
	
	public void UnregisterIsoObject(IsoObject instance)
	{
		m_isoObjects.Remove(instance);
	}
	
	public void AddSummon(SummonController summon)
	{
		// Runs first so summon.Parent is the containing cell before ShowDofusAttacker uses it.
		UpdateContainerCell(summon);

		int inFrontOfDofusCollum = BoardHelper.GetInFrontOfDofusColumn(summon.IsMine);
		
		// A summon placed in the column BoardHelper gives for its side marks that cell as
		// attacking the dofus.
		if (summon.Coords.x == inFrontOfDofusCollum)
		{
			ShowDofusAttacker(summon.Parent);
		}
		
		m_summons.Add(summon);
		m_fightObjects.Add(summon.Id, summon);
	}
	
	public void RemoveSummon(SummonController summon)
	{
		int inFrontOfDofusCollum = BoardHelper.GetInFrontOfDofusColumn(summon.IsMine);
		
		if (summon.Coords.x == inFrontOfDofusCollum)
		{
			HideDofusAttacker(summon.Parent);
		}
		
		m_summons.Remove(summon);
		m_fightObjects.Remove(summon.Id);

        // This runs after the list removal, so Exists only finds other summons. The shared model
        // definition is unloaded when the last summon using it goes, and never in asset-bundle
        // simulation mode.
        if (!AssetBundleManager.simulationMode && !m_summons.Exists(controller => controller.Definition == summon.Definition))
            summon.CardInstance.TradingCard.CardDataAsset.UnloadModelDefinition();

		NotifyWithCardTargetLocationRemoved(summon);
	}
	
	public void AddAoe(AoeController aoe)
	{
		UpdateContainerCell(aoe);
		
		// Trap aoes show a marker on their parent cell. RemoveAoe hides it the same way.
		if (aoe.Is(AoeType.Trap))
		{
			m_cellCollection.ShowTrap(aoe.Parent);
		}
		
		m_aoes.Add(aoe);
		m_fightObjects.Add(aoe.Id, aoe);
	}
	
	public void RemoveAoe(AoeController aoe)
	{
		if (aoe.Is(AoeType.Trap))
		{
			m_cellCollection.HideTrap(aoe.Parent);
		}
		
		m_aoes.Remove(aoe);
		m_fightObjects.Remove(aoe.Id);
		
		// As in RemoveSummon, the model definition is unloaded only when no remaining aoe shares
		// it.
		if (!AssetBundleManager.simulationMode && !m_aoes.Exists(controller => controller.Definition == aoe.Definition))
            aoe.CardInstance.TradingCard.CardDataAsset.UnloadModelDefinition();
		
		NotifyWithCardTargetLocationRemoved(aoe);
	}
	
	public void AddDofus(DofusView dofus)
	{
		UpdateContainerCell(dofus);
		
		m_dofuses.Add(dofus);
		m_fightObjects.Add(dofus.Id, dofus);
	}
	
	/// <summary>
	/// Works out the object's cell from its local iso position and makes that cell its Parent.
	/// Example: position (3.6, 2.9) rounds x and truncates y, giving coords (4,2). If the mouse is
	/// on that cell, the object is queued as the next unlocked physical target so hover picks it
	/// up. If the object was already the physical target, it is invalidated.
	/// </summary>
	public BoardCell UpdateContainerCell(BoardObject boardObject)
	{
		Vector3 location = boardObject.LocalIsoPosition;
		Coords coords = new Coords(Mathf.RoundToInt(location.x), (int)location.y);
		BoardCell cell = m_cellCollection.GetCell(coords);
		boardObject.Parent = cell;
		if (null != m_currentMouseTarget  && m_currentMouseTarget.IsCell)
		{
			Coords targetCoords = ((CardTargetCell)m_currentMouseTarget).Coords;
			if (targetCoords == coords)
			{
				m_nextPhysicalMouseTarget = boardObject;
				m_nextPhysicalMouseTargetLocked = false;
			}
		}
		if (ReferenceEquals(m_currentPhysicalMouseTarget, boardObject))
		{
			m_currentPhysicalMouseTargetInvalidated = true;
		}
		return cell;
	}
	
	/// <summary>
	/// The fighter's index gives a side, and every summon on that side has its summoning sickness
	/// cleared.
	/// </summary>
	public void ClearSummoningSickness(Fighter fighter)
	{
		FightSide side = OmgMain.FightInfo.GetSide(fighter.Index);
		int length = m_summons.Count;
		for (int i = 0; i < length; ++i)
		{
			var controller = m_summons[i];
			if (controller.FightSide == side)
			{
				controller.HasSummoningSickness = false;
			}
		}
	}

	/// <summary>
	/// Sets the spawn line count like InitializeSpawnArea does. When the size is above 1, it also
	/// puts a marker prefab instance under each cell of the column BoardHelper returns for that
	/// side and size.
	/// </summary>
	public void ExpandSpawnAreaSize(FightSide side, int spawnAreaSize, EnvironmentDefinition definition)
	{
		bool isAllySpawnArea = side == FightSide.Allied;
		if (isAllySpawnArea)
		{
			m_cellCollection.SetAllySpawnLineCount(spawnAreaSize, definition);
		}
		else
		{
			m_cellCollection.SetOpponentSpawnLineCount(spawnAreaSize, definition);
		}

		if (spawnAreaSize > 1)
		{
			int column = BoardHelper.GetColumn(isAllySpawnArea, spawnAreaSize);
			int lineCount = LineCount - IsoWorld.lineCountOffset;
			for (int i = 0; i < lineCount; ++i)
			{
				BoardCell cell = m_cellCollection.GetCell(column, i);
				GameObject expendGO = Instantiate(m_spawnAreaSizeChanged);
				expendGO.transform.SetParent(cell.transform, false);
			}
		}
	}

	/// <summary>
	/// An empty dictionary resets the board, gods, piles, cells and fight objects to white.
	/// Otherwise the board and piles are dimmed, and each fight object is lit if its synchronized
	/// coords match a cell in any list. The object is marked targeted when that list's key is
	/// Target.
	/// </summary>
	public void DisplayTargetHighlights(Dictionary<CardTargetHighlightType, IEnumerable<CardTargetLocationPlayable>> highlights, Color highlightColor, Color disabledColor)
	{
		int typeCount = highlights.Count;
		if (typeCount == 0)
		{
			Color c = Color.white;
			SetBoardColorModifier(c);
			SetGodsColorModifiers(c);
			SetDecksColorModifiers(c);
			m_cellCollection.SetTargetHighlights(c);
			foreach (FightObject fightObject in m_fightObjects.Values)
			{
				fightObject.SetTargetHighlight(c, false);
			}
			if (!PlayerPreferences.UseMobileUI)
			{
				m_allyBoardGodView.SetTargetHighlight(c, false);
				m_opponentBoardGodView.SetTargetHighlight(c, false);
			}
		}
		else
		{
			SetBoardColorModifier(disabledColor);
			SetDecksColorModifiers(disabledColor);
			foreach (FightObject fightObject in m_fightObjects.Values)
			{
				bool targeted = false;
				bool handled = false;
				FightObjectSynchronizedState state = OmgMain.BoardSynchronizedState.Get(fightObject.Id);
				// Objects with no synchronized state stay dimmed and untargeted.
				if (state != null)
				{
					Coords coords = state.coords;
					foreach (var pair in highlights)
					{
						// The first highlight list that contains the object's cell decides its
						// state. Later lists are skipped.
						if (handled) break;
						bool isTarget = pair.Key == CardTargetHighlightType.Target;
						foreach (CardTargetLocationPlayable location in pair.Value)
						{
							if (location.IsCell)
							{
								Coords c = ((CardTargetCell)location).Coords;
								if (c == coords)
								{
									handled = true;
									targeted = isTarget;
									break;
								}
							}
						}
					}
				}
				fightObject.SetTargetHighlight(handled ? highlightColor : disabledColor, targeted);
			}
			Color allyGodColor = disabledColor;
			bool allyGodTargeted = false;
			Color opponentGodColor = disabledColor;
			bool opponentGodTargeted = false;
			// Cells are dimmed in Prepare, highlighted ones are tinted, then Apply commits them.
			// Tinting outside that pair would not follow the same path.
			m_cellCollection.PrepareTargetHighlights(disabledColor);
			foreach (var pair in highlights)
			{
				CardTargetHighlightType type = pair.Key;
				bool isTarget = type == CardTargetHighlightType.Target;
				foreach (CardTargetLocationPlayable location in pair.Value)
				{
					if (location.IsCell)
					{
						Coords c = ((CardTargetCell)location).Coords;
						BoardCell cell = m_cellCollection.GetCell(c);
						if (null != cell)
						{
							TintedSpriteRendererGroup tintGroup = cell.tintGroup;
							if (null != tintGroup) tintGroup.color = highlightColor;
						}
					}
					else if (location.IsGod)
					{
						CardTargetGod godTarget = (CardTargetGod)location;
						// God entries pick a side through IsMyAvatar. If several entries target
						// the same side, the last one processed sets its color and targeted flag.
						if (godTarget.IsMyAvatar)
						{
							allyGodColor = highlightColor;
							allyGodTargeted = isTarget;
						}
						else
						{
							opponentGodColor = highlightColor;
							opponentGodTargeted = isTarget;
						}
					}
				}
			}
			m_cellCollection.ApplyTargetHighlights();
			if (!PlayerPreferences.UseMobileUI)
			{
				m_allyBoardGodView.SetTargetHighlight(allyGodColor, allyGodTargeted);
				m_opponentBoardGodView.SetTargetHighlight(opponentGodColor, opponentGodTargeted);
			}
		}
	}
	
	protected void SetBoardColorModifier(Color color)
	{
		int length = m_boardTintGroups.Length;
		for (int i = 0; i < length; ++i)
		{
			var instance = m_boardTintGroups[i];
			instance.color = color;
			// Renderers are refreshed only when setting the color left the group dirty.
			if (instance.isDirty)
			{
				instance.UpdateRenderers();
			}
		}
	}

	protected void SetGodsColorModifiers(Color color)
	{
		if (!PlayerPreferences.UseMobileUI)
		{
			m_allyGodView.ColorModifier = color;
			m_opponentGodView.ColorModifier = color;
		}
	}

	protected void SetDecksColorModifiers(Color color)
	{
		m_allyDrawingPile.ColorModifier = color;
		m_allyDiscardPile.ColorModifier = color;
		m_opponentDrawingPile.ColorModifier = color;
		m_opponentDiscardPile.ColorModifier = color;
	}
	
	/// <summary>
	/// Nothing is shown for zero or negative movement points.
	/// </summary>
	public void ShowMovementTooltip(Coords start, FightSide side, int movementPoints)
	{
		if (movementPoints > 0)
		{
			// Direction is +1 when the side is mine on an unreversed board, or not mine on a
			// reversed one. It is -1 otherwise. Example: an opponent side on an unreversed board
			// gives -1.
			int movementDirection = side.IsMine() == !IsoWorld.reversed ? 1 : -1;
			m_cellCollection.ShowMovementTooltip(start, movementDirection, movementPoints);
		}
	}
	
	public void HideMovementTooltip()
	{
		m_cellCollection.HideMovementTooltip();
	}

	public void ShowAffectedTooltip(IEnumerable<CardTargetLocationPlayable> targets)
	{
		m_cellCollection.ShowAffectedTooltip(targets);
	}
	
	public void HideAffectedTooltip()
	{
		m_cellCollection.HideAffectedTooltip();
	}

	public void ShowDofusAttacker(BoardCell cell)
	{
		m_cellCollection.ShowDofusAttacker(cell);
	}
	
	public void HideDofusAttacker(BoardCell cell)
	{
		m_cellCollection.HideDofusAttacker(cell);	
	}
	
	public void ShowTrap(BoardCell cell)
	{
		m_cellCollection.ShowTrap(cell);
	}
	
	public void HideTrap(BoardCell cell)
	{
		m_cellCollection.HideTrap(cell);	
	}
	
	public void HighlightCellContent(BoardCell cell, bool value)
	{
		m_cellCollection.HighlightCellContent(cell, value);
	}
	
	/// <summary>
	/// Each enum value maps to its own effect class. Unknown types return without adding anything
	/// to the cell collection.
	/// </summary>
	public void AddEffect(BoardCellEffect.Type type, BoardCellEffect.Parameters parameters, Vector2 origin)
	{
		BoardCellEffect effect;
		switch (type)
		{
			case BoardCellEffect.Type.Circle:
				effect = CreateEffect<BoardCellCircleEffect, BoardCellCircleEffect.Parameters>(parameters, origin);
				break;
			case BoardCellEffect.Type.Disc:
				effect = CreateEffect<BoardCellDiscEffect, BoardCellDiscEffect.Parameters>(parameters, origin);
				break;
			case BoardCellEffect.Type.Rectangle:
				effect = CreateEffect<BoardCellRectangleEffect, BoardCellRectangleEffect.Parameters>(parameters, origin);
				break;
			case BoardCellEffect.Type.Area:
				effect = CreateEffect<BoardCellAreaEffect, BoardCellAreaEffect.Parameters>(parameters, origin);
				break;
			case BoardCellEffect.Type.CrossWave:
				effect = CreateEffect<BoardCellCrossWaveEffect, BoardCellCrossWaveEffect.Parameters>(parameters, origin);
				break;
			case BoardCellEffect.Type.Cross:
				effect = CreateEffect<BoardCellCrossEffect,BoardCellCrossEffect.Parameters>(parameters, origin);
				break;
			case BoardCellEffect.Type.ColumnWave:
				effect = CreateEffect<BoardCellColumnWaveEffect,BoardCellColumnWaveEffect.Parameters>(parameters, origin);
				break;
			case BoardCellEffect.Type.Column:
				effect = CreateEffect<BoardCellColumnEffect, BoardCellColumnEffect.Parameters>(parameters, origin);
				break;
			case BoardCellEffect.Type.LineWave:
				effect = CreateEffect<BoardCellLineWaveEffect, BoardCellLineWaveEffect.Parameters>(parameters, origin);
				break;
			case BoardCellEffect.Type.Line:
				effect = CreateEffect<BoardCellLineEffect, BoardCellLineEffect.Parameters>(parameters, origin);
				break;
			default:
				return;
		}
		m_cellCollection.AddEffect(effect);
	}
	
	/// <summary>
	/// The parameters object is assigned as passed, so it must be the type the chosen effect class
	/// expects.
	/// </summary>
	protected BoardCellEffect CreateEffect<EffectType, ParametersType>(BoardCellEffect.Parameters parameters, Vector2 origin) where EffectType : BoardCellEffect, new() where ParametersType : BoardCellEffect.Parameters
	{
		EffectType effect = new EffectType();
		effect.origin = origin;
		effect.parameters = parameters;
		return effect;
	}

	public BoardCell GetBoardCell(Coords coords)
	{
		return m_cellCollection.GetCell(coords);
	}
	
	public BoardCell GetBoardCell(Vector2 location)
	{
		return m_cellCollection.GetCell(location);
	}
	
	public Vector2 GetBoardCellLocation(Coords coords)
	{
		return m_cellCollection.GetCellLocation(coords);
	}

	/// <summary>
	/// FightSide.None yields nothing. Neutral yields neutral summons of any family. Allied and
	/// Opponent yield summons filtered by family (SummonFamily.None means any family) and then the
	/// dofus at index 0 or 1.
	/// </summary>
	public IEnumerable<FightObject> GetFightObjects(FightSide side, SummonFamily family)
	{
		if (FightSide.None != side)
		{
			foreach (SummonController controller in m_summons)
			{
				if (controller.Definition.side == side && ((FightSide.Neutral == side) || (SummonFamily.None == family || controller.Family == family)))
				{
					yield return controller;
				}
			}
		}
		if (FightSide.Allied == side)
		{
			yield return m_dofuses[0];
		}
		if (FightSide.Opponent == side)
		{
			yield return m_dofuses[1];
		}
		yield break;
	}
	
	public Option<FightObject> GetFightObjectAt(Coords coords)
	{
		// Searches summons, aoes and dofuses together. If several share coords, which one is found
		// depends on dictionary enumeration order.
		return m_fightObjects.Values.FirstOrDefault(f => f.Coords == coords);
	}
	
	public Option<SummonController> GetSummoningAt(Coords coords)
	{
		return m_summons.FirstOption(s => s.Coords == coords);
	}
	
	public Option<AoeController> GetAoeAt(Coords coords)
	{
		return m_aoes.FirstOption(a => a.Coords == coords);
	}
	
	public Option<DofusView> GetDofusAt(Coords coords)
	{
		return m_dofuses.FirstOption(d => d.Coords == coords);
	}
	
	/// <summary>
	/// Returns null for ids that were never registered or have been removed.
	/// </summary>
	public FightObject GetFightObject(int id)
	{
		FightObject result;
		if (m_fightObjects.TryGetValue(id, out result))
		{
			return result;
		}
		return null;
	}

	/// <summary>
	/// Linear scan over the summons. Returns null when no summon holds that card instance.
	/// </summary>
	public SummonController GetSummonWithCardInstanceId(CardInstanceId cardInstanceId)
	{
		int length = m_summons.Count;
		for (int i = 0; i < length; ++i)
		{
			SummonController summon = m_summons[i];
			if (summon.CardInstance.Id == cardInstanceId)
			{
				return summon;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns null for any side or pile type outside the four pairs handled.
	/// </summary>
	public BoardPile GetPile(FightSide side, BoardPile.PileType type)
	{
		switch(side)
		{
			case FightSide.Allied: 
				switch(type)
				{
					case BoardPile.PileType.Deck: return m_allyDrawingPile;
					case BoardPile.PileType.Graveyard: return m_allyDiscardPile;
				}
				break;
			case FightSide.Opponent:
				switch(type)
				{
					case BoardPile.PileType.Deck: return m_opponentDrawingPile;
					case BoardPile.PileType.Graveyard: return m_opponentDiscardPile;
				}
				break;
		}
		return null;
	}

	/// <summary>
	/// Throws ArgumentOutOfRangeException when the player's side is neither Allied nor Opponent.
	/// </summary>
	public BoardPile GetDrawingPile(int playerIndex)
	{
		switch(OmgMain.FightInfo.GetSide(playerIndex))
		{
			case FightSide.Allied: return m_allyDrawingPile;
			case FightSide.Opponent: return m_opponentDrawingPile;
			default: throw new ArgumentOutOfRangeException();
		}
	}

	public BoardPile GetDiscardPile(int playerIndex)
	{
		switch(OmgMain.FightInfo.GetSide(playerIndex))
		{
			case FightSide.Allied: return m_allyDiscardPile;
			case FightSide.Opponent: return m_opponentDiscardPile;
			default: throw new ArgumentOutOfRangeException();
		}
	}
	
	private void Update()
	{
		m_cameraPlayGround.ManualUpdate();
	}
	
	/// <summary>
	/// Running in LateUpdate means iso objects moved during this frame's Update calls refresh once,
	/// before rendering.
	/// </summary>
	protected void LateUpdate()
	{
		int length = m_isoObjects.Count;
		for (int i = 0; i < length; ++i)
		{
			m_isoObjects[i].UpdateIfDirty();
		}

		m_cameraPlayGround.LateUpdate();
	}
}
