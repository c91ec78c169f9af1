using UnityEngine;

public class StandardFunctions : MonoBehaviour {
	public static float NormalizeValue(float _currentValue, float _minValue, float _maxValue)
	{
		float returnValue = (_currentValue - _minValue) / (_maxValue - _minValue) ;
		return returnValue;
	}

	public static float DNormalizeValue(float _normalized, float _minValue, float _maxValue)
	{
		float returnValue = _normalized * (_maxValue - _minValue) + _minValue;
		return returnValue;
	}
}
