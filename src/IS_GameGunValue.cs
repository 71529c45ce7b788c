/// <summary>
/// An empty plain class, not a component; its instances hold no state.
/// </summary>
public class IS_GameGunValue
{
}
