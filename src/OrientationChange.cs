/*
 * Polls the device orientation each frame and raises the static event on every change. Start
 * stores the initial value, so nothing fires on the first frame.
 */
using UnityEngine;

public class OrientationChange : MonoBehaviour {

	public static event System.Action<DeviceOrientation> OnOrientationChange;

	private DeviceOrientation lastOrientation;

	void Start () {
		lastOrientation = Input.deviceOrientation;
	}

	void Update () {
		if(Input.deviceOrientation != lastOrientation){
			lastOrientation = Input.deviceOrientation;
			if(OnOrientationChange != null){
				OnOrientationChange(lastOrientation);
			}
		}
	}
}
