// Stand-ins for the car controller (RCC_CarControllerV3) and the waypoint mover (iMove) that the scripts call.
using UnityEngine;

/// <summary>The car controller: only the driver's handbrake, which the host sets.</summary>
public class RCC_CarControllerV3 : MonoBehaviour
{
	public float handbrakeInput;
}

/// <summary>Moves a traffic car along its forward while it is not stopped.</summary>
public class iMove : MonoBehaviour
{
	float speed = 5;
	bool moving = true;

	public void Stop() => moving = false;
	public void StartMove() => moving = true;

	void Update()
	{
		if (moving)
			transform.position = transform.position + transform.forward * (speed * Time.deltaTime);
	}
}
