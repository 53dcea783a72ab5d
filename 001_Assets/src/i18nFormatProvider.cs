using System;
using JetBrains.Annotations;
// ReSharper disable InconsistentNaming

public class i18nFormatProvider : IFormatProvider, ICustomFormatter
{
    /// <summary>
    /// Returns itself for every type, so string.Format sends every argument through Format below.
    /// </summary>
    public object GetFormat(Type formatType)
    {
        return this;
    }

    /// <summary>
    /// Methods call by string.Format("{0:?male|female|undefined}", male);
    /// The format can return conditional sentences depending on the value
    ///     - x:? x <= 0 then "0 texts"
    ///     - x:? x == 1 then "1 text"
    ///     - x:? else print "x texts"
    ///     Each # is replaced by the value: string.Format("{0:?no text|# text|# texts}", count);
    /// </summary>
    [UsedImplicitly]
    public string Format(string format, object arg, IFormatProvider formatProvider)
    {
        // A null arg throws here.
        string value = arg.ToString();
        
        if (format == null) return value;
        
        // remove :X from end of string                                                    "{0:?0|1|2:X3}", number
        string[] split = format.Split(':');                                                //{ "{0:?0|1|2", X3 }
        if (split.Length == 0) return value;
        
        //split the type of format, replace ? to get the list of conditonnal sentences     "?0|1|2" -> {0|1|2 }
        split = split[0].Split('?');                                                        //{ "", "0|1|2" }
        // A format without '?' (such as "X3") returns plain ToString, so standard format
        // specifiers are not applied.
        if (split.Length < 2) return value;
        
        //split each type of sentences "0|1|2"
        split = split[1].Split('|');                                                        //{ 0 ,1, 2}
        if (split.Length == 0) return value;
        
        //no number set -> {0} text
        if (split.Length == 1)
            return split[0].Replace("#", value);
        
        //number of car
        decimal nb = Convert.ToDecimal(arg);

        //number or not number set -> {0} text | no {0}
        if (split.Length == 2)
            return split[nb <= 1 ? 0 : 1].Replace("#", value);
        
        //number, number = 1 or not number set -> {0} text | 1 text | no {0}
        if (nb <= 0)
            return split[0].Replace("#", value);
        return split[nb <= 1 ? 1 : 2].Replace("#", value);
    }
}
