/*
 * Turns the play flag into one Play or Stop call on the particle system per change, also in edit
 * mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PlayParticleSystemWithAnimation : MonoBehaviour
{
    public bool play;
    private bool toggle;

    private ParticleSystem m_particleSystem;

    private void Start ()
    {
        m_particleSystem = GetComponent<ParticleSystem>();

        // toggle is true after a Stop has been issued and false after a Play.
        toggle = false;
    }

    private void Update()
    {
        if(play && toggle)
        {
            toggle = !toggle;
            m_particleSystem.Play();
        }
        if(!play && !toggle)
        {
            toggle = !toggle;
            m_particleSystem.Stop();
        }
    }
}
