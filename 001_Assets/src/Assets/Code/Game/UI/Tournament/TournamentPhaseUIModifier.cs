/*
 * Asset holding the visuals for one tournament phase: a banner sprite with a localized text key, a
 * background, a result border and one ResultUIModifier each for defeat, empty and victory match
 * slots. TournamentUI and TournamentMatchResult read it through their ApplyModifier methods. Every
 * public member is a read-only getter over an inspector-set field.
 */
using Pelnerix.Framework.i18n;
using System;
using UnityEngine;
 
namespace Assets.Code.Game.UI.Tournament
{
    public class TournamentPhaseUIModifier : ScriptableObject
    {
        [SerializeField]
        private Sprite m_bandeau;

        [SerializeField]
        private i18nTextKey m_bandeauText;

        [SerializeField]
        [Space(10)]
        private Sprite m_background;

        [SerializeField]
        private Sprite m_resultBorder;

        [Space(10)]
        [SerializeField]
        private ResultUIModifier m_defeat;

        [SerializeField]
        private ResultUIModifier m_empty;

        [SerializeField]
        private ResultUIModifier m_victory;
 
        public Sprite Bandeau
        {
            get { return m_bandeau; }
        }

        public i18nTextKey BandeauText
        {
            get { return m_bandeauText; }
        }

        public Sprite Background
        {
            get { return m_background; }
        }

        public Sprite ResultBorder
        {
            get { return m_resultBorder; }
        }
 
        public ResultUIModifier Defeat
        {
            get { return m_defeat; }
        }

        public ResultUIModifier Empty
        {
            get { return m_empty; }
        }

        public ResultUIModifier Victory
        {
            get { return m_victory; }
        }

        [Serializable]
        public class ResultUIModifier
        {
            [SerializeField]
            private Sprite m_iconMatch;

            [SerializeField]
            private GameObject m_soclePrefab;

            public Sprite IconMatch
            {
                get { return m_iconMatch; }
            }

            /// <summary>
            /// Each call instantiates a new unparented copy. The caller owns it and must parent and
            /// later destroy it, as TournamentMatchResult does by clearing the dummy's children
            /// before each call.
            /// </summary>
            public GameObject CreateSocle()
            {
                return Instantiate(m_soclePrefab);
            }
        }
    }
 
}
