/*
 * Moves the object each frame across the x–z plane by device tilt, with each accelerometer axis
 * clamped to ±0.6.
 */
using UnityEngine;

public class Powers : MonoBehaviour
{
	public float speed = 10f;

	void Start()
	{
	}

	void Update()
	{
		Vector3 direction = Vector3.zero;
		// Tilt y, negated, drives x: y = 0.9 clamps to x = -0.6.
		if (Input.acceleration.y < 0.6f && Input.acceleration.y > -0.6f)
        {
			direction.x = -Input.acceleration.y;
		}
        else if (Input.acceleration.y >= 0.6f) direction.x = -0.6f; 
        else if (Input.acceleration.y <= -0.6f) direction.x = 0.6f;

        // Tilt x drives z without negation.
        if (Input.acceleration.x < 0.6f && Input.acceleration.x > -0.6f)
        {
			direction.z = Input.acceleration.x;
		}
        else if (Input.acceleration.x >= 0.6f)
            direction.z = 0.6f;
        else if (Input.acceleration.x <= -0.6f)
            direction.z = -0.6f;

        if (direction.sqrMagnitude > 1)
            direction.Normalize();

        // Scaling by frame time makes speed a rate in units per second.
        direction *= Time.deltaTime;
		transform.Translate(direction * speed);
	}
}
