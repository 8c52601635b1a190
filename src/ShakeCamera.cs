/*
 * Jitters the object around its local position while the PlayerPrefs string ShakeCamera equals
 * StartShakerCamera. Each frame it adds a random offset within a sphere of radius shakeAmount
 * until ShakeDuration runs out.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour
{
    Vector3 OriginalPosition;
    public float ShakeDuration = 0.5f;
    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    // Use this for initialization
    void Start()
    {
    }
    void OnEnable()
    {
        // Captured on enable, so the shake always returns to the position held at that moment.
        OriginalPosition = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetString("ShakeCamera") == "StartShakerCamera")
        {
            Shake();
        }
    }
    void Shake()
    {
        if (ShakeDuration > 0)
        {
            transform.localPosition = OriginalPosition + Random.insideUnitSphere * shakeAmount;

            // With the defaults of 0.5 and 1, shaking lasts about half a second. ShakeDuration is
            // not refilled here, so later triggers only hold the object at OriginalPosition.
            ShakeDuration -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            ShakeDuration = 0f;
            transform.localPosition = OriginalPosition;
        }
    }
}
