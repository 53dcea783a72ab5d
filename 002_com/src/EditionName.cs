/*
 * Attribute that attaches a name string to a class, readable and writable through Name.
 */
using System;

public class EditionName : Attribute
{
    private string m_name;

    public EditionName(string name)
    {
        Name = name;
    }

    public string Name
    {
        get { return m_name; }
        set { m_name = value; }
    }
}
