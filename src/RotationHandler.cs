/*
 * Each frame this object copies a target's position and yaw, while pitch and roll stay pinned to
 * the x and z of _localRotation.
 */
using UnityEngine;

public class RotationHandler : MonoBehaviour
{
	[SerializeField]
	private Transform _target;
	[SerializeField]
	private Vector3 _localRotation;
    
    void Update()
    {
        transform.position = _target.position;
        transform.rotation = _target.rotation;
		transform.eulerAngles = new Vector3 (_localRotation.x, _target.eulerAngles.y, _localRotation.z);
	}
}
