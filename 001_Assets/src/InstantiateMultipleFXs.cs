/*
 * Spawns m_particleSystemCount copies of a particle system as children, one at a time from a
 * coroutine Start. Each copy gets a random local offset and rotation. A random wait follows each
 * spawn before the next.
 */
using System.Collections;

using UnityEngine;

public class InstantiateMultipleFXs : MonoBehaviour
{
    [SerializeField]
    protected int m_particleSystemCount;
    [SerializeField]
    protected ParticleSystem m_particleSystem;

    // Random position and rotation of the fx
    [SerializeField]
    protected Vector3 m_randomPosition;
    [SerializeField]
    protected Vector3 m_randomRotation;

    // randon delay between each fx
    [SerializeField]
    protected Vector2 m_randomDelay;

    private IEnumerator Start()
    {
        for (int i = 0; i < m_particleSystemCount; ++i)
        {
            var system = Instantiate(m_particleSystem, transform.position, transform.rotation) as ParticleSystem;

            // Parent
            system.transform.SetParent(transform);

            // Apply Randomize
            var rdmPos = new Vector3();
            // Each axis is picked in [-extent, +extent]; for example, m_randomPosition.x = 2
            // places the copy between -2 and 2 on local x.
            rdmPos.x = Random.Range(-m_randomPosition.x, m_randomPosition.x);
            rdmPos.y = Random.Range(-m_randomPosition.y, m_randomPosition.y);
            rdmPos.z = Random.Range(-m_randomPosition.z, m_randomPosition.z);

            var rdmRot = new Vector3();
            rdmRot.x = Random.Range(-m_randomRotation.x, m_randomRotation.x);
            rdmRot.y = Random.Range(-m_randomRotation.y, m_randomRotation.y);
            rdmRot.z = Random.Range(-m_randomRotation.z, m_randomRotation.z);

            system.transform.localPosition = rdmPos;
            system.transform.localRotation = Quaternion.Euler(rdmRot);

            // The wait falls between m_randomDelay.x and m_randomDelay.y seconds, such as 0.1 to
            // 0.5, and also follows the last spawn.
            yield return new WaitForSeconds(Random.Range(m_randomDelay.x, m_randomDelay.y));
        }
    }
}
