using System.Collections;
using System.Collections.Generic;
using Assets.Code.Game.Main;
using UnityEngine;
using Color = UnityEngine.Color;

/// <summary>
/// Encapsulates the creation and management of board cell instances.
/// </summary>
[ExecuteInEditMode]
public class BoardCellCollection : MonoBehaviour
{
	/// <summary>
	/// Set of available board cells.
	/// </summary>
	[HideInInspector]
	[SerializeField]
	protected BoardCell[] m_cells;

	#region Sprite references

	[Header("Sprite References")]
	[SerializeField]
	protected Sprite m_blockedCell;

	#endregion Sprite references

	#region Effect configuration

	[Space]
	[SerializeField]
	protected float m_dofusAttackerHeight;
	[SerializeField]
	protected float m_dofusAttackerDuration;

	[Space]
	[SerializeField]
	protected float m_cellHighlightContentOffset;

	#endregion Effect configuration

	#region Intro animation

	[Header("Intro Animation")]
	[SerializeField]
	protected AnimationCurve m_introAnimationCurve;
	[SerializeField]
	protected AnimationCurve m_introAnimationDelay;
	[SerializeField]
	protected float m_introDuration;

	#endregion Intro animation

	#region Spawn area configuration

	[Header("Spawn Area Configuration")]
	[SerializeField, Range(1, 3)]
	protected int m_allySpawnLineCount = 1;
	[SerializeField, Range(1, 3)]
	protected int m_opponentSpawnLineCount = 1;

	#endregion Spawn area configuration

	/// <summary>
	/// Active cell instances used in gameplay.
	/// </summary>
	protected BoardCell[] m_activeCells;

	/// <summary>
	/// Set of all the effects currently active on the board.
	/// </summary>
	protected List<BoardCellEffect> m_activeEffects = new List<BoardCellEffect>();

	/// <summary>
	/// The board cell to use when the green spell layout is visible.
	/// </summary>
	protected List<BoardCell> m_movementTooltipActiveCells = new List<BoardCell>(8);

	/// <summary>
	/// The board cell to use when the yellow spell layout is visible.
	/// </summary>
	protected List<BoardCell> m_affectedTooltipActiveCells = new List<BoardCell>();

	/// <summary>
	/// The active coroutine managing all other coroutines
	/// for the current cell effects.
	/// </summary>
	protected Coroutine m_effectsCoroutine;

	#region Pre-defined effect configuration

	[Header("Pre-defined Effects Configuration")]
	[SerializeField]
	protected float m_movementTooltipHeight = 0.2f;
	[SerializeField]
	protected float m_movementTooltipWaypointHeight = 0.35f;

	[SerializeField]
	protected float m_movementTooltipTweebDuration = 1f / 15f;
	[SerializeField]
	protected float m_movementTooltipTweenDelta = 0.05f;

	[Space]
	[SerializeField]
	protected float m_affectedTooltipHeight = 0.3f;

	[SerializeField]
	protected float m_affectedTweenDuration = 1f / 15f;

	[Space]
	[SerializeField]
	protected float m_trapHeight = -0.3f;

	[SerializeField]
	protected float m_trapDuration = 0.25f;

	#endregion Pre-defined effect configuration

	#region Editor-only settings

	[Range(0f, 1f), NonEditable]
	[SerializeField]
	protected float m_introAnimationProgress = 1f;

	#endregion Editor-only settings

	#region Initialization

	/// <summary>
	/// Initializes the cell collection using the given value as the number of lines to show.
	/// </summary>
	/// <param name="ally">The ally environment definition to use for normal and spawn cells.</param>
	/// <param name="opponent">The opponent environment definition to use for normal and spawn cells.</param>
	public void Initialize(EnvironmentDefinition ally, EnvironmentDefinition opponent, EnvironmentBackgroundDefinition background)
	{
		// The board always has 5 columns per line; lineCountOffset removes some of them for play,
		// for example an offset of 2 leaves 3 playable cells per line.
		var lineCount = 5 - IsoWorld.lineCountOffset;
		var lineOffset = IsoWorld.lineOffset;

		// 10 lines of the reduced width; for example 3 cells per line gives 30 active cells.
		var totalCellCount = 10 * lineCount;

		// Without a background definition the colours are left untinted by multiplying with white.
		var backgroundColor = (null != background ? background.BoardColorModifier : Color.white);

		Sprite sprite1, sprite2, spawnZoneIndicator1, spawnZoneIndicator2;
		if (null != ally)
		{
			sprite1 = ally.cell;
			// Spawn cells fall back to the normal cell sprite when the definition has no dedicated
			// spawn sprite.
			sprite2 = (null != ally.cellSpawn ? ally.cellSpawn : sprite1);
			spawnZoneIndicator1 = ally.cellSpawnIndicator;
			spawnZoneIndicator2 = ally.cellSpawnIndicatorBonus;
		}
		else
		{
			sprite1 = null;
			sprite2 = null;
			spawnZoneIndicator1 = null;
			spawnZoneIndicator2 = null;
		}

		
		// Ally lines are 1 to 4; lines 0 and 9 are not set up here and stay as they are in the
		// scene.
		for (var i = 1; i < 5; i++)
		{
			// With a spawn line count of 2, lines 1 and 2 use the spawn sprite and lines 3 and 4
			// use the normal one.
			var spawnable = (i <= m_allySpawnLineCount);
			// Only the first line gets the plain spawn indicator; deeper lines get the bonus
			// indicator.
			var sprite = (i <= 1 ? spawnZoneIndicator1 : spawnZoneIndicator2);

			this.SetupLine(i, lineOffset, lineCount, (spawnable ? sprite2 : sprite1), sprite, spawnable, backgroundColor);
		}

		Sprite sprite3, sprite4, spawnZoneIndicator3, spawnZoneIndicator4;
		if (null != opponent)
		{
			sprite3 = opponent.cell;
			sprite4 = (null != opponent.cellSpawn ? opponent.cellSpawn : sprite3);
			spawnZoneIndicator3 = opponent.cellSpawnIndicator;
			spawnZoneIndicator4 = opponent.cellSpawnIndicatorBonus;
		}
		else
		{
			sprite3 = null;
			sprite4 = null;
			spawnZoneIndicator3 = null;
			spawnZoneIndicator4 = null;
		}
		
		// Opponent lines are 5 to 8, mirroring the ally side.
		for (var j = 5; j < 9; j++)
		{
			// With a spawn line count of 2, lines 7 and 8 are spawnable.
			var spawnable = (j >= 9 - m_opponentSpawnLineCount);
			// Mirrors the ally rule: line 8 gets the plain indicator and lines 5 to 7 the bonus
			// one.
			var sprite = (j + 1 < 9 ? spawnZoneIndicator4 : spawnZoneIndicator3);

			this.SetupLine(j, lineOffset, lineCount, (spawnable ? sprite4 : sprite3), sprite, spawnable, backgroundColor);
		}
		
		m_activeCells = new BoardCell[totalCellCount];
		if (IsoWorld.reversed)
		{
			// The reversed layout centres the playable width by half the removed columns; for
			// example an offset of 2 skips 1 column.
			var lineOffsetI = IsoWorld.lineCountOffset >> 1;
			for (var i = 0; i < 10; i++)
			{
				for (var j = 0; j < lineCount; j++)
				{
					// Reversed view flips both axes; with 3 cells per line and a skip of 1, active
					// index 0 maps to storage cell 5*10 - 2 = 48.
					m_activeCells[lineCount * i + j] = m_cells[5 * (10 - i) - (j + lineOffsetI + 1)];
				}
			}
		}
		else
		{
			for (var i = 0; i < 10; i++)
			{
				for (var j = 0; j < lineCount; j++)
				{
					// Storage keeps full 5-wide lines; for example with an offset of 1, active
					// cell (2, 0) is storage cell 11.
					m_activeCells[lineCount * i + j] = m_cells[5 * i + (j + lineOffset)];
				}
			}
		}
		
	}

	/// <summary>
	/// Sets up a cell line with the data received.
	/// </summary>
	/// <param name="x">The associated x value.</param>
	/// <param name="lineOffset">The line offsets.</param>
	/// <param name="actualLineCount">The actual line count.</param>
	/// <param name="sprite">The sprite asset.</param>
	/// <param name="spawnIndicator">The spawn indicator.</param>
	/// <param name="spawnable">if set to <c>true</c> [roundSpawnable].</param>
	/// <param name="backgroundColor">Color of the background.</param>
	protected void SetupLine(int x, int lineOffset, int actualLineCount, Sprite sprite, Sprite spawnIndicator, bool spawnable, Color backgroundColor)
	{
		// Alternating columns are darkened to 90 percent to give a checkered look, still tinted by
		// the background colour.
		var darkenedColor = new Color(0.9f, 0.9f, 0.9f, 1f) * backgroundColor;

		// Index of the first cell of line x in the 5-wide storage; for example line 3 starts at
		// 15.
		var firstCellIndex = 5 * x;
		var lineEnd = lineOffset + actualLineCount;
		// Cells outside the playable width get the blocked sprite, unless the line has no sprite
		// at all, in which case they stay empty.
		var transformedSprite = null == sprite ? null : m_blockedCell;
		for (var i = 0; i < lineOffset; ++i)
		{
			var boardCell = m_cells[firstCellIndex + i];
			this.SetupCell(boardCell, transformedSprite, null, true, false, false, false, backgroundColor, backgroundColor);
		}
		for (var i = lineOffset; i < lineEnd; ++i)
		{
			// Separators are drawn on every edge between two playable cells, so the first cell has
			// no left and the last no right separator.
			var hasNextCell = i < lineEnd - 1;
			var hasPreviousCell = i > lineOffset;
			var color = i % 2 != 0 ? darkenedColor : backgroundColor;
			var boardCell = m_cells[firstCellIndex + i];
			this.SetupCell(boardCell, sprite, spawnIndicator, false, spawnable, hasNextCell, hasPreviousCell, color, backgroundColor);
		}
		for (var i = lineEnd; i < 5; ++i)
		{
			var boardCell = m_cells[firstCellIndex + i];
			this.SetupCell(boardCell, transformedSprite, null, true, false, false, false, backgroundColor, backgroundColor);
		}
	}

	/// <summary>
	/// Sets up a cell on the board with the data received.
	/// </summary>
	/// <param name="cell">The cell.</param>
	/// <param name="sprite">The sprite asset.</param>
	/// <param name="spawnIndicator">The spawn indicator.</param>
	/// <param name="blocked">if set to <c>true</c> the cell is inaccessible.</param>
	/// <param name="spawnable">if set to <c>true</c> the cell is the spawning zone.</param>
	/// <param name="borderLeft">if set to <c>true</c> [border left].</param>
	/// <param name="borderRight">if set to <c>true</c> [border right].</param>
	/// <param name="cellColor">Color of the cell.</param>
	/// <param name="backgroundColor">Color of the background.</param>
	protected void SetupCell(BoardCell cell, Sprite sprite, Sprite spawnIndicator, bool blocked, bool spawnable, bool borderLeft, bool borderRight, Color cellColor, Color backgroundColor)
	{
		// Every cell GameObject needs a TintedSpriteRenderer; a missing one throws here.
		TintedSpriteRenderer tintedSpriteRenderer = cell.gameObject.GetComponent<TintedSpriteRenderer>();
		TintedSpriteRendererGroup spriteRendererGroup = cell.tintGroup;
		if (null != spriteRendererGroup)
		{
			spriteRendererGroup.SetSpriteColors(backgroundColor);
		}

		tintedSpriteRenderer.sprite = sprite;
		tintedSpriteRenderer.color = cellColor;

		Transform transform = cell.gameObject.transform;
		int childCount = transform.childCount;
		
		for (int i = 0; i < childCount; i++)
		{
			Transform child = transform.GetChild(i);
			GameObject gameObject = child.gameObject;
			var name = gameObject.name;

			// Matches by name prefix, so every child whose name starts with spawn_indicator is
			// updated.
			if (name.StartsWith("spawn_indicator"))
			{
				TintedSpriteRenderer spriteRenderer = gameObject.GetComponent<TintedSpriteRenderer>();
				spriteRenderer.sprite = spawnIndicator;
				gameObject.SetActive(spawnable);
			}
			else if (gameObject.name == "side_separator_left")
			{
				gameObject.SetActive(borderLeft);
			}
			else if (gameObject.name == "side_separator_right")
			{
				gameObject.SetActive(borderRight);
			}
		}
	}

	#endregion Initialization

	#region Utility functions

	/// <summary>
	/// Gets the board cell at the given gameplay coordinates.
	/// </summary>
	/// <param name="x">The x coordinate.</param>
	/// <param name="y">The y coordinate.</param>
	/// <returns>The cell at the given coordinates if it exists.</returns>
	public BoardCell GetCell(int x, int y)
	{
		int lineSize = 5 - IsoWorld.lineCountOffset;
		// x is the line and y the column within the playable width; no bounds check is done, so
		// values outside the board throw.
		return m_activeCells[lineSize * x + y];
	}

	/// <summary>
	/// Gets the board cell at the given gameplay coordinates.
	/// </summary>
	/// <param name="coords">The (x, y) coordinates.</param>
	/// <returns>The cell at the given coordinates if it exists.</returns>
	public BoardCell GetCell(Coords coords)
	{
		int lineSize = 5 - IsoWorld.lineCountOffset;
		return m_activeCells[lineSize * coords.x + coords.y];
	}
	
	/// <summary>
	/// Gets the board cell at the given board coordinates.
	/// </summary>
	/// <param name="location">The coordinates of the requested cell.</param>
	/// <returns>A cell from the collection if it exists, null otherwise.</returns>
	public BoardCell GetCell(Vector2 location)
	{
		// Uses raw storage coordinates in the full 5-wide layout, unlike the gameplay-coordinate
		// overloads.
		return m_cells[5 * (int) location.x
			+ (int) location.y];
	}

	/// <summary>
	/// Gets the cell location at the given coordinates.
	/// </summary>
	/// <remarks>
	/// The 'location' is the array index coordinates of the selected cell in the
	/// board. They are arranged in a way to represent what would be visually expected
	/// when looking at the board in its normal orientation.
	/// </remarks>
	/// <param name="coords">The logical coordinates of the requested cell.</param>
	/// <returns>The location coordinates.</returns>
	public Vector2 GetCellLocation(Coords coords)
	{
		if (IsoWorld.reversed)
		{
			// Same centring as the reversed mapping in Initialize, so both stay consistent.
			int lineOffset = IsoWorld.lineCountOffset >> 1;
			float x = 9 - coords.x;
			// For example coords (2, 0) with an offset of 2 give a location of (7, 3).
			float y = 4 - (coords.y + lineOffset);

			return new Vector2(x, y);
		}
		else
		{
			return new Vector2(coords.x, coords.y + IsoWorld.lineOffset);
		}
	}

	#endregion Utility functions

	#region Number of lines modification

	/// <summary>
	/// Sets the number of spawn lines to show for team 1, using the definition settings to refresh the appearence.
	/// </summary>
	/// <param name="value">The number of lines to set to, cannot exceed 3.</param>
	/// <param name="definition">The definition to use for refreshing the cells.</param>
	public void SetAllySpawnLineCount(int value, EnvironmentDefinition definition)
	{
		var lineCount = 5 - IsoWorld.lineCountOffset;
		var lineOffset = IsoWorld.lineOffset;
		var maxCellCountPerLine = lineOffset + lineCount;

		// Setting the same count again does nothing, so refreshes cannot be forced this way.
		if (value != m_allySpawnLineCount)
		{
			m_allySpawnLineCount = value;

			for (var i = 1; i < 5; i++)
			{
				// Lines up to and including the new count become spawnable; for example a value of
				// 2 shows spawn indicators on lines 1 and 2.
				bool wasSpawnable = value >= i;

				for (var j = lineOffset; j < maxCellCountPerLine; j++)
				{
					var cell = m_cells[5 * i + j];

					ShowSpawnIndicator(cell, wasSpawnable, definition);
				}
			}
		}
	}

	/// <summary>
	/// Sets the number of spawn lines to show for team 2, using the definition settings to refresh the appearence.
	/// </summary>
	/// <param name="value">The number of lines to set to, cannot exceed 3.</param>
	/// <param name="definition">The definition to use for refreshing the cells.</param>
	public void SetOpponentSpawnLineCount(int value, EnvironmentDefinition definition)
	{
		var lineCount = 5 - IsoWorld.lineCountOffset;
		var lineOffset = IsoWorld.lineOffset;
		var maxCellCountPerLine = lineOffset + lineCount;

		if (value != m_opponentSpawnLineCount)
		{
			m_opponentSpawnLineCount = value;

			for (var i = 5; i < 9; i++)
			{
				// For example a value of 2 makes lines 7 and 8 spawnable.
				bool wasSpawnable = 9 - value <= i;

				for (var j = lineOffset; j < maxCellCountPerLine; j++)
				{
					var cell = m_cells[5 * i + j];

					ShowSpawnIndicator(cell, wasSpawnable, definition);
				}
			}
		}
	}

	/// <summary>
	/// Shows the spawn indicator, with help of some definition settings.
	/// </summary>
	/// <param name="cell">The cell concerned.</param>
	/// <param name="spawnable">If set to <c>true</c>, the cell become spawnable.</param>
	/// <param name="definition">The definition to use for refreshing the cell.</param>
	private static void ShowSpawnIndicator(BoardCell cell, bool spawnable, EnvironmentDefinition definition)
	{
		GameObject mcell = cell.gameObject;
		Transform transform = mcell.transform;
		Transform child;

		// The definition must not be null; without a dedicated spawn sprite the base sprite is
		// left unchanged.
		if (null != definition.cellSpawn)
		{
			var renderer = mcell.GetComponent<TintedSpriteRenderer>();
			renderer.sprite = spawnable ? definition.cellSpawn : definition.cell;
		}

		var count = transform.childCount;
		for (var i = 0; i < count; ++i)
		{
			child = transform.GetChild(i);
			var o = child.gameObject;
			if (o.name.StartsWith("spawn_indicator"))
			{
				o.SetActive(spawnable);
				// Only the first spawn indicator child is toggled, unlike SetupCell which updates
				// them all.
				break;
			}
		}
	}

	#endregion Number of lines modification

	#region Effects

	/// <summary>
	/// Applies the modifications resulting from this instance editor-only modifications.
	/// </summary>
	protected void OnDidApplyAnimationProperties()
	{
		// Runs from animated properties; each of the 8 playable lines gets its own start delay,
		// sampled at the middle of its slice of the delay curve.
		var delays = new float[8];
		var maxValue = float.MinValue;

		for (var lineNumber = 0; lineNumber < 8; ++lineNumber)
		{
			// Line centres fall at 0.0625, 0.1875 and so on up to 0.9375.
			var delay = m_introAnimationDelay.Evaluate(0.125f * (lineNumber + 0.5f));
			maxValue = Mathf.Max(maxValue, delay);
			delays[lineNumber] = delay;
		}

		// Progress 1 spans the full duration plus the longest delay, so the last line to start
		// still reaches the end of the curve.
		var progressValue = m_introAnimationProgress * (m_introDuration + maxValue);

		int r = 0;
		for (var lineNumber = 0; lineNumber < 8; ++lineNumber)
		{
			// Local progress is not clamped above 1, so the height curve is read past its end for
			// lines that started early.
			var localProgress = Mathf.Max(0f, (progressValue - delays[lineNumber])) / m_introDuration;
			var heightValue = m_introAnimationCurve.Evaluate(localProgress);
			for (var cellNumber = 0; cellNumber < 5; ++cellNumber, ++r)
			{
				// Offset 5 skips line 0; lines 1 to 8 cover storage cells 5 to 44.
				var boardCell = m_cells[r + 5];
				var isoObject = boardCell.isoObject;
				var isoPosition = isoObject.LocalIsoPosition;
				isoPosition.z = heightValue;
				isoObject.LocalIsoPosition = isoPosition;
			}
		}
	}

	/// <summary>
	/// Animation trigger called at the end of the intro animation.
	/// </summary>
	// ReSharper disable once InconsistentNaming
	public void AnimationTrigger_EndIntroAnimation()
	{
		// Cells 5 to 44 are the 8 lines animated by the intro; lines 0 and 9 are not touched.
		for (var i = 5; i < 45; ++i)
		{
			var boardCell = m_cells[i];
			var isoObject = boardCell.isoObject;
			var isoPosition = isoObject.LocalIsoPosition;
			isoPosition.z = 0f;
			isoObject.LocalIsoPosition = isoPosition;
		}
	}

	#region Internal effects management

	/// <summary>
	/// Adds a cell effect to the list of active ones.
	/// </summary>
	/// <param name="effect">The board cell effect to add.</param>
	public void AddEffect(BoardCellEffect effect)
	{
		// Effects with no positive duration are dropped without being built or started.
		if (effect.parameters.duration > 0)
		{
			for (var i = 5; i < 45; ++i)
			{
				effect.Build(m_cells[i]);
			}

			// An effect that produced nothing for any cell is neither started nor stored.
			if (!effect.isEmpty)
			{
				// Start the coroutine if necessary
				if (null == m_effectsCoroutine)
				{
					// One shared coroutine drives every effect; it is started only when none is
					// running.
					m_effectsCoroutine = StartCoroutine(RunEffects());
				}

				// Add the effect
				effect.Start();
				m_activeEffects.Add(effect);
			}
		}
	}

	/// <summary>
	/// Handles the effects coroutine that lasts as long as needed
	/// to complete all contained active effects.
	/// </summary>
	/// <returns>This coroutine.</returns>
	protected IEnumerator RunEffects()
	{
		// Cell transform remains unchanged during the first frame

		while (true)
		{
			// Update all active effects
			foreach (var effect in m_activeEffects)
			{
				effect.Run();
			}
				
			// Update cell positions
			for (var i = 5; i < 45; ++i)
			{
				// Applies and clears each cell's delta, since effects are expected to write their
				// offsets through deltaHeight.
				m_cells[i].UpdatePosition();
			}

			var deltaTime = Time.deltaTime;

			// Remove effects that are completed
			var expiredEffects = new List<BoardCellEffect>();
			foreach (var effect in m_activeEffects)
			{
				effect.time += deltaTime;
				
				if (effect.done)
				{
					// Remove from the list
					expiredEffects.Add(effect);
				}
			}

			foreach (var effect in expiredEffects)
			{
				m_activeEffects.Remove(effect);
			}

			// Removal of the last effect is only noticed after this yield, so the final cleanup
			// runs one frame later.
			yield return null;

			if (m_activeEffects.Count <= 0)
			{
				// Reset cell positions in case of any effect
				// still wiggling
				for (var i = 5; i < 45; ++i)
				{
					// Clears any delta left by the last effect so cells return to their animated
					// height.
					m_cells[i].UpdatePosition();
				}

				m_effectsCoroutine = null;
				break;
			}
		}
	}

	#endregion Internal effects management

	#region Custom effects

	#region Highlight management

	/// <summary>
	/// Prepares the display of the cell highlights, but does not display them.
	/// Use <see cref="ApplyTargetHighlights"/> to display them.
	/// </summary>
	/// <param name="color">Color to apply on highlighted cells.</param>
	public void PrepareTargetHighlights(Color color)
	{
		for (var i = 5; i < 45; ++i)
		{
			var boardCell = m_cells[i];
			var tintGroup = boardCell.tintGroup;
			// Only sets the colour; renderers are refreshed later by ApplyTargetHighlights.
			tintGroup.color = color;
		}
	}

	/// <summary>
	/// Applies pre-made highlights on pre-made cells.  
	/// </summary>
	public void ApplyTargetHighlights()
	{
		for (var i = 5; i < 45; ++i)
		{
			var boardCell = m_cells[i];
			var tintGroup = boardCell.tintGroup;
			// Refreshes only groups flagged dirty, so unchanged cells are skipped.
			if (tintGroup.isDirty)
			{
				tintGroup.UpdateRenderers();
			}
		}
	}

	/// <summary>
	/// Applies the given color to all highlight sprites associated to 
	/// all cells that should be highlighted in relation to casting a spell
	/// such as finding spots within the spell's range.
	/// </summary>
	/// <param name="color">Color to apply on highlighted cells.</param>
	public void SetTargetHighlights(Color color)
	{
		for (var i = 5; i < 45; ++i)
		{
			var boardCell = m_cells[i];
			var tintGroup = boardCell.tintGroup;
			tintGroup.color = color;

			if (tintGroup.isDirty)
			{
				tintGroup.UpdateRenderers();
			}
		}
	}
	
	#endregion Highlight management

	#region Movement tooltip management

	/// <summary>
	/// Shows the movement tooltips from the given starting location.
	/// </summary>
	/// <param name="start">The starting location.</param>
	/// <param name="direction">The movement direction.</param>
	/// <param name="movementPoints">The remaining movement points.</param>
	public void ShowMovementTooltip(Coords start, int direction, int movementPoints)
	{
		HideMovementTooltip();

		// Distance to the board edge in the movement direction; for example moving forward from x
		// = 6 covers 3 cells.
		var distance = (direction > 0 ? 9 - start.x : start.x);
		if (distance <= 0)
		{
			return;
		}

		var tweenOffset = 0;
		for (var i = 0; i < distance; i++)
		{
			// Every movementPoints-th cell after the start is raised higher as a waypoint;
			// movementPoints must not be zero, or the modulo throws.
			var height = (i % movementPoints == 0 && i > 0 ? m_movementTooltipWaypointHeight : m_movementTooltipHeight);
			var cell = GetCell(start.x + i * direction, start.y);
			cell.OverrideBaseHeight(height);
			
			// The stagger delay advances only when the cell actually started animating, so skipped
			// cells leave no gap.
			if (cell.AnimateHeight(height, m_movementTooltipTweebDuration, tweenOffset * m_movementTooltipTweenDelta, null, null, BoardCell.HeightAnimationType.MovementTooltip))
			{
				++tweenOffset;
			}

			// Cells are recorded even when their animation was refused, so hiding still clears
			// their override.
			m_movementTooltipActiveCells.Add(cell);
		}
	}

	/// <summary>
	/// Hides the active movement tooltips.
	/// </summary>
	public void HideMovementTooltip()
	{
		var count = m_movementTooltipActiveCells.Count;
		if (count > 0)
		{
			var tweenOffset = 0;
			// Lowered from the far end back toward the start, reversing the order they were raised
			// in.
			for (var i = count - 1; i >= 0; i--)
			{
				var cell = m_movementTooltipActiveCells[i];
				cell.ClearBaseHeightOverride();
				
				if (cell.AnimateHeight(cell.baseHeight, m_movementTooltipTweebDuration, tweenOffset * m_movementTooltipTweenDelta, null, null, BoardCell.HeightAnimationType.MovementTooltip))
				{
					++tweenOffset;
				}
			}

			m_movementTooltipActiveCells.Clear();
		}
	}

	#endregion Movement tooltip management

	#region Affected tooltip management

	/// <summary>
	/// Shows the movement tooltips from the given targets.
	/// </summary>
	/// <param name="targets">Targets to highlight.</param>
	public void ShowAffectedTooltip(IEnumerable<CardTargetLocationPlayable> targets)
	{
		HideAffectedTooltip();

		foreach (var target in targets)
		{
			var isCell = target.IsCell;
			if (!isCell)
			{
				// Ignore target that are not cells
				continue;
			}

			// Targets that report IsCell are assumed to be CardTargetCell; any other type gives
			// null and throws on Coords.
			var cell = target as CardTargetCell;
			var coords = cell.Coords;
			var boardCell = GetCell(coords);
			boardCell.OverrideBaseHeight(m_affectedTooltipHeight);
			// Uses the tooltip priority, so it cannot interrupt a running Default animation.
			boardCell.AnimateHeight(m_affectedTooltipHeight, m_affectedTweenDuration, 0f, null, null, BoardCell.HeightAnimationType.MovementTooltip);
			m_affectedTooltipActiveCells.Add(boardCell);
		}
	}

	/// <summary>
	/// Hides the active affected tooltips.
	/// </summary>
	public void HideAffectedTooltip()
	{
		var count = m_affectedTooltipActiveCells.Count;
		if (count > 0)
		{
			for (var i = count - 1; i >= 0; i--)
			{
				var cell = m_affectedTooltipActiveCells[i];

				cell.ClearBaseHeightOverride();
				cell.AnimateHeight(cell.baseHeight, m_affectedTweenDuration, 0f, null, null, BoardCell.HeightAnimationType.MovementTooltip);
			}

			m_affectedTooltipActiveCells.Clear();
		}
	}

	#endregion Affected tooltip management

	#region Dofus attacker management

	/// <summary>
	/// Handles the effect of a dofus lifting up in the distance for a specific cell.
	/// </summary>
	/// <param name="cell">The cell to play the effect on.</param>
	public void ShowDofusAttacker(BoardCell cell)
	{
		// Base height changes first so targetHeight includes it; while a tooltip override is
		// active the cell animates to the override instead.
		cell.baseHeight += m_dofusAttackerHeight;
		cell.AnimateHeight(cell.targetHeight, m_dofusAttackerDuration, 0f, null, null, BoardCell.HeightAnimationType.ToBaseValue);
	}

	/// <summary>
	/// Handles the effect of a dofus receding for a specific cell.
	/// </summary>
	/// <param name="cell">The cell to play the effect on.</param>
	public void HideDofusAttacker(BoardCell cell)
	{
		cell.baseHeight -= m_dofusAttackerHeight;
		// Uses ToTargetValue so it can interrupt a still-running ToBaseValue raise on the same
		// cell.
		cell.AnimateHeight(cell.targetHeight, m_dofusAttackerDuration, 0f, null, null, BoardCell.HeightAnimationType.ToTargetValue);
	}

	#endregion Dofus attacker management

	#region Traps

	/// <summary>
	/// Shows the trap effect on the given board cell.
	/// </summary>
	/// <param name="cell">The cell to move.</param>
	public void ShowTrap(BoardCell cell)
	{
		// The trap height is negative by default, so adding it lowers the cell.
		cell.baseHeight += m_trapHeight;
		cell.AnimateHeight(cell.targetHeight, m_trapDuration, 0f, null, null, BoardCell.HeightAnimationType.ToBaseValue);
	}

	/// <summary>
	/// Hides the trap effect on the given board cell.
	/// </summary>
	/// <param name="cell">The cell to move.</param>
	public void HideTrap(BoardCell cell)
	{
		// Must mirror ShowTrap exactly, or the base height drifts after repeated show and hide.
		cell.baseHeight -= m_trapHeight;
		cell.AnimateHeight(cell.targetHeight, m_trapDuration, 0f, null, null, BoardCell.HeightAnimationType.ToTargetValue);
	}

	#endregion Traps

	#region Cell content highlighting

	/// <summary>
	/// Highlights the content of the given cell.
	/// </summary>
	/// <param name="cell">The cell to highlight.</param>
	/// <param name="value">If set to <c>true</c> adds an offset, <c>false</c> reset the offset.</param>
	public void HighlightCellContent(BoardCell cell, bool value)
	{
		// The offset goes on the transform, separate from the iso height, so it does not disturb
		// running height animations.
		var offset = value ? m_cellHighlightContentOffset : 0f;
		cell.SetTransformOffset(offset);
	}

	#endregion Cell content highlighting

	#endregion Custom effects

	#endregion Effects
}
