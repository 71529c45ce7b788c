/// <summary>
/// The player's bullet; IS_GameBulletHiterHeadshot takes DamageHead off the enemy it hits in the head.
/// </summary>
public class ISASBullet : AS_Bullet
{
	public int DamageHead;
}
