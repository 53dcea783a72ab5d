/*
 * Coroutine animation for a five-slot daily-win track. Display first shows the checkmarks and
 * cursor for the previous streak and waits 1.3 s. It then animates one of three outcomes (first
 * win, progression, streak lost) and retitles with the new count. When the streak grew, it spawns
 * an effect on the gained slot. Both counts are clamped to 0–5, and slots are reached only through
 * GetSlot with indices 1 to 5.
 */
using System;
using System.Collections;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

public class DailyWinUI : MonoBehaviour
{
    [SerializeField] private Text m_title;
    [SerializeField] private RectTransform m_cursor;
    [SerializeField] private Slot m_slot1;
    [SerializeField] private Slot m_slot2;
    [SerializeField] private Slot m_slot3;
    [SerializeField] private Slot m_slot4;
    [SerializeField] private Slot m_slot5;
    [SerializeField] private GameObject m_fx;

    private Image m_cursorImage;

    public IEnumerator Display(int previousStreak, int newStreak)
    {
        m_cursorImage = m_cursor.GetComponentInChildren<Image>();

        previousStreak = Mathf.Clamp(previousStreak, 0, 5);
        newStreak = Mathf.Clamp(newStreak, 0, 5);

        gameObject.SetActive(true);

        m_title.text = GameSingleton.GetText(i18nTextKey.DAILY_WIN_TITLE, previousStreak);

        m_cursor.gameObject.SetActive(false);

        //slot till previous 
        for (int i = 1; i <= 5; i++)
        {
            var slot = GetSlot(i);
            slot.checkmark.gameObject.SetActive(i <= previousStreak);
            slot.checkmark.rectTransform.localScale = Vector3.one;

            // The cursor goes to the last checked slot. With previousStreak 0 no slot matches, so
            // the cursor stays hidden.
            if (i == previousStreak)
            {
                m_cursor.gameObject.SetActive(true);
                m_cursor.anchoredPosition = slot.rect.anchoredPosition;
                m_cursorImage.rectTransform.localScale = Vector3.one;
            }
        }

        yield return new WaitForSeconds(1.3f);

        // Any newStreak of 1 takes this branch, whatever previousStreak was. The cursor jumps to
        // slot 1, and cursor and checkmark both grow from zero scale over 0.3 s.
        if (newStreak == 1)
        {
            //streak = 0, prize = 1
            var slot = GetSlot(newStreak);
            m_cursor.gameObject.SetActive(true);
            m_cursor.anchoredPosition = slot.rect.anchoredPosition;

            m_cursorImage.rectTransform.localScale = Vector3.zero;
            LeanTween.scale(m_cursorImage.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutExpo);

            slot.checkmark.gameObject.SetActive(true);
            slot.checkmark.rectTransform.localScale = Vector3.zero;
            LeanTween.scale(slot.checkmark.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutExpo);

            yield return new WaitForSeconds(0.3f);
        }
        else if (previousStreak < newStreak)
        {
            //streak progression, prize = previousStreak+1

            var slot = GetSlot(newStreak);
            slot.checkmark.gameObject.SetActive(true);
            slot.checkmark.rectTransform.localScale = Vector3.zero;

            // The cursor slides only along x, then the checkmark grows. The coroutine does not
            // wait for that last 0.3 s tween.
            LeanTween.moveX(m_cursor, GetSlot(newStreak).rect.anchoredPosition.x, 0.3f).setEase(LeanTweenType.easeOutBack);
            yield return new WaitForSeconds(0.3f);

            LeanTween.scale(slot.checkmark.rectTransform, Vector3.one, 0.3f).setEase(LeanTweenType.easeOutExpo);
        }
        else if (newStreak == 0)
        {
            //streak lost, no prize
            float duration = (previousStreak - 1) * 0.05f + 0.3f;

            for (int i = previousStreak; i > 0; i--)
            {
                LeanTween.scale(GetSlot(i).checkmark.rectTransform, Vector3.zero, 0.3f).setDelay((previousStreak - i) * 0.05f).setEase(LeanTweenType.easeInExpo);
            }
            LeanTween.moveX(m_cursor, GetSlot(1).rect.anchoredPosition.x, duration).setEase(LeanTweenType.easeOutExpo);
            LeanTween.scale(m_cursorImage.rectTransform, Vector3.zero, duration);

            yield return new WaitForSeconds(duration);
        }

        // A drop to a lower non-zero streak, such as 4 to 2, matches no branch above and only
        // changes the title here.
        m_title.text = GameSingleton.GetText(i18nTextKey.DAILY_WIN_TITLE, newStreak);

        if (previousStreak < newStreak)
        {
            Instantiate(m_fx, GetSlot(newStreak).rect.position, Quaternion.identity);
            yield return new WaitForSeconds(0.3f);
        }


    }

    /// <summary>
    /// Maps 1–5 to the serialized slots; any other index throws.
    /// </summary>
    private Slot GetSlot(int index)
    {
        switch (index)
        {
            case 1:
                return m_slot1;
            case 2:
                return m_slot2;
            case 3:
                return m_slot3;
            case 4:
                return m_slot4;
            case 5:
                return m_slot5;
            default:
                throw new Org.BouncyCastle.Security.InvalidParameterException("incorrect index " + index);
        }
    }

    [Serializable]
    private struct Slot
    {
        public RectTransform rect;
        public Image checkmark;
    }
}
