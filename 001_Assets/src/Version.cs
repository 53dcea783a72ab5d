/*
 * Shows the build version followed by the build profile in the Text on the same object; it is set
 * once, in Awake.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

internal class Version : MonoBehaviour
{
    private Text m_text;

    private void Awake()
    {
        m_text = GetComponent<Text>();
        m_text.text = BuildInfo.Version + BuildInfo.Profile;
    }
}
