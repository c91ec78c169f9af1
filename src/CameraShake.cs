/*
 * Shakes its transform around a saved pose while a shake counter is positive. shakeCamera saves
 * the current world position and rotation and sets the counter. Update then calls shake every
 * frame, and once the counter reaches zero it sets local position to zero and local rotation to
 * identity, not the saved pose.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {
	[SerializeField]
	private float _shakeIntensity,_shakeDecay;
	private Vector3 _originalPosition;
	private Quaternion _originalRotation;
	private float _initializeShake = 0f;


	private void Update() {
		if (_initializeShake>0) {
			shake ();
		} else {
			resetPosition ();
		}
	}

	private void resetPosition(){
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
	}

	private void shake(){
		transform.position = _originalPosition + Random.insideUnitSphere * _shakeIntensity;
		transform.rotation = new Quaternion (_originalRotation.x + Random.Range (-_shakeIntensity, _shakeIntensity) * .2f,
			_originalRotation.y + Random.Range (-_shakeIntensity, _shakeIntensity) * .2f,
			_originalRotation.z + Random.Range (-_shakeIntensity, _shakeIntensity) * .2f,
			_originalRotation.w + Random.Range (-_shakeIntensity, _shakeIntensity) * .2f);
		// The decay is subtracted once per frame, not per second, so a start of 1 with a decay of
		// 0.05 lasts 20 frames.
		_initializeShake -= _shakeDecay;
	}

	public void shakeCamera(float _shakeInitialization = 1f){
		_originalPosition = transform.position;
		_originalRotation = transform.rotation;
		_initializeShake = _shakeInitialization;
	}
}
