/*
 * Reparents the dropdown's click blocker under the dropdown itself, keeping its world placement.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionPropertyDropdown: Dropdown
{
	protected override GameObject CreateBlocker(Canvas rootCanvas)
	{
		GameObject blocker = base.CreateBlocker(rootCanvas);
		blocker.transform.SetParent(transform, true);
		return blocker;
	}
}
