/*
 * Moves the camera to one of three upgrade viewpoints and keeps it aimed there. The six setters
 * store target positions and look-at objects, and must run before the matching Upgrade method
 * reads them. Each Upgrade method tweens the local position over 2 seconds, disables
 * IS_GameLookAtForCamera and raises exactly one flag; Update then turns toward that flag's object
 * every frame. WhenSwichGun clears all three flags but does not re-enable lookAtCamera.
 */
using UnityEngine;

public class IS_GameCameraPositionUpgrade : MonoBehaviour
{
	public TweenPosition tweenPosition;

	public IS_GameLookAtForCamera lookAtCamera;

	private GameObject positionUpgradeDamage,positionUpgradeAccuracy,positionUpgradeMaxZoom;
	private GameObject damageLookAt,accuracyLookAt,maxZoomLookAt;
	private bool checkUpgradeDamage,checkUpgradeAccuracy,checkUpgradeMaxZoom;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	public void PositionUpgradeDamage(GameObject position)
	{
		positionUpgradeDamage = position;
	}
	public void PositionUpgradeAccuracy(GameObject position)
	{
		positionUpgradeAccuracy = position;
	}
	public void PositionUpgradeMaxZoom(GameObject position)
	{
		positionUpgradeMaxZoom = position;
	}
	
	public void LookAtUpgradeDamage(GameObject tranformLookAt)
	{
		damageLookAt = tranformLookAt;
	}
	public void LookAtUpgradeAccuracy(GameObject tranformLookAt)
	{
		accuracyLookAt = tranformLookAt;
	}
	public void LookAtUpgradeMaxZoom(GameObject tranformLookAt)
	{
		maxZoomLookAt = tranformLookAt;
	}
	
	public void UpgradeDamage()
	{
		tweenPosition.style = UITweener.Style.Once;
		tweenPosition.duration = 2;
		// Starting from the current local position avoids a jump. ResetToBeginning lets a Once
		// tween that already finished play again.
		tweenPosition.from = gameObject.transform.localPosition;
		tweenPosition.to = positionUpgradeDamage.transform.localPosition;
		tweenPosition.ResetToBeginning();
		tweenPosition.Play();
		
		// Disabled so it does not fight the LookAt done in Update.
		lookAtCamera.enabled = false;
		
		// Only one flag stays true, so Update aims at a single target.
		checkUpgradeAccuracy = false;
		checkUpgradeMaxZoom = false;
		checkUpgradeDamage = true;
	}
	
	public void UpgradeAccuracy()
	{
		tweenPosition.style = UITweener.Style.Once;
		tweenPosition.duration = 2;
		tweenPosition.from = gameObject.transform.localPosition;
		tweenPosition.to = positionUpgradeAccuracy.transform.localPosition;
		tweenPosition.ResetToBeginning();
		tweenPosition.Play();
		
		lookAtCamera.enabled = false;
		
		checkUpgradeDamage = false;
		checkUpgradeMaxZoom = false;
		checkUpgradeAccuracy = true;
	}
	
	public void UpgradeMaxZoom()
	{
		tweenPosition.style = UITweener.Style.Once;
		tweenPosition.duration = 2;
		tweenPosition.from = gameObject.transform.localPosition;
		tweenPosition.to = positionUpgradeMaxZoom.transform.localPosition;
		tweenPosition.ResetToBeginning();
		tweenPosition.Play();
		
		lookAtCamera.enabled = false;
		
		checkUpgradeDamage = false;
		checkUpgradeAccuracy = false;
		checkUpgradeMaxZoom = true; 
	}
	
	public void WhenSwichGun()
	{
		checkUpgradeDamage = false;
		checkUpgradeAccuracy = false;
		checkUpgradeMaxZoom = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (checkUpgradeDamage == true)
		{
			// Turns toward the object each frame with world up, so the aim follows the camera
			// while the tween moves it.
			gameObject.transform.LookAt(damageLookAt.transform,Vector3.up);
		}
		if (checkUpgradeAccuracy == true)
		{
			gameObject.transform.LookAt(accuracyLookAt.transform,Vector3.up);
		}
		if (checkUpgradeMaxZoom == true)
		{
			gameObject.transform.LookAt(maxZoomLookAt.transform,Vector3.up);
		}
	}
}
