/*
 * Head-hit handler on an enemy collider. When hit, it applies the bullet's head damage to the
 * IS_GameEnemyStatus on its root object and bumps three headshot counters; AddAudio spawns a
 * short-lived sound object at a point.
 */
using UnityEngine;

public class IS_GameBulletHiterHeadshot: MonoBehaviour
{
  public GameObject
    ParticleHit,
    RootObject;

  public AudioClip[] Sounds;

  void Awake()
  {
    // Defaults to the top of the hierarchy when not assigned in the inspector.
    if( !RootObject )
      RootObject = transform.root.gameObject;
  }
  public virtual void OnHit( RaycastHit hit, ISASBullet bullet )
  {
    if( RootObject.GetComponent<IS_GameEnemyStatus>() )
    {
      RootObject.GetComponent<IS_GameEnemyStatus>().ApplyDame( bullet.DamageHead );
      IS_GameGetSet getset = new IS_GameGetSet();
      // The counters change only when the root has an enemy status.
      getset.HeadShotCount ++;
      getset.HeadShotCountGameOver ++;
      getset.NumbersHeadshotEnemyPassLevel ++;
    }
  }
  public void AddAudio( Vector3 point )
  {
    GameObject sound = new GameObject( "SoundHit" );
    sound.AddComponent<AS_SoundOnHit>();
    // A template object is built, cloned at the point, then removed; the clone lives 3 seconds.
    GameObject soundHit = ( GameObject )Instantiate( sound, point, Quaternion.identity );
    soundHit.GetComponent<AS_SoundOnHit>().Sounds = Sounds;
    Destroy( sound );
    Destroy( soundHit, 3 );
  }
}
