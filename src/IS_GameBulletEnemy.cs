/*
 * Enemy bullet moved by its rigidbody. Each physics step it turns to face along its velocity and
 * casts a ray back over the stretch it has just covered, so a fast bullet cannot skip past a thin
 * collider between steps; Update measures that stretch. Hits are filtered by ignore tags, by the
 * bullet's own tag and by a per-bullet list of colliders already struck; accepted hits push the
 * target's rigidbody and notify its IS_GameHitterPlayer. The bullet is destroyed on a qualifying
 * hit, or after LifeTime if it hits nothing.
 */
using UnityEngine;
using System.Collections.Generic;

[ RequireComponent( typeof( Rigidbody ) ) ]
public class IS_GameBulletEnemy: AS_Bullet
{
  private const int _ignoreWalkThru = - 738197525;
  private bool
    _hited,
    _hitedaction,
    _firsthited,
    _destroyed,
    _detected;
  private float _runningLength;
  /// <summary>
  /// Colliders this bullet has already struck, so a target caught by overlapping rays on
  /// consecutive steps is handled only once; its size is also compared with HitCountMax.
  /// </summary>
  List<Collider> _hittedList = new List<Collider>();
  UnityEngine . Vector3
    _pointShoot,
    _initialPosition,
    _initialVelocity;
  IS_GameGetSet getset = new IS_GameGetSet();
  UITexture ttHUDBloodDown;
  TweenAlpha ttHUDBloodDownTweenAlpha;
  int constandDamage;
  public int IDBullet;

  public void Awake()
  {
    IS_GameGunValue getgun = new IS_GameGunValue();
    // Velocity is taken from the spawn facing here but applied only in Start.
    _initialVelocity = transform . forward * ForceShoot;
    _initialPosition = gameObject . transform . position;
    _pointShoot = gameObject . transform . position;
    _latestPosition = gameObject . transform . position;

    // With no drag, the velocity set in Start is not damped over the flight.
    rigidbody . mass = 1;
    rigidbody . drag = 0;
    rigidbody . angularDrag = 0;

    IS_GameActionCamera actionCamera = ( IS_GameActionCamera)FindObjectOfType( typeof( IS_GameActionCamera ) );

    renderer . enabled = true;
  }

  private float _runningmMagnitude;
  private Vector3 _latestPosition;
  void Start()
  {
    AudioController.Play("ISSniperAudioSystemBulletFly");
    _hited = _hitedaction = _firsthited = _destroyed = _detected = false;
    // Scheduled removal after LifeTime seconds, so a bullet that never hits anything is still
    // cleaned up.
    Destroy( gameObject, LifeTime );
    rigidbody . velocity =_initialVelocity;
  }

  void FixedUpdate()
  {
    // Keeps the model pointing along its curving path.
    if( rigidbody )
      transform . forward = rigidbody . velocity . normalized;

    // A non-first shot uses the distance moved in the last frame as the ray length.
    RayShoot( false );
    
    if( !_hited )
      RunningDetectTarget();
  }
  void Update()
  {

    // Distance travelled since the previous Update; a zero result (for example when the bullet has
    // not moved yet) is replaced by 0.2, though RayShoot raises anything under 2 to 2 anyway.
    _runningmMagnitude = ( transform . position - _latestPosition ) . magnitude;
    if( _runningmMagnitude <= 0 )
      _runningmMagnitude = 0.2f;
    _latestPosition = transform . position;
  }

  /// <summary>
  /// Returns false when the tag is in IgnoreTag, and true otherwise, including when IgnoreTag is
  /// empty.
  /// </summary>
  bool tagCheck( string tag )
  {
    for( int i = 0; i < IgnoreTag . Length; i++ )
      if( IgnoreTag[ i ] == tag )
        return false;
    return true;
  }
  bool tagDestroyerCheck( string tag )
  {
    for( int i = 0; i < DestroyerTag . Length; i++ )
      if( DestroyerTag[ i ] == tag )
        return true;
    return false;
  }
  /// <summary>
  /// Accepts a collider only if it is not already in the list, then records it. Because the limit
  /// test is "greater than", with HitCountMax 3 a list holding 3 still accepts a fourth collider.
  /// </summary>
  bool hitedCheck( Collider ob )
  {
    if( _hittedList . Count > HitCountMax )
      return false;
    foreach( Collider col in _hittedList )
    {
      if( ob == col )
        return false;
    }
    _hittedList . Add( ob );
    return true;
  }
  public bool RayShoot( bool first )
  {
    bool ret = false;
    // Ray length: the last frame's travel, or FirstRaylength for a first shot, but never under 2.
    // For example, a frame move of 0.5 gives a 2-unit ray.
    float runningmMagnitude = _runningmMagnitude;
    if( first )
      runningmMagnitude = FirstRaylength;
    if( runningmMagnitude <= 2 )
      runningmMagnitude = 2;
    // The ray starts that far behind the current position and runs forward to it, covering the
    // path just travelled.
    var rayStart = transform.position - rigidbody . velocity . normalized * runningmMagnitude;
    RaycastHit[] hits = Physics . RaycastAll( rayStart, rigidbody . velocity . normalized, runningmMagnitude );
    foreach( RaycastHit h in hits )
    {
      if( h . collider )
      {
        // check tag is available
        if( tagCheck( h . collider . tag ) && h . collider . tag != gameObject . tag && hitedCheck( h . collider ) )
        {
          // Setting _hited on a normal hit stops FixedUpdate calling RunningDetectTarget from then
          // on; a first-shot hit sets only _firsthited.
          _detected = true;
          if( first )
            _firsthited = true;
          else
            _hited = true;
          GameObject go = null;
          
          if( h . rigidbody )
          {
            // Pushes the struck body along the bullet's direction with HitForce.
            h . rigidbody . AddForce( rigidbody . velocity . normalized * HitForce,ForceMode.Force);
          }
          if( h . collider.gameObject.GetComponent<IS_GameHitterPlayer>() )
          {
            // Passes the raycast result and this bullet to the target's hit handler, which applies
            // the effects of the hit.
            h . collider . gameObject . GetComponent<IS_GameHitterPlayer>().OnHitBody( h, this );
          }
          if( go != null )
          {
            go . transform . forward = h . normal;
            Destroy( go, 20 );
          }
          ret = true;
        }
        // Check Destroiyer and hit count
        if( DestroyWhenHit || _hittedList.Count >= HitCountMax || tagDestroyerCheck(h . collider.tag) )
        {
          // This test runs for every collider in the ray, including ignored, same-tag and repeat
          // hits. So with DestroyWhenHit set, touching any collider ends the bullet, and so does a
          // destroyer tag.
          _destroyed = true;
        }

      }
    }
    // now destroy the bullet
    if( _destroyed )
      Destroy( gameObject );
    // True when at least one collider was accepted in this cast.
    return ret;
  }


}
