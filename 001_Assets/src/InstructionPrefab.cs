/*
 * Spawns a prefab from the sequence's data at a world position computed by the target plus an
 * editor offset, and parents it under the playground's instantiation transform. Execute validates
 * the target, the prefab name and the prefab lookup, then calls GetWorldPosition. GetWorldPosition
 * also returns the context it used, so a prefab-affecting target can supply scale and sorting
 * layer from that same context. The public static Instantiate overloads do the placement and pass
 * each instance through the virtual InitializeInstance hook.
 */
using System.Collections;
using UnityEngine;

[EditionName("Instantiate Prefab")]
public class InstructionPrefab : BaseInstruction
{
	protected Vector3 m_offset;
	
	[EditionClass("ConstantGameObjectSelectorGUI")]
	protected string m_prefab;
	
	protected BaseTarget m_target = new TargetScriptContext();


	public Vector3 Offset
	{
		get
		{
			return this.m_offset;
		}
		set
		{
			this.m_offset = value;
		}
	}
	
	
	public string Prefab
	{
		get
		{
			return this.m_prefab;
		}
		set
		{
			this.m_prefab = value;
		}
	}
	
	
	public BaseTarget Target
	{
		get
		{
			return this.m_target;
		}
		set
		{
			this.m_target = value;
		}
	}


	// Override

	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		// This check comes first because GetWorldPosition casts the target to
		// IBaseTargetWithWorldPosition without testing it again.
		if (false == this.m_target is IBaseTargetWithWorldPosition)
		{
			Debug.LogWarning("InstructionPrefab: Target doesn't handle world positions in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		if (string.IsNullOrEmpty(this.m_prefab))
		{
			Debug.LogWarning("InstructionPrefab: No prefab set in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		GameObject prefab = sequence.data.GetPrefab(this.m_prefab);
		if (null == prefab)
		{
			Debug.LogWarning("InstructionPrefab: Prefab set in sequence named '" + sequence.data.name + "' is null.");
			yield break;
		}

		IScriptContext context;
		Vector3? worldPosition = this.GetWorldPosition(sequence, out context);
		if (null == worldPosition)
		{
			Debug.LogWarning("InstructionPrefab: Context doesn't have a position in sequence named '" + sequence.data.name + "'.");
			yield break;
		}
		
		// A prefab-affecting target scales both the offset and the spawned object. Otherwise the
		// offset is added unchanged: a position of (3, 1, 0) with an offset of (0, 0.5, 0) spawns
		// the prefab at (3, 1.5, 0).
		IBaseTargetWithPrefabAffector prefabAffectorTarget = this.m_target as IBaseTargetWithPrefabAffector;
		if(null != prefabAffectorTarget)
		{
			Vector3 scale = prefabAffectorTarget.GetScale(context);
			int sortingLayerId = prefabAffectorTarget.GetSortingLayerId(context);
			Instantiate(prefab, worldPosition.Value + this.m_offset.MulBy(scale), scale, sortingLayerId, this.InitializeInstance);
		}
		else
		{
			Instantiate(prefab, worldPosition.Value + this.m_offset, this.InitializeInstance);
		}
	}

	
	protected Vector3? GetWorldPosition(ScriptSequenceInstance sequence, out IScriptContext context)
	{
		if (this.m_target is IBaseTargetWithContext)
		{
			context = ((IBaseTargetWithContext)this.m_target).GetContext(sequence);
			
			if (null == context)
			{
				Debug.LogWarning("InstructionPrefab: Could not find target context in sequence named '" + sequence.data.name + "'.");
				return null;
			}
		}
		else
		{
			// A target without its own context lookup is given the first context with a target
			// cell. The context returned through the out parameter is kept for the scale and
			// sorting layer queries.
			context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
		}

		return ((IBaseTargetWithWorldPosition)this.m_target).GetWorldPosition(context);
	}

	public static GameObject Instantiate(GameObject prefab, Vector3 position, System.Func<GameObject, GameObject> callback = null)
	{
		// The copy is created without a parent, so its local position equals its world position
		// here, and the addition below shifts it away from the prefab's own stored position.
		GameObject go = (GameObject)Object.Instantiate(prefab);

		go.transform.localPosition += position;
		// Parenting after the position is set, with the world position kept, preserves that
		// placement whatever the parent's transform is.
		go.transform.SetParent(OmgMain.Playground.InstantiationTransform, true);

		// The callback runs after placement, and its return value is ignored.
		if(null != callback)
		{
			callback(go);
		}

		return go;
	}

	public static GameObject Instantiate(GameObject prefab, Vector3 position, Vector3 scale, int sortingLayerId, System.Func<GameObject, GameObject> callback = null)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		
		go.transform.localPosition += position;
		// The prefab's own scale is multiplied by the given scale before the object is parented.
		go.transform.localScale = go.transform.localScale.MulBy(scale);
		go.transform.SetParent(OmgMain.Playground.InstantiationTransform, true);

		// Handles sorting layer
		if(0 != sortingLayerId)
		{
			// GetComponentsInChildren does not jump over inactive game objects.
			Renderer[] renderers = go.GetComponentsInChildren<Renderer>(/*includeInactive:*/ true);
			
			// A sorting layer id of 0 leaves the renderers as the prefab set them. Any other id is
			// written to every renderer in the hierarchy.
			foreach(Renderer renderer in renderers )
			{
				renderer.sortingLayerID = sortingLayerId;
			}
		}

		if(null != callback)
		{
			callback(go);
		}
		
		return go;
	}
	
	
	/// <summary>
	/// By default this returns the instance unchanged. Because it is virtual, subclasses can adjust
	/// each spawned instance that the Instantiate calls in Execute pass to it.
	/// </summary>
	protected virtual GameObject InitializeInstance(GameObject go)
    {
        return go;
    }
}
