using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Raises OnChildrenChanged whenever Unity reports that this transform's children changed.
/// </summary>
public class ChildrenChangeEvent : MonoBehaviour
{
	public Action OnChildrenChanged;

	private void OnTransformChildrenChanged()
	{
		OnChildrenChanged.SafeInvoke();
	}
}
