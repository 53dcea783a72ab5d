/*
 * Steps through a row of title CanvasGroups with left and right arrow buttons, keeping only the
 * current title visible. setTitle rotates a shared pivot by 30 degrees per index while fading the
 * old title out and the new one in. initTitle applies a state instantly without animation.
 * OnTitleChange and the sound events notify other code, and arrow interactivity is recomputed
 * after every change.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.Events;
using Pelnerix.Framework.Helpers.Extensions;


public class TitleSlide : MonoBehaviour
{
    [SerializeField, Header("Arrows")]
    protected Button m_leftArrow;
    [SerializeField]
    protected Button m_rightArrow;

    [SerializeField, Header("Texts")]
    protected RectTransform[] m_texts;
    [SerializeField]
    protected RectTransformChangeEvent[] m_rectChange;
    [SerializeField]
    protected float m_textDistance = 100f;
    [SerializeField, Header("Titles")]
    protected CanvasGroup[] m_titles;
    [SerializeField]
    protected Transform m_titleMainPivot;

    [HeaderAttribute("Anim")]
    [SerializeField]
    protected float m_titleFadeDurationNormalized = .2f;
    [SerializeField]
    protected float m_titleFadeDelayNormalized = .05f;
    [SerializeField]
    protected float m_titleRotationDuration = .5f;
    [SerializeField]
    protected float m_titleRotationOvershoot = .5f;
    [SerializeField]
    protected float m_titleRotationPeriod = .5f;
    [SerializeField]
    protected LeanTweenType m_titleRotationTween = LeanTweenType.linear;

    [HideInInspector]
    public UnityEvent SlideRightSound;
    [HideInInspector]
    public UnityEvent SlideLeftSound;

    protected int m_currentTitle = 0;
    public int CurrentTitleIdx
    {
        get
        {
            return m_currentTitle;
        }
    }

    public Action<int> OnTitleChange;

    void Start()
    {
        // The sound events fire after setTitle, even when setTitle returns early.
        m_leftArrow.onClick.AddListener( () => {
            setTitle( m_currentTitle - 1 ); 
            SlideLeftSound.SafeInvoke();
        } );
        
        m_rightArrow.onClick.AddListener( () => {
            setTitle( m_currentTitle + 1 ); 
            SlideRightSound.SafeInvoke();
        } );

        // Applies the serialized starting index without animation, and sets the arrows' initial
        // state.
        initTitle( m_currentTitle );
    }

    public void initTitle( int idx )
    {
        for( int i = 0; i < m_titles.Length; i++ )
        {
            if( m_titles[i] == null )
            {
                Debug.LogError( "titles " + i + " not setted in " + gameObject.name );
                continue;
            }

            m_titles[i].alpha = i == idx ? 1f : 0f;
        }

        // The same 30 degrees per index that setTitle tweens to, so instant and animated states
        // agree.
        m_titleMainPivot.transform.rotation = Quaternion.Euler( 0, 0, 30 * idx );
        m_currentTitle = idx;

        updateArrows();
    }

    void updateArrows()
    {
        m_leftArrow.interactable = m_currentTitle > 0;
        // The right arrow turns off on the last title and the left one on the first, which keeps
        // clicks within the array.
        m_rightArrow.interactable = m_currentTitle < m_titles.Length - 1;
    }

    void setTitle( int idx )
    {
        if( idx >= m_titles.Length )
        {
            return;
        }

        // Fires before m_currentTitle changes, so a handler reading CurrentTitleIdx still sees the
        // old index.
        OnTitleChange.SafeInvoke(idx);

        CanvasGroup origin = m_titles[m_currentTitle];
        CanvasGroup dest = m_titles[idx];

        // Cancelling running tweens lets a quick second click start from the current alpha and
        // angle instead of fighting the earlier tweens.
        LeanTween.cancel( origin.gameObject );
        LeanTween.cancel( dest.gameObject );
        LeanTween.cancel( m_titleMainPivot.gameObject );


        // Fade times are fractions of the rotation duration. With defaults 0.5, 0.2 and 0.05, each
        // fade lasts 0.1s: the old title fades from 0.025s to 0.125s, and the new one from 0.375s
        // to 0.475s, ending 0.025s before the rotation does.
        origin.tweenAlpha( origin.alpha, 0, m_titleFadeDurationNormalized * m_titleRotationDuration ).setDelay( m_titleFadeDelayNormalized * m_titleRotationDuration );
        dest.tweenAlpha( dest.alpha  , 1, m_titleFadeDurationNormalized * m_titleRotationDuration ).setDelay( m_titleRotationDuration - m_titleFadeDurationNormalized * m_titleRotationDuration - m_titleFadeDelayNormalized * m_titleRotationDuration );
        LeanTween.rotateZ( m_titleMainPivot.gameObject, 30 * idx, m_titleRotationDuration ).setEase( m_titleRotationTween ).setOvershoot(m_titleRotationOvershoot).setPeriod(m_titleRotationPeriod);

        m_currentTitle = idx;

        updateArrows();
    }
}
