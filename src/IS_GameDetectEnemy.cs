/*
 * Shows the report object once this object's viewport position falls inside a configured rectangle
 * of the FPSCamera view. It stays shown until Hide is called.
 */
using UnityEngine;

public class IS_GameDetectEnemy : MonoBehaviour
{
	private Camera detectCamera;
	public GameObject TtReport;
	public float MaximumX,MaximumY,MinimumX,MinimumY;
	void Start ()
	{
		detectCamera = GameObject.Find("FPSCamera").camera;
	}
	
	void Update ()
	{
		Vector3 pos = detectCamera.WorldToViewportPoint(transform.position);
		// Viewport coordinates run 0 to 1 across the view, and the bounds are exclusive.
		if(pos.x < MaximumX && pos.x > MinimumX && pos.y < MaximumY && pos.y > MinimumY)
		{
			TtReport.SetActive(true);
		}
	}
	
	public void Hide()
	{
		TtReport.SetActive(false);
	}
}
