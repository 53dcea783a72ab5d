using System;

/// <summary>
/// Specify name of the registered Editor class to use to edit this attribute.
/// </summary>
public class EditionClass : Attribute
{
    /// <summary>
    /// The editor is looked up by this string, for example "BoosterSelectorGUI". Renaming the
    /// registered class therefore breaks every attribute that names it.
    /// </summary>
    private string m_className;

    /// <summary>
    /// Specify name of the registered Editor class to use to edit this attribute.
    /// </summary>
    /// <param name="className">Classname of the associated editor</param>
    public EditionClass(string className)
    {
        m_className = className;
    }

    /// <summary>
    /// Returns the classname of the associated editor.
    /// </summary>
    public string ClassName
    {
        get { return m_className; }
        set { m_className = value; }
    }
}
