/*
 * Each frame, decides whether the object tagged trailer sits in this spot and writes the answer to
 * the Game component's trailerParked flag. Parked means at least five sensor-tagged objects lie
 * inside this object's collider bounds and the trailer moves slower than 0.5 km/h.
 */
using UnityEngine;

public class ParkingSpot : MonoBehaviour
{
    /// <summary>
    /// Found once in Start through the object tagged game, and used by Update without a null check.
    /// </summary>
    Game gameScript;
    private bool parked;

    void Start()
    {
        gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<Game>();
    }

    void Update()
    {
        int sensorsCovered = 0;
        // When no trailer is found nothing is written, so trailerParked keeps its last value.
        GameObject trailer = GameObject.FindGameObjectWithTag("trailer");

        if (trailer)
        {
            // get the spot's bounds
            Bounds bounds = this.gameObject.collider.bounds;
            // Counts every sensor-tagged object in the scene, not only those on the trailer.
            GameObject[] sensors = GameObject.FindGameObjectsWithTag("sensor");
            foreach (GameObject sensor in sensors)
            {
                // if the sensor is within the spot's bounds then the spot is considered parked
                if (bounds.Contains(sensor.transform.position))
                    sensorsCovered++;
            }
            // notify game if parked
            if (sensorsCovered >= 5)
            {
                // get trailer's speed
                float speed = (trailer.rigidbody.velocity.magnitude * 3.6f);
                // 3.6 converts m/s to km/h: 0.1 m/s gives 0.36 km/h, which is under 0.5, so the
                // trailer counts as parked; 0.2 m/s gives 0.72 km/h, so it does not.
                if (speed < 0.5f)
                {
                    gameScript.trailerParked = true;
                }
                else
                {
                    gameScript.trailerParked = false;
                }
            }
            else
            {
                gameScript.trailerParked = false;
            }
        }
    }
}
