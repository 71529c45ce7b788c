/*
 * Checks camera moves. Upgrade calls send the camera to a view over about two seconds while it
 * faces a named target, and WhenSwichGun stops the turning. Re-enabling the moving camera re-reads
 * its marker objects into the tween's endpoints.
 */
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest
{
	static void Facing(string target, Transform camera)
	{
		// Facing holds when the camera's forward equals the unit vector from the camera to the
		// target.
		Near((GameObject.Find(target).transform.position - camera.position).normalized, camera.forward);
	}

	[Fact]
	public void UpgradeDamageMovesTheCameraToItsViewFacingItsTarget()
	{
		IS_GameCameraPositionUpgrade upgrade = IS_GameExample.UpgradeCamera();
		upgrade.UpgradeDamage();
		Engine.Run(1);
		// At one second the camera is partway to the damage view it reaches at two seconds.
		Near(new Vector3(2.5f, 2, -7.5f), upgrade.transform.position);
		Facing("DamageTarget", upgrade.transform);
		Engine.Run(1);
		Near(new Vector3(5, 2, -5), upgrade.transform.position);
		Facing("DamageTarget", upgrade.transform);
		Assert.False(upgrade.lookAtCamera.enabled);
	}

	[Fact]
	public void OnlyTheLastUpgradeTurnsTheCameraUntilWhenSwichGun()
	{
		IS_GameCameraPositionUpgrade upgrade = IS_GameExample.UpgradeCamera();
		upgrade.UpgradeMaxZoom();
		Engine.Run(1);
		upgrade.UpgradeAccuracy();
		Engine.Run(1);
		Facing("AccuracyTarget", upgrade.transform);
		upgrade.WhenSwichGun();
		Quaternion rotation = upgrade.transform.rotation;
		// Moving the target after WhenSwichGun must leave the rotation unchanged for the next
		// step.
		GameObject.Find("AccuracyTarget").transform.position = new Vector3(0, 10, 0);
		Engine.Run(Engine.Step);
		Assert.Equal(rotation, upgrade.transform.rotation);
	}

	[Fact]
	public void EachEnableReadsTheMarkersAndTheCameraArrives()
	{
		IS_GameChangePositionCamera change = IS_GameExample.MovingCamera();
		change.gameObject.SetActive(true);
		Engine.Run(1.02f);
		Near(new Vector3(0, 0, 10), change.transform.position);
		change.FromPosition.transform.position = new Vector3(0, 0, 5);
		change.ToPosition.transform.position = new Vector3(0, 0, 20);
		change.gameObject.SetActive(false);
		change.gameObject.SetActive(true);
		// The endpoints are checked right after SetActive, without a step, so they are read when
		// the object is enabled.
		Assert.Equal(new Vector3(0, 0, 5), change.tweenPosition.from);
		Assert.Equal(new Vector3(0, 0, 20), change.tweenPosition.to);
	}
}
