// Stand-in for the AS_ bullet kit that the bullets build on: AS_Bullet's settings and AS_SoundOnHit.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	public float ForceShoot, LifeTime, HitForce, FirstRaylength;
	public int HitCountMax, Damage;
	public bool DestroyWhenHit;
	public string[] IgnoreTag = new string[0], DestroyerTag = new string[0];

	// The kit's look-ahead for its own action camera, which this project doesn't use.
	public void RunningDetectTarget()
	{
	}
}

public class AS_SoundOnHit : MonoBehaviour
{
	public AudioClip[] Sounds;
}
