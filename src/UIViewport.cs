using UnityEngine;

/// <summary>
/// Attach this script to a camera to force it to display the specified rectangle of UI elements,
/// adjusting for the current resolution. It's useful for scrolling regions and clipped windows.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	/// <summary>
	/// Falls back to the main camera when no source camera is assigned, and that camera must exist
	/// before LateUpdate runs.
	/// </summary>
	void Start ()
	{
		mCam = camera;

		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			// The two corners are projected through the source camera, so the viewport follows
			// them as they move or scroll.
			Vector3 a = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 b = sourceCamera.WorldToScreenPoint(bottomRight.position);

			Rect rect = new Rect(
				a.x / Screen.width,
				b.y / Screen.height,
				(b.x - a.x) / Screen.width,
				(a.y - b.y) / Screen.height);

			// Ortho size scales with the viewport's height fraction, e.g. fullSize 1 over a
			// half-height rect gives 0.5, which keeps content at 1:1.
			float orthoSize = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != orthoSize) mCam.orthographicSize = orthoSize;
		}
	}
}
