/*
 * Raises the visual of one hand card by a set distance while that card is previewed, and returns
 * it when the preview stops. Only one card is previewed at a time, because starting a preview
 * first stops the previous one. Each move cancels the visual's running tweens and then goes to or
 * from the card's original visual position.
 */
#region

using UnityEngine;
using UnityEngine.Events;

#endregion

public class HandViewSimulationController : MonoBehaviour
{
    [SerializeField]
    [HideInInspector]
    protected UnityEvent OnPreviewStart;

    [SerializeField]
    [HideInInspector]
    protected UnityEvent OnPreviewStop;

    protected CardView m_previewedCard;
   
    [SerializeField]
    protected float m_previewDistance = 200;

    [SerializeField]
    protected float m_previewDurationIn = .1f;

    [SerializeField]
    protected float m_previewDurationOut = .2f;
    
    [SerializeField]
    protected AnimationCurve m_previewCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);

    public void StartCardPreview(CardView card)
    {
        StopCardPreview();

        var visual = card.Visual;

        var newPosition = card.OriginalVisualPosition;
        newPosition.y += m_previewDistance;
        
        LeanTween.cancel(visual);
        LeanTween.moveLocal(visual, newPosition, m_previewDurationIn).setEase(m_previewCurve);
        m_previewedCard = card;

        OnPreviewStart.Invoke();
    }
    public void StopCardPreview()
    {
        if (null != m_previewedCard)
        {
            var visual = m_previewedCard.Visual;
            if (null != visual)
            {
                LeanTween.cancel(visual);
                LeanTween.moveLocal(visual, m_previewedCard.OriginalVisualPosition, m_previewDurationOut).setEase(m_previewCurve);
            }
            OnPreviewStop.Invoke();
        }
        // The field is cleared even when no card was previewed, so a second stop call raises no
        // further stop event.
        m_previewedCard = null;
    }
}
