/*
 * Checks that chosen gun prefabs are cloned under the holder, and that enemy markers show, hide,
 * face the camera, scale and fade.
 */
using UnityEngine;
using Xunit;

public class GunAndMarkerTests : SceneTest
{
	[Fact]
	public void ChosenGunsAreMountedUnderTheHolder()
	{
		GameObject holder = IS_GameExample.GunHolder("Rifle", "Pistol");
		Quaternion pose = Quaternion.Euler(-90, 0, 0);
		foreach (string name in new string[] { "Rifle(Clone)", "Pistol(Clone)" })
		{
			Transform gun = GameObject.Find(name).transform;
			Assert.Same(holder.transform, gun.parent);
			Near(holder.transform.position, gun.position);
			// Checking both forward and up pins the whole rotation, not just the aim.
			Near(pose * Vector3.forward, gun.forward);
			Near(pose * Vector3.up, gun.rotation * Vector3.up);
		}
	}

	[Fact]
	public void GunNameWithNoPrefabIsSkipped()
	{
		GameObject holder = IS_GameExample.GunHolder("Rifle", "NoSuchGun");
		Assert.Same(holder.transform, GameObject.Find("Rifle(Clone)").transform.parent);
	}

	[Fact]
	public void EnemyInTheWindowShowsItsMarkerUntilHidden()
	{
		IS_GameExample.FPSCamera();
		IS_GameDetectEnemy inside = IS_GameExample.Detected("EnemyA", new Vector3(0, 0, 20));
		// EnemyA is straight ahead at z = 20; EnemyB sits 30 units to the side at the same depth
		// and falls outside the window.
		IS_GameDetectEnemy outside = IS_GameExample.Detected("EnemyB", new Vector3(30, 0, 20));
		Engine.Run(Engine.Step);
		Assert.True(inside.TtReport.activeSelf);
		Assert.False(outside.TtReport.activeSelf);
		inside.Hide();
		Assert.False(inside.TtReport.activeSelf);
	}

	[Fact]
	public void ReportFacesTheCameraScalesWithDistanceAndFadesAgainWhenEnabled()
	{
		IS_GameExample.FPSCamera();
		GameObject marker = IS_GameExample.Report(new Vector3(30, 0, 40));
		marker.SetActive(true);
		Engine.Run(0.5f);
		Near(new Vector3(1, 1, 1), marker.transform.localScale);
		// (-0.6, 0, -0.8) is (-30, 0, -40) / 50, the unit vector from the marker back to the
		// origin.
		Near(new Vector3(-0.6f, 0, -0.8f), marker.transform.forward);
		TweenAlpha fade = marker.GetComponent<TweenAlpha>();
		Assert.True(fade.value > 0.4f);
		marker.SetActive(false);
		marker.SetActive(true);
		// Re-enabling restarts the fade at its from value.
		Assert.Equal(fade.from, fade.value);
	}
}
