/*
 * Shows the intro screen's loading state. It starts with the initial loading text and an empty
 * bar, callers push progress through UpdateProgressBar, and Animator bools reveal the progress bar
 * and the start button. Clicking start disables the button and raises OnStart.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;



public class IntroUI : BaseMenu
{

    [SerializeField]
    protected Button m_startButton;

    [SerializeField]
    protected LoadingBar m_loadingBar;

    [SerializeField]
    protected Text m_loadingText;

    [HideInInspector]
    public UnityEngine.Events.UnityEvent AnimOpenSound;
    [HideInInspector]
    public UnityEngine.Events.UnityEvent ButtonStartShowSound;


    public Action OnStart;

    /// <summary>
    /// Compared against the short name hash of the layer-0 state to tell that the progress bar
    /// animation is playing.
    /// </summary>
    private int m_showProgressBarHash = Animator.StringToHash("IntroUI_Open_ProgressBar");

    public bool IsIdle()
    {
        return CurrentState == AnimatedMenu.State.IDLE;
    }

    private void Start()
    {
        m_loadingText.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nBootKey.LOADING_INIT);
        m_loadingBar.value = 0f;
    }


    public void ShowStartButton()
    {
        // The listener disables the button before raising OnStart, so later clicks do nothing.
        m_startButton.onClick.AddListener(
            delegate()
            {
                m_startButton.interactable = false;
                if (OnStart != null)
                    OnStart();
            }
            );
        
        Animator.SetBool("ShowStartButton", true);
        if(ButtonStartShowSound != null)
            ButtonStartShowSound.Invoke();

    }

    public void UpdateProgressBar(float value, string text)
    {
        m_loadingBar.value = value;
        m_loadingText.text = text;
    }

    /// <summary>
    /// Waits until layer 0 is in the progress bar state with normalizedTime above 1, meaning it has
    /// played through once. It always yields at least one frame and keeps waiting for as long as
    /// that state is not reached.
    /// </summary>
    public IEnumerator ShowProgressBarCoroutine()
    {
        ShowProgressBar();
        bool finishAnim = false;
        while (!finishAnim)
        {
            AnimatorStateInfo info = Animator.GetCurrentAnimatorStateInfo(0);
            finishAnim = info.normalizedTime > 1 && info.shortNameHash == m_showProgressBarHash;
            yield return null;
        }
    }

    public void ShowProgressBar()
    {
        Animator.SetBool("ShowProgressBar", true);
    }

    public void HideProgressBar()
    {
        Animator.SetBool("ShowProgressBar", false);
    }


    private void AnimBegin()
    {
        if(AnimOpenSound != null)
            AnimOpenSound.Invoke();
    }
}
