/*
 * Lets owners bind keys, with exact modifier states, to lists of actions that fire while the field
 * has focus. OverrideAction and RemoveOverridenAction edit a dictionary keyed by key plus
 * modifiers. Each frame, Update reads the held modifiers and runs the bound actions of the key
 * pressed. Return and keypad Enter go to the return listeners only when neither key has a
 * non-empty binding.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Art.UI.NewUI.Code.Common.Input
{
    /// <summary>
    /// Input field whose keys can be taken over while it has the focus: an overridden key with
    /// its modifiers runs the given actions instead of its usual effect, and Return, when not
    /// overridden, runs the return listeners.
    /// </summary>
    public class PelnerixInputFieldExtended : PelnerixInputField
    {
        /// <summary>
        /// Used as a dictionary key; struct equality compares all four fields, so Ctrl+S and
        /// Ctrl+Shift+S are distinct bindings.
        /// </summary>
        private struct KeyBinding
        {
            public KeyCode Key;
            public bool Control;
            public bool Alt;
            public bool Shift;
        }

        private readonly Dictionary<KeyBinding, List<Action>> m_overrides = new Dictionary<KeyBinding, List<Action>>();
        private event Action m_onReturn;

        /// <summary>
        /// A key plus modifiers that are already bound get the action appended, so adding the same
        /// action twice makes it run twice per press.
        /// </summary>
        public void OverrideAction(Action action, KeyCode key, bool control = false, bool alt = false, bool shift = false)
        {
            KeyBinding binding = new KeyBinding { Key = key, Control = control, Alt = alt, Shift = shift };
            List<Action> actions;
            if (!m_overrides.TryGetValue(binding, out actions))
            {
                actions = new List<Action>();
                m_overrides.Add(binding, actions);
            }
            actions.Add(action);
        }

        /// <summary>Removes the action from the key, whatever its modifiers.</summary>
        public void RemoveOverridenAction(Action action, KeyCode key)
        {
            // Lists emptied here stay in the dictionary; Update skips them because their count is
            // zero.
            foreach (KeyValuePair<KeyBinding, List<Action>> pair in m_overrides)
            {
                if (pair.Key.Key == key)
                {
                    // List.Remove drops only the first occurrence of an action added more than
                    // once.
                    pair.Value.Remove(action);
                }
            }
        }

        public void AddReturnKeyListener(Action action)
        {
            m_onReturn += action;
        }

        protected override void Update()
        {
            base.Update();
            // Keys are ignored unless the field has the focus.
            if (!isFocused)
            {
                return;
            }
            bool control = UnityEngine.Input.GetKey(KeyCode.LeftControl) || UnityEngine.Input.GetKey(KeyCode.RightControl);
            bool alt = UnityEngine.Input.GetKey(KeyCode.LeftAlt) || UnityEngine.Input.GetKey(KeyCode.RightAlt);
            bool shift = UnityEngine.Input.GetKey(KeyCode.LeftShift) || UnityEngine.Input.GetKey(KeyCode.RightShift);
            bool returnOverridden = false;
            foreach (KeyValuePair<KeyBinding, List<Action>> pair in m_overrides)
            {
                KeyBinding b = pair.Key;
                // Any non-empty Return or Enter binding, whatever its modifiers, stops the return
                // listeners; one Ctrl+Return binding also silences a plain Return.
                if ((b.Key == KeyCode.Return || b.Key == KeyCode.KeypadEnter) && pair.Value.Count > 0)
                {
                    returnOverridden = true;
                }
                // Modifiers must match exactly: with Ctrl and Shift held, a Ctrl-only binding does
                // not fire.
                if (pair.Value.Count > 0 && UnityEngine.Input.GetKeyDown(b.Key) && b.Control == control && b.Alt == alt && b.Shift == shift)
                {
                    // Iterates a copy, so an action that adds or removes actions on this key does
                    // not disturb the loop.
                    foreach (Action action in pair.Value.ToArray())
                    {
                        action.SafeInvoke();
                    }
                }
            }
            if (!returnOverridden && (UnityEngine.Input.GetKeyDown(KeyCode.Return) || UnityEngine.Input.GetKeyDown(KeyCode.KeypadEnter)))
            {
                m_onReturn.SafeInvoke();
            }
        }
    }
}
