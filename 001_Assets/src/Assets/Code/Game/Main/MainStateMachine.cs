/*
 * Singleton state machine for the main game flow. It starts at IntroState, and every Goto raises
 * OnStateChanged and then sends the new state's chat occupation to a connected chat.
 */
using Assets.Code.Chat;
using Assets.Code.Core.FSM;
using JetBrains.Annotations;
using UnityEngine;
using System;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.Main
{
    public class MainStateMachine : StateMachine<MainStateBehaviour>
    {
        static MainStateMachine m_instance;

        public static MainStateMachine Instance => m_instance;

        public event Action<MainStateBehaviour> OnStateChanged;

        /// <summary>
        /// If the current state is Login or Intro, that state's UI is reopened in place; otherwise
        /// the machine goes to IntroState.
        /// </summary>
        public void ReturnToLogin()
        {
            if (CurrentState is LoginState)
            {
                LoginState loginState = CurrentState as LoginState;
                loginState.OpenUI();
            }
            else if (CurrentState is IntroState)
            {
                IntroState introState = CurrentState as IntroState;
                introState.OpenUI();
            }
            else
            {
                GotoLoginState();
            }
        }

        [UsedImplicitly]
        void Start()
        {
            // A second instance logs an error, destroys the earlier component and takes over as
            // the instance.
            if (m_instance != null)
            {
                UnityEngine.Debug.LogError("MainStateMachine already exists!!");
                Destroy(m_instance);
            }
            m_instance = this;

            GotoLoginState();
        }

        /// <summary>
        /// Despite its name, this goes to IntroState.
        /// </summary>
        void GotoLoginState()
        {
            this.Goto<IntroState>();
        }

        public void SetCurrentChatOccupation()
        {
            WithChatOccupation state = CurrentState as WithChatOccupation;

            // Sent only when the current state implements WithChatOccupation and the chat exists
            // and is connected.
            if (state != null && OmgMain.Chat != null && OmgMain.Chat.IsConnected)
            {
                OmgMain.Chat.SetMyOccupation(state.ChatOccupation);
            }
        }

        public override S Goto<S>()
        {
            S result = base.Goto<S>();
            OnStateChanged.SafeInvoke(result);
            SetCurrentChatOccupation();
            return result;
        }
    }
}
