/*
 * Shows a customisation preview built from a god sprite, a pedestal sprite and a trophy image,
 * with optional greyscale. Loading runs as coroutines started on GameSingleton.Instance rather
 * than on this component. Three handles track them, so a new request of one kind stops the
 * previous one, and OnDestroy stops all three. setInfo chains the god, pedestal and trophy loads
 * in that order and calls OnFinished at the end, and IsLoaded reports whether that chain has
 * ended. The greyscale material is created on first use, shared by the three renderers and
 * destroyed with the component.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.bundle;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

namespace Assets.Code.Game.UI.Custo
{
    using Assets.Code.Game.Datas.Customisation;

    public class GodPedestalPreview : MonoBehaviour
    {
        [SerializeField]
        private UISpriteRenderer m_godImage;

        [SerializeField, FormerlySerializedAs("m_pedesalImage")]
        private UISpriteRenderer m_pedestalImage;

        [SerializeField]
        private UISpriteRenderer m_trophyImage;


        [SerializeField]
        private Material m_grayscaleMaterialPrefab;

        [SerializeField]
        private Color m_greyColor;

        /// <summary>
        /// Handle of the running setInfo chain. The chain sets it back to null itself when it
        /// completes, and IsLoaded reads that.
        /// </summary>
        private Coroutine m_setInfoCoroutine;
        private Coroutine m_updatePedestalCoroutine;
        private Coroutine m_updateTrophyCoroutine;

        private Material m_greyScaleMaterial;

        private Animator m_animator;

        /// <summary>
        /// Looked up with GetComponent on first use and then cached. Only the switch animations use
        /// it.
        /// </summary>
        private Animator Animator
        {
            get
            {
                if (m_animator == null)
                {
                    m_animator = GetComponent<Animator>();
                }

                return m_animator;
            }
        }

        public bool IsLoaded
        {
            get
            {
                return m_setInfoCoroutine == null;
            }
        }

        private void OnDestroy()
        {
            StopLoadingCoroutine(m_setInfoCoroutine);
            StopLoadingCoroutine(m_updateTrophyCoroutine);
            StopLoadingCoroutine(m_updatePedestalCoroutine);

            if (m_greyScaleMaterial != null)
            {
                Destroy(m_greyScaleMaterial);
            }
        }

        /// <summary>
        /// The first call copies m_grayscaleMaterialPrefab once and gives that one copy to all
        /// three renderers. Later calls only change the tint and the shader's "_factor" float: true
        /// gives m_greyColor and factor 1, false gives white and factor 0.
        /// </summary>
        public void setGrayscale(bool value)
        {
            if (m_greyScaleMaterial == null)
            {
                m_greyScaleMaterial = new Material(m_grayscaleMaterialPrefab);
                m_trophyImage.material = m_greyScaleMaterial;
                m_pedestalImage.material = m_greyScaleMaterial;
                m_godImage.material = m_greyScaleMaterial;
            }

            Color color = value ? m_greyColor : Color.white;
            m_trophyImage.color = color;
            m_pedestalImage.color = color;
            m_godImage.color = color;

            float greyScale = value ? 1 : 0;
            m_trophyImage.material.SetFloat("_factor", greyScale);
            m_pedestalImage.material.SetFloat("_factor", greyScale);
            m_godImage.material.SetFloat("_factor", greyScale);
        }

        public void setInfo(com.pelnerix.omg.data.God god, PedestalCustomisation pedestal, TrophyCustomisation trophy, Action OnFinished)
        {
            // Stopping the previous chain before starting the new one keeps an older, slower load
            // from finishing afterwards and overwriting the newer preview.
            StopLoadingCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = StartLoadingCoroutine(this.setInfosCoroutine(god, pedestal, trophy, OnFinished));
        }

        public void setInfo(PedestalCustomisation pedestal, TrophyCustomisation trophy, Action OnFinished)
        {
            StopLoadingCoroutine(m_setInfoCoroutine);
            m_setInfoCoroutine = StartLoadingCoroutine(this.setInfosCoroutine(pedestal, trophy, OnFinished));
        }

        public void updatePedestal(PedestalCustomisation pedestal)
        {
            StopLoadingCoroutine(m_updatePedestalCoroutine);
            m_updatePedestalCoroutine = StartLoadingCoroutine(this.loadPedestalIllu(pedestal));
        }

        public void updateTrophy(TrophyCustomisation trophy)
        {
            StopLoadingCoroutine(m_updateTrophyCoroutine);
            m_updateTrophyCoroutine = StartLoadingCoroutine(this.loadTrophyIllu(trophy));
        }

        /// <summary>
        /// A null sprite is ignored, so the previous god image stays visible.
        /// </summary>
        private void setGodIllu(Sprite sprite)
        {
            if (null != sprite)
            {
                m_godImage.gameObject.SetActive(true);
                m_godImage.sprite = sprite;
                m_godImage.SetNativeSize();
            }
        }

        public IEnumerator setInfosCoroutine(PedestalCustomisation pedestal, TrophyCustomisation trophy, Action OnFinished)
        {
            yield return this.loadPedestalIllu(pedestal);
            yield return this.loadTrophyIllu(trophy);

            this.m_setInfoCoroutine = null;
            OnFinished.SafeInvoke();
        }

        public IEnumerator setInfosCoroutine(com.pelnerix.omg.data.God god, PedestalCustomisation pedestal, TrophyCustomisation trophy, Action OnFinished)
        {
            // Waits for the god's preview routine from GameSingleton's god asset dictionary, which
            // hands the loaded sprite to setGodIllu. The pedestal and trophy load only after it
            // ends.
            yield return GameSingleton.Instance.GodUIAssetDictionnary[god].LoadGodPreview(this.setGodIllu);
            yield return this.loadPedestalIllu(pedestal);
            yield return this.loadTrophyIllu(trophy);
            
            this.m_setInfoCoroutine = null;
            OnFinished.SafeInvoke();
        }

        /// <summary>
        /// A null pedestal leaves the current image untouched, while a pedestal without a preview
        /// path shows the image with no sprite.
        /// </summary>
        private IEnumerator loadPedestalIllu(PedestalCustomisation pedestal)
        {
            if (pedestal == null)
            {
                yield break;
            }
            SpritePath spritePath = pedestal.previewSpritePath;
            if (spritePath == null)
            {
                m_pedestalImage.gameObject.SetActive(true);
                m_pedestalImage.sprite = null;
                yield break;
            }

            // The "customisations" bundle is requested asynchronously and polled each frame. Only
            // once it is done is the sprite loaded synchronously from it, and the bundle is
            // released again after the image is set.
            var assetBundleLoadOp = AssetBundleManager.LoadAssetBundle("customisations", true);
            while (!assetBundleLoadOp.isDone)
            {
                yield return null;
            }

            Sprite pedestalSprite = spritePath.LoadImmediate("customisations");
            if (null != pedestalSprite)
            {
                m_pedestalImage.gameObject.SetActive(true);
                m_pedestalImage.sprite = pedestalSprite;
                m_pedestalImage.SetNativeSize();
            }
            else
            {
                m_pedestalImage.gameObject.SetActive(true);
                m_pedestalImage.sprite = null;
            }
            AssetBundleManager.UnloadAssetBundle("customisations", false, true);
        }

        private IEnumerator loadTrophyIllu(TrophyCustomisation trophy)
        {
            if (trophy == null)
            {
                yield break;
            }
            m_trophyImage.gameObject.SetActive(trophy != null);
        }

        /// <summary>
        /// The coroutines run on the game singleton, so they keep going even if this GameObject is
        /// deactivated.
        /// </summary>
        private Coroutine StartLoadingCoroutine(IEnumerator routine)
        {
            return GameSingleton.Instance.StartCoroutine(routine);
        }

        private void StopLoadingCoroutine(Coroutine coroutine)
        {
            if (coroutine != null)
            {
                GameSingleton.Instance.StopCoroutine(coroutine);
                coroutine = null;
            }
        }
        /// <summary>
        /// Both animations restart from normalized time 0 on layer 0, even if that state is already
        /// playing.
        /// </summary>
        public void BeforeSwitch()
        {
            Animator.Play("BeforeSwitch", 0, 0f);
        }

        public void Switch()
        {
            Animator.Play("Switch", 0, 0f);
        }
    }
}
