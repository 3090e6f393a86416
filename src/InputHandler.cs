using UnityEngine;

/// <summary>
/// The device's input; DeviceTild is the tilt, whose x steers the car.
/// </summary>
public class InputHandler : MonoBehaviour
{
	public static InputHandler instance;

	void Awake()
	{
		instance = this;
	}

	public Vector3 DeviceTild()
	{
		return Input.acceleration;
	}
}
