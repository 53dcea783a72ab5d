/*
 * Attribute storing a target type name, fixed once by its constructor.
 */
using System;

public class EffectTargetAcceptedAttribute : Attribute
{
    public EffectTargetAcceptedAttribute(string type)
    {
        Type = type;
    }

    public string Type { get; private set; }
}
