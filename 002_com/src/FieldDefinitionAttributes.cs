/*
 * Two marker attributes without data; only their presence on a target carries meaning.
 */
using System;

public class IsCellAttribute : Attribute
{
    #region Constructors

    public IsCellAttribute()
    {
    }

    #endregion
}

public class IsGodAttribute : Attribute
{
    #region Constructors

    public IsGodAttribute()
    {
    }

    #endregion
}
