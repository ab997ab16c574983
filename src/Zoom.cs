using UnityEngine;

/// <summary>
/// Mouse-wheel zoom through the main camera's field of view.
/// </summary>
public class Zoom : MonoBehaviour {
    public float minFOV = 15f;
    public float maxFOV = 90f;
    public float mouseSensitivity = 20f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        float fov = Camera.main.fieldOfView;
        // Scrolling up widens the view. One wheel notch of 0.1 at sensitivity 20 changes it by 2
        // degrees.
        fov += Input.GetAxis("Mouse ScrollWheel") * mouseSensitivity;
        // Clamping after adding keeps the view inside 15 to 90 however fast the wheel spins.
        fov = Mathf.Clamp(fov, minFOV, maxFOV);
        Camera.main.fieldOfView = fov;
    }
}
