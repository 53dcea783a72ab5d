/*
 * Spawns a prefab as a child of a board cell and provides the static Instantiate that the
 * coin-flip and dice-roll board instructions also call. Execute validates the target type, the
 * prefab key and its lookup, and the cell from GetCell, then truncates the cell to Coords and
 * calls Instantiate with InitializeInstance as the callback. Instantiate finds the BoardCell and
 * parents the new instance under it, keeping local coordinates. It copies the cell's sorting layer
 * onto every renderer when that layer is nonzero, then runs the callback.
 */
using System;
using System.Collections;
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Instantiate Prefab In Board")]
public class InstructionPrefabInBoard : BaseInstruction
{
    protected Vector3 m_offset = new Vector3();
    [EditionClass("ConstantGameObjectSelectorGUI")]
    protected string m_prefab;
    protected BaseTarget m_target = new TargetScriptContext();

    public InstructionPrefabInBoard()
    {
    }

    public Vector3 Offset
    {
        get { return m_offset; }
        set { m_offset = value; }
    }

    public string Prefab
    {
        get { return m_prefab; }
        set { m_prefab = value; }
    }

    public BaseTarget Target
    {
        get { return m_target; }
        set { m_target = value; }
    }

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (!(m_target is IBaseTargetWithLocation))
        {
            Debug.LogWarning("InstructionPrefabInBoard: Target doesn't handle cell positions in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        if (string.IsNullOrEmpty(m_prefab))
        {
            Debug.LogWarning("InstructionPrefabInBoard: No prefab set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        GameObject prefab = sequence.data.GetPrefab(m_prefab);
        if (null == prefab)
        {
            Debug.LogWarning("InstructionPrefabInBoard: Prefab set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        // Look for the instruction's target cell position
        IScriptContext context;
        Vector3? cellOption = GetCell(sequence, out context);
        if (null == cellOption)
        {
            Debug.LogWarning("InstructionPrefabInBoard: Context doesn't have a cell position in sequence named '" + sequence.data.name + "'.");
            yield break;
        }
        Vector3 cellPosition = cellOption.Value;
        // Only x and y become coords, and both are truncated toward zero.
        Coords coords = new Coords((int)cellPosition.x, (int)cellPosition.y);

        // Passes the virtual InitializeInstance, so a subclass can adjust the instance after it is
        // placed.
        Instantiate(prefab, coords, m_offset, InitializeInstance);
    }

    protected Vector3? GetCell(ScriptSequenceInstance sequence, out IScriptContext context)
    {
        if (m_target is IBaseTargetWithContext)
        {
            context = ((IBaseTargetWithContext)m_target).GetContext(sequence);
            if (context == null)
            {
                Debug.LogWarning("InstructionPrefabInBoard: Could not find target context in sequence named '" + sequence.data.name + "'.");
                return null;
            }
        }
        else
        {
            context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
        }
        return ((IBaseTargetWithLocation)m_target).GetLocation(context);
    }

    /// <summary>
    /// Returns null, without instantiating or calling back, when no board cell exists at coords.
    /// The callback's return value is ignored, and the method returns the instance it created.
    /// </summary>
    static public GameObject Instantiate(GameObject prefab, Coords coords, Vector3 offset, Func<GameObject, GameObject> callback = null)
    {
        BoardCell boardCell = OmgMain.Playground.Board.GetBoardCell(coords);
        if (null == boardCell)
        {
            Debug.LogWarning("InstructionPrefabInBoard: Could not find board cell at coords " + coords + ".");
            return null;
        }

        GameObject instance = (GameObject)GameObject.Instantiate(prefab);
        // Added before parenting. SetParent with worldPositionStays false keeps the local values,
        // so the prefab's own position plus the offset ends up relative to the cell; for example,
        // a prefab at (0, 1, 0) with offset (0.5, 0, 0) sits at (0.5, 1, 0) from the cell.
        instance.transform.localPosition += offset;
        instance.transform.SetParent(boardCell.transform, false);

        int sortingLayerId = boardCell.isoObject.sortingLayerId;
        // A cell sorting layer id of 0 leaves every renderer on whatever layer the prefab already
        // has.
        if (0 != sortingLayerId)
        {
            SetSortingLayerId(instance, sortingLayerId);
        }

        if (callback != null)
        {
            callback(instance);
        }
        return instance;
    }

    /// <summary>
    /// Passing true includes inactive children, so renderers that are enabled later also get the
    /// layer.
    /// </summary>
    static private void SetSortingLayerId(GameObject instance, int sortingLayerId)
    {
        Renderer[] renderers = instance.GetComponentsInChildren<Renderer>(true);
        int nbRenderers = renderers.Length;
        for (int iter = 0; iter < nbRenderers; ++iter)
        {
            Renderer renderer = renderers[iter];
            renderer.sortingLayerID = sortingLayerId;
        }
    }

    /// <summary>
    /// Identity hook that returns the instance unchanged.
    /// </summary>
    protected virtual GameObject InitializeInstance(GameObject go)
    {
        return go;
    }
}
