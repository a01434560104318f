/// <summary>
/// Gear classes, as the class digit of a gear code gives them.
/// </summary>
public enum EquipClass
{
    STANDARD,
    MAGIC,
    RARE,
    LEGENDARY,
    RELIC,
    ARTIFACT,
    FESTIVE
}
