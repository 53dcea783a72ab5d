/*
 * Shows a turn countdown as the fill amount of a handle image and a wink overlay, draining from 1
 * to 0 in Update while a timer runs. StartTimer begins a normal turn, StartCountdown switches to
 * an orange alert that resumes part way through, and StopTimer halts it. The colour follows the
 * mode and side: blue for allied, pink otherwise, orange in alert. Two sound objects are switched
 * on and off for the final-five-seconds cue and the end-turn alert.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnTimer : MonoBehaviour
{
    private enum Mode
    {
        Normal,
        Alert
    }

    [SerializeField]
    private Image m_handleImage;
    [SerializeField]
    private Image m_winkImage;

    [Header("Resources")]
    [SerializeField]
    private Sprite m_blueHandleSprite;
    [SerializeField]
    private Sprite m_orangeHandleSprite;
    [SerializeField]
    private Sprite m_pinkHandleSprite;

    [Header("Sound")]
    [SerializeField]
    private GameObject m_5SecondsRemainingSoundObject;
    [SerializeField]
    private GameObject m_alertEndTurnSoundObject;

    /// <summary>
    /// Shows or hides both images; setMode later shows the wink only in alert mode.
    /// </summary>
    public bool ShowHandle
    {
        set
        {
            m_showHandle = value;
            m_handleImage.gameObject.SetActive(value);
            m_winkImage.gameObject.SetActive(value);
        }
    }

    private float m_timeElapsed;
    private float m_maxTime;
    private bool m_isPlaying;
    private bool m_showHandle = true;
    private Mode m_mode;
    private float m_value;
    private FightSide m_side = FightSide.Allied;

    public float value
    {
        get
        {
            return m_value;
        }
        set
        {
            m_handleImage.fillAmount = value;
            m_winkImage.fillAmount = value;
            m_value = value;
        }
    }
    private void Awake()
    {
        m_5SecondsRemainingSoundObject.SetActive(false);
        m_alertEndTurnSoundObject.SetActive(false);
    }

    private void OnDisable()
    {
        SetAlertEndTurnSound(false);
        SetFiveSecondsRemainingSound(false);
    }

    /// <summary>
    /// Reapplies the stored mode and fill so the images match the state held at start.
    /// </summary>
    private void Start()
    {
        setMode(m_mode);
        value = m_value;
    }

    private void Update()
    {
        if (m_isPlaying)
        {
            m_timeElapsed += Time.deltaTime;
            if (m_maxTime <= 0)
            {
                value = 0;
            }
            else
            {
                // The fill is the remaining fraction: with a 30-second max and 12 seconds elapsed
                // it is 1 - 0.4 = 0.6, and it clamps to 0 once time runs out. A zero or negative
                // max shows an empty bar.
                value = Mathf.Clamp01(1f - m_timeElapsed / m_maxTime);
            }

            // Checked every frame while playing, and the guard in SetFiveSecondsRemainingSound
            // skips repeated activation. With a max time of 5 or less, it fires on the first
            // frame.
            if((m_maxTime - m_timeElapsed) < 5)
                SetFiveSecondsRemainingSound(true);
        }
    }

    public void InitTimer(FightSide side)
    {
        m_side = side;
        setMode(Mode.Normal);
        value = 1;
        m_isPlaying = false;
    }

    public void StartTimer(float seconds)
    {
        setMode(Mode.Normal);
        m_timeElapsed = 0f;
        m_maxTime = seconds;
        m_isPlaying = true;
        SetFiveSecondsRemainingSound(false);
        SetAlertEndTurnSound(false);
    }



    public void StartCountdown(float timeRemaining, float turnTime)
    {
        setMode(Mode.Alert);
        m_maxTime = turnTime;
        // Resumes part way: turnTime 30 with 8 seconds left sets elapsed to 22, so the fill starts
        // near 0.27.
        m_timeElapsed = m_maxTime - timeRemaining;
        m_isPlaying = true;
        SetFiveSecondsRemainingSound(false);
        SetAlertEndTurnSound(true);
    }

    public void StopTimer()
    {
        m_isPlaying = false;
        SetFiveSecondsRemainingSound(false);
        SetAlertEndTurnSound(false);

    }

    private void setMode(Mode mode)
    {
        m_mode = mode;
        // The wink overlay appears only in alert mode and only while the handle is shown.
        m_winkImage.gameObject.SetActive(mode == Mode.Alert && m_showHandle);
        if (mode == Mode.Alert)
        {
            m_handleImage.sprite = m_orangeHandleSprite;
            m_winkImage.sprite = m_orangeHandleSprite;
        }
        else if (m_side == FightSide.Allied)
        {
            m_handleImage.sprite = m_blueHandleSprite;
            m_winkImage.sprite = m_blueHandleSprite;
        }
        else
        {
            m_handleImage.sprite = m_pinkHandleSprite;
            m_winkImage.sprite = m_pinkHandleSprite;
        }
    }

    private void SetFiveSecondsRemainingSound(bool value)
    {
        // Skips SetActive when the object is already in the requested state.
        if (m_5SecondsRemainingSoundObject.activeSelf == value)
            return;

        m_5SecondsRemainingSoundObject.SetActive(value);

    }

    private void SetAlertEndTurnSound(bool value)
    {
        if (m_alertEndTurnSoundObject.activeSelf == value)
            return;

        m_alertEndTurnSoundObject.SetActive(value);
    }
}
