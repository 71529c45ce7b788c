/*
 * Billboard marker: each frame it faces the FPSCamera and scales with distance, so its size on
 * screen stays roughly constant. Each time it is enabled, its alpha tween replays from the start.
 */
using UnityEngine;

public class IS_GameEnemyReport : MonoBehaviour
{
	private TweenAlpha tweenAlpha;
	private GameObject cameraFPS;
	private float dis;
	
	void Awake ()
	{
		cameraFPS = GameObject.Find("FPSCamera");
		tweenAlpha = gameObject.GetComponent<TweenAlpha>();
	}
	
	void Update ()
	{
		transform.LookAt (cameraFPS.transform);
		dis = Vector3.Distance(transform.position,cameraFPS.transform.position);
		
		// Scale grows linearly with distance: at 50 units the scale is 1 and at 100 it is 2.
		transform.localScale= new Vector3(dis*0.02f,dis*0.02f,1);
	}
	
	void OnEnable ()
	{
		// Awake runs before the first OnEnable, so tweenAlpha is already set here.
		tweenAlpha.ResetToBeginning ();
		tweenAlpha.Play ();
	}
}
