using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

/// <summary>
/// While enabled, shows the local time as hours and minutes in 24-hour format and updates it
/// through a coroutine.
/// </summary>
public class ClockUI : MonoBehaviour
{
    [SerializeField]
    protected Text m_text = null;

    void OnEnable()
    {
        StartCoroutine( UpdateTime() );
    }

    IEnumerator UpdateTime()
    {
        while ( true )
        {
            DateTime today = DateTime.Now;
            m_text.text = today.ToString( "HH:mm" );

            // The display refreshes every 30 seconds, so the minute shown can be up to 30 seconds
            // behind.
            yield return new WaitForSeconds( 30 );
        }
    }
}
