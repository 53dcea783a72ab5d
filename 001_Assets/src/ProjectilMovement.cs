/*
 * After delay seconds, moves the object in local space along a quadratic Bézier curve from
 * startPos to endPos, pulled toward midPos. Each point is jittered once at Start. When the curve
 * parameter passes 1, movement stops and deathObject is spawned once under the same parent at
 * endPos.
 */
using System.Collections;

using UnityEngine;

public class ProjectilMovement : MonoBehaviour
{
    public float speed;
    public float delay;

    bool Move;
    public GameObject deathObject;
    bool deathObjectSpawn;

    public Vector3 startPos;
    public Vector3 startPosRdm;
    public Vector3 midPos;
    public Vector3 midPosRdm;
    public Vector3 endPos;
    public Vector3 endPosRdm;

    float timer;

    void Start()
    {
        Move = false;
        timer = 0.0f;
        StartCoroutine(delayMovement());
        deathObjectSpawn = true;

        startPos = RandomizeVector(startPos, startPosRdm);
        midPos = RandomizeVector(midPos, midPosRdm);
        endPos = RandomizeVector(endPos, endPosRdm);
    }

    void Update()
    {
        if (Move)
        {
            Vector3 p = GetQuadraticCoordinates(timer);
            transform.localPosition = p;
            // speed is curve units per second, so speed 2 covers the whole path in half a second.
            timer += Time.deltaTime * speed;
        }
        if (timer > 1.0f)
        {
            if (deathObjectSpawn)
            {
                Move = false;
                if (deathObject)
                {
                    // The spawn keeps the prefab's own rotation; only its parent and local
                    // position are changed.
                    var death = Instantiate(deathObject, deathObject.transform.position, deathObject.transform.rotation) as GameObject;
                    death.transform.parent = transform.parent;
                    death.transform.localPosition = endPos;
                    deathObjectSpawn = false;
                }
            }
        }
    }

    Vector3 GetQuadraticCoordinates(float t)
    {
        // t = 0 gives startPos and t = 1 gives endPos. midPos is never reached: at t = 0.5 the
        // result is 0.25 start + 0.5 mid + 0.25 end.
        return Mathf.Pow((1 - t), 2) * startPos + 2 * t * (1 - t) * midPos + Mathf.Pow(t, 2) * endPos;
    }

    IEnumerator delayMovement()
    {
        yield return new WaitForSeconds(delay);
        Move = true;
    }

    Vector3 RandomizeVector(Vector3 vec, Vector3 vecRdm)
    {
        vec.x += Random.Range(-vecRdm.x, vecRdm.x);
        vec.y += Random.Range(-vecRdm.y, vecRdm.y);
        vec.z += Random.Range(-vecRdm.z, vecRdm.z);

        return vec;
    }
}
