/*
 * Shakes a transform by random offsets around its local position captured in OnEnable while shake
 * is positive, then restores that position; setting shake starts a shake.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{

    public Transform camTransform;

    public float shake = 0f;
    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    Vector3 originalPos;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        originalPos = camTransform.localPosition;
    }

    void Update()
    {
        if (shake > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            // Counts down in seconds: shake 0.5 with decreaseFactor 1 lasts about half a second.
            shake -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            shake = 0f;
            camTransform.localPosition = originalPos;
        }
    }
}
