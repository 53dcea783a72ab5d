/*
 * Shows one offering as a clickable icon: SetInfo picks the sprite by offering type through the
 * caller's provider, dims it with the given material when locked, and any button press is
 * re-raised as a parameterless onClick.
 */
using Assets.Code.Game.Offerings;
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Assets.Code.Game.UI.Collection.EvolutiveCard
{
    public class UnknownOfferingView : MonoBehaviour
    {

        [SerializeField] public Image m_image;
        [SerializeField] public Button m_button;

        private Offering m_offering;

        public event Action onClick;

        private void Awake()
        {
            m_button.onClick.AddListener(() => onClick.SafeInvoke());
        }

        public void SetInfo (Offering offering, Func<OfferingType, Sprite> spriteProvider, bool locked, Material disabledMaterial)
        {
            m_image.sprite = spriteProvider(offering.Type);
            // A null material restores the Image's default rendering when the offering is not
            // locked.
            m_image.material = locked ? disabledMaterial : null;
        }
    }
}
