using UnityEngine;

/// <summary>
/// The event camera: while a shake is set it moves about its resting place each tick.
/// </summary>
public class CameraUpdate : MonoBehaviour {

	// One shake step in world units.
	private const float SHAKE_STEP = 0.02f;

	private static CameraUpdate mainCamera = null;

	private Vector3 restPosition;
	private int shakeX = 0;
	private int shakeY = 0;
	private int shakeSign = 1;

	void Start () {
		mainCamera = this;
		restPosition = transform.position;
	}

	void FixedUpdate () {
		if (shakeX == 0 && shakeY == 0) {
			return;
		}
		shakeSign = -shakeSign;
		transform.position = restPosition + new Vector3(shakeX, shakeY, 0) * (SHAKE_STEP * shakeSign);
	}

	/// <summary>
	/// Starts a shake of up to _x and _y steps.
	/// </summary>
	public static void setShake(int _x, int _y) {
		mainCamera.shakeX = _x;
		mainCamera.shakeY = _y;
	}

	/// <summary>
	/// Stops the shake and puts the camera back.
	/// </summary>
	public static void resetShake() {
		mainCamera.shakeX = 0;
		mainCamera.shakeY = 0;
		mainCamera.transform.position = mainCamera.restPosition;
	}
}
