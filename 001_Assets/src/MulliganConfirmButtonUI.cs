/*
 * Drives the mulligan confirm button. Enabling it plays an attention animation, and a countdown
 * shows a timer alert that ticks down once a second.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MulliganConfirmButtonUI : MonoBehaviour
{
    [SerializeField] protected Button m_button;
    [SerializeField] protected Image m_alertImage;
    [SerializeField] protected Text m_alertTimer;
    [SerializeField] protected BigButtonBlingBlingAnimation m_blingBling;

    public Button Button
    {
        get
        {
            if (m_button == null)
            {
                m_button = GetComponent<Button>();
            }
            return m_button;
        }
    }

    public void SetInteractable(bool value)
    {
        Button.interactable = value;
        if (value)
        {
            m_blingBling.playBlingBling();
        }
    }

    public void StartCountdown(int seconds)
    {
        m_alertImage.gameObject.SetActive(true);
        // The alert is shown even when the object is inactive, but the countdown starts only on an
        // active, enabled object, since a coroutine cannot start otherwise.
        if (isActiveAndEnabled)
        {
            StartCoroutine(CountDown(seconds));
        }
    }

    IEnumerator CountDown(int seconds)
    {
        // Counts down to zero inclusive: 3 shows 3, 2, 1, 0, each for one second, and 0 stays
        // displayed.
        while (seconds >= 0)
        {
            m_alertTimer.text = seconds.ToString();
            yield return new WaitForSeconds(1f);
            seconds--;
        }
    }
}
