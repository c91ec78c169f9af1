/*
 * Static helpers that map between a range and 0 to 1. NormalizeValue(5, 0, 10) gives 0.5, and
 * DNormalizeValue(0.5, 0, 10) gives 5 back.
 */
using UnityEngine;

public class StandardFunctions : MonoBehaviour {
	public static float NormalizeValue(float _currentValue, float _minValue, float _maxValue)
	{
		return (_currentValue - _minValue) / (_maxValue - _minValue) ;
	}

	public static float DNormalizeValue(float _normalized, float _minValue, float _maxValue)
	{
		return _normalized * (_maxValue - _minValue) + _minValue;
	}
}
