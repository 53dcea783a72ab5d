/*
 * Window that fades out and then destroys itself when closed. It raises OnOpen on every enable and
 * OnClose on every disable, and destroying an active object also counts as a disable. Close runs a
 * coroutine fade when a CanvasGroup is present and the duration is nonzero; otherwise it destroys
 * the window at once.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class ClosableWindow : MonoBehaviour
{
    [SerializeField]
    private Button m_closeButton;
    [SerializeField]
    private float m_fadeDuration = 5.0f;

    public Button CloseButton { get { return m_closeButton; } set { m_closeButton = value; } }

    protected void Start()
    {
        CloseButton.onClick.AddListener(Close);
    }

    private void OnEnable()
    {
        OnOpen.SafeInvoke();
    }
    private void OnDisable()
    {
        OnClose.SafeInvoke();
    }

    public void Close()
    {
        // Do the effects
        var canvasGroup = GetComponent<CanvasGroup>();
        if (canvasGroup != null && m_fadeDuration != 0.0f)
        {
            StartCoroutine(Fade(canvasGroup, m_fadeDuration));
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private IEnumerator Fade(CanvasGroup canvasGroup, float fadeDuration)
    {
        // t advances by real frame time divided by the duration, so the fade still runs while
        // Time.timeScale is zero. Each step lerps from the current alpha, so alpha drops fast at
        // first and then eases toward zero.
        for (float t = 0; t < 1f; t += Time.unscaledDeltaTime / fadeDuration)
        {
            canvasGroup.alpha = Mathf.Lerp(canvasGroup.alpha, 0, t);
            yield return new WaitForEndOfFrame();
        }
        Destroy(gameObject);
    }

    public event Action OnOpen;
    public event Action OnClose;
}
