using UnityEngine;

/// <summary>
/// Marker only; it stores no data.
/// </summary>
[System.AttributeUsage(System.AttributeTargets.Field)]
public class NonEditableAttribute : PropertyAttribute
{
	public NonEditableAttribute ()
	{
	}
}

/// <summary>
/// Attribute for enum inspector, displays an enum popup field when an enum is serialized.
/// </summary>
[System.AttributeUsageAttribute(System.AttributeTargets.Field)]
public class EnumPopupAttribute : PropertyAttribute
{
	public readonly System.Type EnumType;

	public EnumPopupAttribute (System.Type enumType)
	{
		this.EnumType = enumType;
	}
}

/// <summary>
/// Attribute for function inspector, displays a button for a specified argument-less function.
/// </summary>
[System.AttributeUsageAttribute(System.AttributeTargets.Field)]
public class InspectorButtonAttribute : PropertyAttribute
{
	public readonly string	MethodName;
	public object[]			Args;

	private float?	_buttonWidth = null;
	public float? ButtonWidth
	{
		get { return _buttonWidth; }
		set { _buttonWidth = value; }
	}

	/// <summary>
	/// Args are kept for the inspector drawer to pass when it calls MethodName.
	/// </summary>
	public InspectorButtonAttribute (string MethodName, params object[] args)
	{
		this.MethodName = MethodName;
		this.Args		= args;
	}
}


[System.AttributeUsageAttribute(System.AttributeTargets.Field)]
public class InspectorSliderAttribute : PropertyAttribute
{
	public readonly string	MethodName;
	public object[]			Args;

	public readonly float min;
	public readonly float max;

	/// <summary>
	/// min and max are the slider bounds; MethodName and Args name the method the inspector calls.
	/// </summary>
	public InspectorSliderAttribute (float min, float max, string MethodName = null, params object[] args)
	{
		this.MethodName = MethodName;
		this.Args		= args;

		this.min = min;
		this.max = max;
	}
}
