#pragma warning disable 219, 169, 168

using System;
using System.Collections.Generic;
using Pelnerix.OMG.Network;
using UnityEngine;

/// <summary>
/// Enables to activate some windows only visible for the game designers, via a key shortcut.<br />
/// This controller enables the unity built-in mobile crash and log console.<br />
/// The best way to add a new SuperUserWindow is to add it as a child of the SuperUserActivator instance in the main scene.<br />
/// Then add the SuperUserWindow in the SuperUserActivator list properties, along with the chosen key shortcut.
/// </summary>
public class SuperUserActivator : MonoBehaviour
{
    [Serializable]
    private class Shortcut
    {
        [SerializeField] private KeyCode m_key;
        [SerializeField] private bool m_alt;
        [SerializeField] private bool m_shift;
        [SerializeField] private bool m_ctrl;
        [SerializeField] private SuperUserWindow m_window;

        public SuperUserWindow Window
        {
            get { return m_window; }
        }

        public bool MatchInput()
        {
            // Each modifier must match the setting: a required one must be held, and an unrequired
            // one must not be. Either the left or the right key counts.
            return Input.GetKeyDown(m_key)
                && (m_alt == Input.GetKey(KeyCode.LeftAlt) || m_alt == Input.GetKey(KeyCode.RightAlt))
                && (m_shift == Input.GetKey(KeyCode.LeftShift) || m_shift == Input.GetKey(KeyCode.RightShift))
                && (m_ctrl == Input.GetKey(KeyCode.LeftControl) || m_ctrl == Input.GetKey(KeyCode.RightControl));
        }
    }

    [SerializeField] private List<Shortcut> m_shortcuts;

    private void Awake()
    {
        // The activator survives scene loads, so its shortcuts keep working across scenes.
        DontDestroyOnLoad(gameObject);
        // Once the profile is loaded, the reporter gets login, server and admin info. Outside
        // debug builds the activator is then enabled only for admins.
        OmgMain.OnPlayerProfileLoaded += delegate
        {
            var reporter = GetComponentInChildren<Reporter>(true);
            reporter.UserData = "login=" + PlayerPreferences.LastLogin + " server=" + GameSingleton.CurrentServerInfo + " admin=" + OmgMain.PlayerProfile.Admin;
            if (!Debug.isDebugBuild)
            {
                gameObject.SetActive(OmgMain.PlayerProfile.Admin);
            }
        };

        // The activator starts enabled only in a debug build that has a Reporter child.
        gameObject.SetActive(Debug.isDebugBuild && GetComponentInChildren<Reporter>() != null);
    }

    private void Update()
    {
        m_shortcuts.ForEach(s =>
        {
            if (s.MatchInput())
            {
                // Each matching shortcut toggles its window on or off.
                s.Window.Activated = !s.Window.Activated;
            }
        });
    }
}
