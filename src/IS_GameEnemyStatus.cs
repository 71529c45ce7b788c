/*
 * Enemy health; ApplyDame subtracts damage with no floor, so Health can go negative.
 */
using UnityEngine;

public class IS_GameEnemyStatus : MonoBehaviour
{
	public int Health;

	public void ApplyDame(int damage)
	{
		Health -= damage;
	}
}
