/*
 * Rotates the object every frame in one of three modes. simpleRotation spins by rotationVector
 * degrees per second. incrementRotation eases from one multiple of rotationVector to the next
 * along incrementCurve. sinusRotation wobbles around the starting angles. localSpace picks local
 * or world space for spins and steps, while the sine mode always writes world rotation.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
    private enum RotationType
    {
        simpleRotation,
        sinusRotation,
        incrementRotation,
    }

    [SerializeField]
    private RotationType rotationTypes;
    [SerializeField]
    private bool localSpace;

    [SerializeField]
    private Vector3 rotationVector;

    [SerializeField]
    private Vector3 sinRotSpeed;
    [SerializeField]
    private Vector3 sinRotAmplitude;
    [SerializeField]
    private Vector3 sinRotPhase;

    [SerializeField]
    private AnimationCurve incrementCurve;
    [SerializeField]
    private float incrementSpeed;
    [SerializeField]
    private float incrementPhase;
    private Vector3 prevIncrementRotation;
    private Vector3 nextIncrementRotation;

    private float timer;

    /// <summary>
    /// Captured at Start in the chosen space; serves as the base for steps and for the sine wobble.
    /// </summary>
    private Vector3 initialRotation;

    private void Start()
    {
        if (localSpace)
        {
            initialRotation = transform.localRotation.eulerAngles;
        }
        else
        {
            initialRotation = transform.rotation.eulerAngles;
        }

        prevIncrementRotation = initialRotation;
        nextIncrementRotation = initialRotation + rotationVector;
        // incrementPhase offsets the first step; for example, 0.5 starts halfway along the curve.
        timer = incrementPhase;
    }

    void Update()
    {
        if (rotationTypes == RotationType.simpleRotation)
        {
            if (localSpace)
            {
                transform.Rotate(rotationVector * Time.deltaTime, Space.Self);
            }
            else
            {
                transform.Rotate(rotationVector * Time.deltaTime, Space.World);
            }
        }

        if (rotationTypes == RotationType.incrementRotation)
        {
            // incrementSpeed 0.5 makes each step take 2 seconds.
            timer += Time.deltaTime * incrementSpeed;
            if (localSpace)
            {
                // Interpolating Euler angles lets steps keep turning the same way past 360. With
                // rotationVector (0, 90, 0) the targets run 90, 180, 270, 360 and onward.
                Vector3 tmp = Vector3.Lerp(prevIncrementRotation, nextIncrementRotation, incrementCurve.Evaluate(timer));
                Quaternion newRot = Quaternion.Euler(tmp);

                transform.localRotation = newRot;
            }
            else
            {
                Vector3 tmp = Vector3.Lerp(prevIncrementRotation, nextIncrementRotation, incrementCurve.Evaluate(timer));
                Quaternion newRot = Quaternion.Euler(tmp);

                transform.rotation = newRot;
            }

            if(timer > 1.0f)
            {
                // Reset to 0 rather than reduced by 1, so any overshoot is dropped. The next
                // target adds another rotationVector.
                timer = 0.0f;

                prevIncrementRotation = nextIncrementRotation;
                nextIncrementRotation = nextIncrementRotation + rotationVector;
            }
        }

        if (rotationTypes == RotationType.sinusRotation)
        {
            Vector3 euler;
            // For example, amplitude 15 and speed 2 swing the angle 15 degrees either side of the
            // start, with a period of about 3.14 seconds.
            euler.x = initialRotation.x + sinRotAmplitude.x * Mathf.Sin(sinRotSpeed.x * Time.time + sinRotPhase.x);
            euler.y = initialRotation.y + sinRotAmplitude.y * Mathf.Sin(sinRotSpeed.y * Time.time + sinRotPhase.y);
            euler.z = initialRotation.z + sinRotAmplitude.z * Mathf.Sin(sinRotSpeed.z * Time.time + sinRotPhase.z);

            Quaternion quaterionX = Quaternion.AngleAxis(euler.x, Vector3.right);
            Quaternion quaterionY = Quaternion.AngleAxis(euler.y, Vector3.up);
            Quaternion quaterionZ = Quaternion.AngleAxis(euler.z, Vector3.forward);

            // Composed in X * Y * Z order about world axes. It is written to world rotation even
            // when initialRotation came from the local rotation.
            transform.rotation = quaterionX * quaterionY * quaterionZ;
        }
    }
}
