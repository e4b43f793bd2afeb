/*
 * Spins its object about local z each frame; rotationsPerMinute / 60 × 360 gives degrees per
 * second, scaled by frame time.
 */
using UnityEngine;

public class Rotator : MonoBehaviour 
{
	public float rotationsPerMinute = 1.5f;

	private float _rotationsPerSecond;
	private float _degreesPerSecond;

	void Update () 
	{
		_rotationsPerSecond = rotationsPerMinute / 60f;
		_degreesPerSecond = _rotationsPerSecond * 360.0f;

		transform.Rotate (0, 0, _degreesPerSecond * Time.deltaTime);
	}
}
