/*
 * Shake, run as a coroutine, moves the local position by up to magnitude on x and y each frame for
 * duration seconds, then restores the starting position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraShake : MonoBehaviour {

    public CameraShake()
    {
        
    }

    public IEnumerator Shake(float duration, float magnitude)
    {
        Vector3 originalPos = transform.localPosition;

        float elapsed = 0.0f;

        while (elapsed < duration)
        {
            float x = Random.Range(-1f, 1f) * magnitude;
            float y = Random.Range(-1f, 1f) * magnitude;

            transform.localPosition = new Vector3(originalPos.x + x, originalPos.y + y, originalPos.z);

            elapsed += Time.deltaTime;

            // Yielding null waits one frame, so elapsed sums the real frame times.
            yield return null;
        }

        transform.localPosition = originalPos;
    }
	
}
