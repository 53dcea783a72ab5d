/*
 * Holds an on/off flag, true by default, exposed through Active.
 */
using UnityEngine;

public class StandaloneNavigation : MonoBehaviour
{
    private bool m_active = true;

    public bool Active
    {
        get
        {
            return m_active;
        }
        set
        {
            m_active = value;
        }
    }
}
