using UnityEngine;

/// <summary>
/// This is the base class of all SuperUser windows that may be activated / deactivated by a keyboard command.
/// <seealso cref="SuperUserActivator"/>
/// </summary>
public abstract class SuperUserWindow : MonoBehaviour
{
    /// <summary>
    /// Gets or sets an indication the window is active.
    /// </summary>
    public abstract bool Activated { get; set; }
}
