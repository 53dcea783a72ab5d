/*
 * On enable, reveals the cards one by one with a random z tilt and a stacked offset. Meanwhile
 * Update spins the whole group around world Y at a speed shaped by rotCurve. Disabling hides all
 * cards again.
 */
using System.Collections;

using UnityEngine;

public class IntroTutoCards : MonoBehaviour
{
    public GameObject[] cards;
    public float startDelay;
    public float endDelay;
    public float rdmRotation;
    public Vector3 offset;
    public float rotSpeed;
    public AnimationCurve rotCurve;
    public float rotCurveSpeed;

    private float timer;


    private void OnEnable()
    {
        StartCoroutine(SpawnCards());
        // Resetting on each enable restarts the spin curve from its start.
        timer = 0.0f;
    }

    private void OnDisable()
    {
        for (int i = 0; i < cards.Length; i++)
        {
            cards[i].SetActive(false);
        }
    }

    private void Update()
    {
        float evRot = rotCurve.Evaluate(timer) * rotSpeed;
        transform.Rotate(new Vector3(0.0f, evRot * Time.deltaTime, 0.0f), Space.World);
        if (timer < 1.0f)
        {
            // Growth stops once timer passes 1, so the spin settles near rotCurve(1) * rotSpeed
            // degrees per second.
            timer += Time.deltaTime * rotCurveSpeed;
        }
    }

    private IEnumerator SpawnCards()
    {
        yield return null;

        for (int i = 0; i < cards.Length; i++)
        {
            var newRot = Vector3.zero;
            newRot.z = Random.Range(-rdmRotation, rdmRotation);
            cards[i].transform.localRotation = Quaternion.Euler(newRot);
            cards[i].SetActive(true);
            // Card i sits at offset * i; for example, the third card (i = 2) is at 2 * offset.
            cards[i].transform.localPosition = offset * i;

            // The delay eases from startDelay toward endDelay. With 4 cards the fractions are 0,
            // 0.25, 0.5 and 0.75, so endDelay itself is never used.
            yield return new WaitForSeconds(Mathf.Lerp(startDelay, endDelay, (float)i / cards.Length));
        }
    }

    private IEnumerator DespawnCards()
    {
        yield return null;
    }
}
