/*
 * Drives the enemy bullet through the stepping engine. Each test builds the scene with
 * IS_GameExample, activates the bullet and advances time with Engine.Run. It then checks the
 * player's health, body velocities and whether the bullet object still exists, which Assert.True
 * and Assert.False read through the bullet's conversion to bool.
 */
using UnityEngine;
using Xunit;

public class BulletTests : SceneTest
{
	[Fact]
	public void BulletFliesHitsThePlayerAndIsGone()
	{
		IS_GameHitterPlayer player = IS_GameExample.Player(new Vector3(0, 1, 30));
		IS_GameBulletEnemy bullet = IS_GameExample.Bullet(100);
		bullet.gameObject.SetActive(true);
		Engine.Run(2 * Engine.Step);
		// Two steps in, the bullet is expected at z = 4, well short of the player at z = 30.
		Near(new Vector3(0, 1, 4), bullet.transform.position);
		Engine.Run(1);
		// The player starts at 100 (see the wall test), so one hit costs 10.
		Assert.Equal(90, player.Health);
		Assert.False(bullet);
	}

	/// <summary>
	/// Radius 1 on the line x = 0, y = 1 puts the body in the bullet's path, and mass 2 is what the
	/// push test divides by.
	/// </summary>
	static Rigidbody Body(string tag, float z)
	{
		GameObject go = IS_GameExample.Make(tag, new Vector3(0, 1, z));
		go.tag = tag;
		go.AddComponent<SphereCollider>().radius = 1;
		Rigidbody body = go.AddComponent<Rigidbody>();
		body.mass = 2;
		go.SetActive(true);
		return body;
	}

	static IS_GameBulletEnemy Piercing(float forceShoot)
	{
		IS_GameBulletEnemy bullet = IS_GameExample.Bullet(forceShoot);
		bullet.DestroyWhenHit = false;
		bullet.HitCountMax = 5;
		bullet.HitForce = 100;
		return bullet;
	}

	[Fact]
	public void IgnoredAndOwnTagsAreNeitherPushedNorHit()
	{
		// Both bodies sit between the bullet and the player at z = 30, so the piercing bullet
		// passes them, still hits the player and stays alive.
		Rigidbody ignored = Body("Glass", 10), own = Body("EnemyBullet", 20);
		IS_GameHitterPlayer player = IS_GameExample.Player(new Vector3(0, 1, 30));
		IS_GameBulletEnemy bullet = Piercing(100);
		bullet.IgnoreTag = new string[] { "Glass" };
		bullet.gameObject.SetActive(true);
		Engine.Run(1);
		Assert.Equal(Vector3.zero, ignored.velocity);
		Assert.Equal(Vector3.zero, own.velocity);
		Assert.Equal(90, player.Health);
		Assert.True(bullet);
	}

	[Fact]
	public void SlowBulletPushesABodyOnceAlongItsWay()
	{
		Rigidbody body = Body("Crate", 5);
		IS_GameBulletEnemy bullet = Piercing(10);
		bullet.gameObject.SetActive(true);
		Engine.Run(1);
		// AddForce adds force / mass * deltaTime, so one push of HitForce 100 on mass 2 gives 50 *
		// Step along z; a second push would double it.
		Near(new Vector3(0, 0, 100 / body.mass * Engine.Step), body.velocity);
	}

	[Fact]
	public void DestroyerTagEndsTheBullet()
	{
		Body("Wall", 10);
		IS_GameHitterPlayer player = IS_GameExample.Player(new Vector3(0, 1, 30));
		IS_GameBulletEnemy bullet = Piercing(100);
		bullet.DestroyerTag = new string[] { "Wall" };
		bullet.gameObject.SetActive(true);
		Engine.Run(1);
		Assert.False(bullet);
		Assert.Equal(100, player.Health);
	}

	[Fact]
	public void BulletThatMeetsNothingIsGoneAfterLifeTime()
	{
		IS_GameBulletEnemy bullet = IS_GameExample.Bullet(100);
		bullet.gameObject.SetActive(true);
		// The lifetime must end between 2.9 and 3.1 seconds.
		Engine.Run(2.9f);
		Assert.True(bullet);
		Engine.Run(0.2f);
		Assert.False(bullet);
	}
}
