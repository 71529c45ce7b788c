using UnityEngine;

/// <summary>
/// This sits on the player's body collider; an enemy bullet that hits it takes its Damage off Health.
/// </summary>
public class IS_GameHitterPlayer : MonoBehaviour
{
	public int Health;

	public void OnHitBody(RaycastHit hit, AS_Bullet bullet)
	{
		Health -= bullet.Damage;
	}
}
