using System;
using UnityEngine;

[Serializable]
public partial class Powers : MonoBehaviour
{
	public float speed;

	public Powers()
    {
		speed = 10f;
    }

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 direction = Vector3.zero;
		if (Input.acceleration.y < 0.6f && Input.acceleration.y > -0.6f)
        {
			// Forward tilt (device y) moves along world x with the sign flipped; device x maps to
			// z unchanged.
			direction.x = -Input.acceleration.y;
		}
        else if (Input.acceleration.y >= 0.6f) direction.x = -0.6f; 
        else if (Input.acceleration.y <= -0.6f) direction.x = 0.6f;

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

        // Frame-time scaling keeps the speed independent of frame rate.
        direction *= Time.deltaTime;
		transform.Translate(direction * speed);
	}

	public virtual void Main()
	{
	}
}
