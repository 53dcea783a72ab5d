/*
 * Plays a shine effect on a button when the pointer enters it, as long as the button is
 * interactable. A LeanTween value tween drives the "_Anim" float of the RawImage material from 0
 * to 1 over m_blingBlingDuration, shaped by the animation curve. OnEnable resets the value to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent( typeof( Button ) )]
public class BigButtonBlingBlingAnimation : MonoBehaviour,
                                            IPointerEnterHandler
{

    [SerializeField]
    protected RawImage m_blingBlingImage = null;
    [SerializeField]
    protected AnimationCurve m_blingAnimationCurve = null;
    [SerializeField]
    protected float m_blingBlingDuration = 0.0f;

    protected Button m_button = null;

    private Material m_material = null;
    private Material Material
    {
        get
        {
            // The image's material is cloned on first use, so setting "_Anim" does not change the
            // material shared by other images; OnDestroy destroys this clone.
            if ( m_material == null )
            {
                m_material = new Material( m_blingBlingImage.material );
                m_blingBlingImage.material = m_material;
            }

            return m_material;
        }
    }
  
    private void OnEnable()
    {
        setMatAnim( 0.0f );
    }

    private void Start()
    {
        m_button = GetComponent<Button>();
    }

    private void OnDestroy()
    {
        if ( m_material != null ) Destroy( m_material );
    }

    public void OnPointerEnter( PointerEventData eventData )
    {
        if ( !m_button.interactable ) return;
        playBlingBling();
    }

    protected int m_blingTweenId = -1;
    public void playBlingBling()
    {
        // A new shine starts only when no shine tween is running, so moving the pointer in and out
        // quickly does not restart it partway through.
        if ( !LeanTween.isTweening( m_blingTweenId ) )
        {
            LeanTween.cancel( this.gameObject, m_blingTweenId );
            m_blingTweenId = LeanTween.value( this.gameObject, setMatAnim, 0.0f, 1.0f, m_blingBlingDuration ).setEase( m_blingAnimationCurve ).id;
        }
    }

    private void setMatAnim( float value )
    {
        Material.SetFloat( "_Anim", value );
    }
}
