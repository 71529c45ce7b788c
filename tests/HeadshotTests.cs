/*
 * Checks that a headshot damages the status on the hit object's root and raises three saved
 * counters, read through fresh IS_GameGetSet instances. Also checks that the hit sound is left at
 * the hit point for three seconds.
 */
using UnityEngine;
using Xunit;

public class HeadshotTests : SceneTest
{
	static int[] Counters()
	{
		IS_GameGetSet getset = new IS_GameGetSet();
		return new int[] { getset.HeadShotCount, getset.HeadShotCountGameOver, getset.NumbersHeadshotEnemyPassLevel };
	}

	[Fact]
	public void HeadshotDamagesTheRootAndCounts()
	{
		IS_GameBulletHiterHeadshot head = IS_GameExample.Enemy(true);
		IS_GameExample.Shoot(IS_GameExample.PlayerBullet());
		// One headshot leaves the root at 40 health.
		Assert.Equal(40, head.transform.root.GetComponent<IS_GameEnemyStatus>().Health);
		Assert.Equal(new int[] { 1, 1, 1 }, Counters());
	}

	[Fact]
	public void RootWithoutStatusTakesNothing()
	{
		IS_GameExample.Enemy(false);
		IS_GameExample.Shoot(IS_GameExample.PlayerBullet());
		Assert.Equal(new int[] { 0, 0, 0 }, Counters());
	}

	[Fact]
	public void HitSoundStandsAtThePointFor3Seconds()
	{
		IS_GameBulletHiterHeadshot head = IS_GameExample.Enemy(true);
		RaycastHit hit = IS_GameExample.Shoot(IS_GameExample.PlayerBullet());
		head.AddAudio(hit.point);
		Engine.Run(2.9f);
		GameObject sound = GameObject.Find("SoundHit(Clone)");
		Near(hit.point, sound.transform.position);
		Assert.Same(head.Sounds, sound.GetComponent<AS_SoundOnHit>().Sounds);
		Engine.Run(0.2f);
		// The sound object must be gone between 2.9 and 3.1 seconds.
		Assert.False(sound);
	}
}
