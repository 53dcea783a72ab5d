/*
 * Attribute that decides from an object's state whether a field is hidden: IsHidden reads the
 * public property named at construction by reflection, converts it to int and compares it with the
 * stored value using the chosen comparator.
 */
using System;
using System.Reflection;

[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
public class EditionHide : Attribute
{
    public EditionHide(string propertyName, EditionHideComparator comparator, int value)
    {
        m_propertyName = propertyName;
        m_comparator = comparator;
        m_value = value;
    }

    public bool IsHidden(FieldInfo memberInfo, object o)
    {
        // ALWAYS hides without reading any property; a missing property or an unmatched comparator
        // yields false.
        if (m_comparator == EditionHideComparator.ALWAYS)
            return true;
        else
        {
            PropertyInfo test = o.GetType().GetProperty(m_propertyName);
            if (test != null)
            {
                int testValue = Convert.ToInt32(test.GetValue(o, null));
                switch (m_comparator)
                {
                    case EditionHideComparator.EQUAL:
                        return testValue == m_value;
                    case EditionHideComparator.NOTEQUAL:
                        return testValue != m_value;
                    // With m_value 4 and the property at 6, 6 & 4 = 4, so BITWISE_AND hides and
                    // BITWISE_NOT does not.
                    case EditionHideComparator.BITWISE_AND:
                        return (testValue & m_value) != 0;
                    case EditionHideComparator.BITWISE_NOT:
                        return (testValue & m_value) == 0;
                    default:
                        break;
                }
            }
            return false;
        }
    }

    private EditionHideComparator m_comparator;
    private int m_value;
    private string m_propertyName;
}
