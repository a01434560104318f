/// <summary>
/// Who takes a hit in battle.
/// </summary>
public enum HIT_TARGET
{
    PLAYER,
    MONSTER
}
