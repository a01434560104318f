/// <summary>
/// The game's constants and the shared state of the current selection.
/// </summary>
public class RzConst
{
    public static string MARKET_URL = "https://market.example/apps/details?id=com.briravio.dark";

    // The list order of each audio component follows these enums.
    public enum BGM_TAG
    {
        BGM,
        SHOP,
        BATTLE_BOSS
    }

    public enum SFX_TAG
    {
        BUTTON_NORMAL,
        BUTTON_LIGHT,
        BUTTON_HAMMER,
        DISCARD,
        DOTWEEN_WOODSHORT,
        DOTWEEN_WOODWINDOW,
        EQUIP_GENERAL,
        EQUIP_ARMOR,
        EQUIP_BELT_BOOTS,
        EQUIP_GLOVES_WRIST,
        EQUIP_HELMET,
        EQUIP_RING,
        EQUIP_SHOULDER_NECK,
        EQUIP_WEAPON1,
        EQUIP_WEAPON2,
        EQUIP_MIXER_LONG,
        EQUIP_MIXER_SHORT,
        EVENT1,
        EVENT2,
        GOLD_EARN,
        GOLD_SPEND,
        HIT1,
        HIT2,
        HIT3,
        HIT4,
        HIT5,
        HIT6,
        HIT7,
        HIT_BLUE,
        HIT_GREEN,
        HIT_PURPLE,
        HIT_RED,
        LEVEL_UP,
        SALVAGE,
        UPGRADE_FAIL,
        UPGRADE_SUCCESS
    }

    public enum VOICE_TAG
    {
        NO_PROBLEM,
        NEGATIVE,
        NEGATIVE_F,
        IMPOSSIBLE,
        IMPOSSIBLE_F,
        FANTASTIC_F,
        INVENTORY_IS_FULL,
        NOT_ENOUGH_GOLD_F,
        NOT_ENOUGH_RUBY_F
    }
}
