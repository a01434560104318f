using System.Collections;

/// <summary>
/// The game's constants and tables, and the shared state of the current selection.
/// </summary>
public class RzConst
{
    public static string MARKET_URL = "https://market.example/apps/details?id=game";

    // Gear names by id ("eq" + type + class + index), filled by CSVLoader in the device language.
    public static Hashtable hashEquipName = new Hashtable();

    // Cloud save and restore: set before the call so its completion knows what it finishes.
    public static bool CloudSaveNext;
    public static bool CloudLoadNext;

    // The inventory's current gear, as the last tapped icon set it.
    public static bool IsSharedStorage;
    public static bool IsToSalvage;
    public static int selectedInvenLIdx;
    public static int selectedWorldMapStage;
    public static string selectedEQItemEquipCode;
    public static int selectedEQItemType;
    public static int selectedEQItemClass;
    public static int selectedEQItemUpgLv;
    public static long selectedEQItemPrice;
    public static int selectedEQItemStatType;
    public static int selectedEQItemStatValue;
    public static int selectedEQItemExtra;
    public static int selectedEQItemAtkSpd;
    public static int selectedEQItemAttrType1, selectedEQItemAttrType2, selectedEQItemAttrType3, selectedEQItemAttrType4, selectedEQItemAttrType5;
    public static float selectedEQItemAttrValue1, selectedEQItemAttrValue2, selectedEQItemAttrValue3, selectedEQItemAttrValue4, selectedEQItemAttrValue5;

    // A roll of 0..1000 under 1000 / GEAR_DROP_BASE drops a gear.
    public static float GEAR_DROP_BASE = 1f;

    // Gear type digits (hex) in the pools that Balance rolls from: common, less common, rare, and
    // the types a relic (class 4) can be.
    public static string[] firstCase = { "0", "1", "3", "6", "7", "a" };
    public static string[] secondCase = { "2", "5", "8", "b" };
    public static string[] thirdCase = { "4", "9" };
    public static string[] forthCase = { "0", "1", "2", "3", "4", "5", "6", "7", "a" };

    // Gears of each type [0..11] and class [0..6]; every id has a name in the gear CSV files.
    public static int[,] EquipItemCountPerClass = {
        { 3, 3, 3, 3, 3, 6, 1 }, { 3, 3, 3, 3, 3, 6, 1 }, { 3, 3, 3, 3, 3, 6, 1 }, { 3, 3, 3, 3, 3, 6, 1 },
        { 3, 3, 3, 3, 3, 6, 1 }, { 3, 3, 3, 3, 3, 6, 1 }, { 3, 3, 3, 3, 3, 6, 1 }, { 3, 3, 3, 3, 3, 6, 1 },
        { 3, 3, 3, 3, 3, 6, 1 }, { 3, 3, 3, 3, 3, 6, 1 }, { 3, 3, 3, 3, 3, 6, 1 }, { 3, 3, 3, 3, 3, 6, 1 }
    };

    // Main stat range of a gear by stat type (0 damage, 1 armor) and class, at required level 0 and 100.
    public static int[,] STAT_DROP_BEGIN = { { 5, 10, 20, 40, 80, 160, 160 }, { 3, 6, 12, 24, 48, 96, 96 } };
    public static int[,] STAT_DROP_END = { { 50, 100, 200, 400, 800, 1600, 1600 }, { 30, 60, 120, 240, 480, 960, 960 } };

    // The six artifact sets, eight pieces each (types 0 to 7 of artifact index = set).
    public static string[,] SET_EQCODE = {
        { "eq05000", "eq15000", "eq25000", "eq35000", "eq45000", "eq55000", "eq65000", "eq75000" },
        { "eq05001", "eq15001", "eq25001", "eq35001", "eq45001", "eq55001", "eq65001", "eq75001" },
        { "eq05002", "eq15002", "eq25002", "eq35002", "eq45002", "eq55002", "eq65002", "eq75002" },
        { "eq05003", "eq15003", "eq25003", "eq35003", "eq45003", "eq55003", "eq65003", "eq75003" },
        { "eq05004", "eq15004", "eq25004", "eq35004", "eq45004", "eq55004", "eq65004", "eq75004" },
        { "eq05005", "eq15005", "eq25005", "eq35005", "eq45005", "eq55005", "eq65005", "eq75005" }
    };

    // Indexed by class + 1, so an empty slot (class -1) has a frame too.
    public static string[] EquipClassFrame = { "slot_0", "slot_1", "slot_2", "slot_3", "slot_4", "slot_5", "slot_6", "slot_8" };
    public static string[] CharFace = { "face_catlady", "face_knight", "face_wizard", "face_noble" };
    public static string[] material_spritename = { "material_1", "material_2", "material_3", "material_4", "material_5", "material_6", "material_dark" };

    // NGUI colour codes of the damage numbers by attack type.
    public static string[] AHL_TXT_COLOR_CODE = { "[FFFFFF]", "[4FC3F7]", "[81C784]", "[BA68C8]", "[FF5252]", "[FFAB40]", "[E0E0E0]" };

    public static int[] BossLv = { 20, 37, 54, 71, 88, 105, 120, 140, 160, 180, 200, 220 };
    public static string[] BossNameEng = { "Treant", "Ifrit", "Warlord", "Frost Queen", "Dark Lord", "Red Dragon", "King Albino",
        "Devil King I", "Devil King II", "Devil King III", "Fatal Ghost I", "Fatal Ghost II" };

    // Tiers of each of the 16 quests.
    public static int[] QuestMaxLv = { 5, 6, 6, 7, 7, 7, 1, 5, 5, 7, 6, 4, 7, 5, 5, 3 };

    // The seven difficulties of the world map: their names and what each adds.
    public static string[] difficulty_eng = { "Normal", "Hard", "Nightmare", "Hell", "Inferno", "Torment", "Abyss" };
    public static string[] difficulty_thai = { "ปกติ", "ยาก", "ฝันร้าย", "นรก", "นรกเพลิง", "ทรมาน", "เหวลึก" };
    public static string[] difficulty_ind = { "Normal", "Sulit", "Mimpi Buruk", "Neraka", "Inferno", "Siksaan", "Jurang" };
    public static string[] difficulty_tw = { "普通", "困難", "噩夢", "地獄", "煉獄", "折磨", "深淵" };
    public static float[] DIFF_GOLD_BOOST = { 0f, 0.25f, 0.5f, 1f, 1.5f, 2f, 3f };
    public static float[] DIFF_XP_BOOST = { 0f, 0.25f, 0.5f, 1f, 1.5f, 2f, 3f };
    public static float[] DIFF_LUCK_BOOST = { 0f, 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f };
    public static float[] DIFF_STAT_MOB_HP = { 1f, 2f, 4f, 8f, 16f, 32f, 64f };
    public static float[] DIFF_STAT_MOB_ATK = { 1f, 1.5f, 2.5f, 4f, 6f, 9f, 13f };

    public static string KOR_NOT_ENOUGH_GOLD = "골드가 부족합니다";
    public static string ENG_NOT_ENOUGH_GOLD = "Not enough GOLD";
    public static string TH_NOT_ENOUGH_GOLD = "ทองไม่เพียงพอ";
    public static string IND_NOT_ENOUGH_GOLD = "Tidak cukup emas";
    public static string TW_NOT_ENOUGH_GOLD = "金不夠";
    public static string KOR_NOT_ENOUGH_RUBY = "루비가 부족합니다";
    public static string ENG_NOT_ENOUGH_RUBY = "Not enough RUBY";
    public static string TH_NOT_ENOUGH_RUBY = "ทับทิมไม่เพียงพอ";
    public static string IND_NOT_ENOUGH_RUBY = "Tidak cukup ruby";
    public static string TW_NOT_ENOUGH_RUBY = "紅寶石不夠";

    // Hints of the town (0), stages 1 to 3 and Act 2 (4).
    public static string[] TutorialEng = {
        "Welcome to the town!\nWalk up to the people here to trade, learn skills and take quests.",
        "Monsters appear while you walk in a zone.\nThe farther the zone, the stronger they are.",
        "A boss waits in every stage.\nHunt them for the hunter's reward.",
        "Stronger monsters ahead!\nUpgrade your gear to keep up with them.",
        "Act 2: the monsters here are far stronger.\nChoose your difficulty with care."
    };
    public static string[] TutorialKor = {
        "마을에 오신 것을 환영합니다!\n사람들에게 다가가 거래하고 스킬을 배우고 퀘스트를 받으세요.",
        "지역을 걷다 보면 몬스터가 나타납니다.\n멀리 갈수록 강해집니다.",
        "스테이지마다 보스가 기다립니다.\n사냥꾼의 보상을 위해 사냥하세요.",
        "더 강한 몬스터가 기다립니다!\n장비를 강화하세요.",
        "2막: 이곳의 몬스터는 훨씬 강합니다.\n난이도를 신중하게 고르세요."
    };

    // Skill names in the order of the skill icons: passive, blue, green, purple, red, four each.
    public static string[] SKILL_NAME_ENG = { "Vitality", "Sharpness", "Meditation", "Swiftness", "Frost Bolt", "Ice Lance", "Blizzard", "Absolute Zero",
        "Poison Dart", "Venom Cloud", "Plague", "Toxic Storm", "Shadow Bolt", "Void Rift", "Soul Drain", "Eclipse",
        "Fireball", "Flame Wave", "Meteor", "Inferno" };
    public static string[] SKILL_NAME_TH = { "พลังชีวิต", "ความคม", "สมาธิ", "ความว่องไว", "ลูกศรน้ำแข็ง", "หอกน้ำแข็ง", "พายุหิมะ", "ศูนย์สัมบูรณ์",
        "ลูกดอกพิษ", "เมฆพิษ", "โรคระบาด", "พายุพิษ", "ลูกศรเงา", "รอยแยกแห่งความว่างเปล่า", "ดูดวิญญาณ", "สุริยุปราคา",
        "ลูกไฟ", "คลื่นเพลิง", "อุกกาบาต", "นรกเพลิง" };
    public static string[] SKILL_NAME_IND = { "Vitalitas", "Ketajaman", "Meditasi", "Kecepatan", "Panah Es", "Tombak Es", "Badai Salju", "Nol Mutlak",
        "Panah Racun", "Awan Racun", "Wabah", "Badai Racun", "Panah Bayangan", "Celah Hampa", "Penguras Jiwa", "Gerhana",
        "Bola Api", "Gelombang Api", "Meteor", "Inferno" };
    public static string[] SKILL_NAME_TW = { "活力", "銳利", "冥想", "迅捷", "冰箭", "冰槍", "暴風雪", "絕對零度",
        "毒鏢", "毒雲", "瘟疫", "毒風暴", "暗影箭", "虛空裂縫", "靈魂汲取", "日蝕",
        "火球", "火焰波", "隕石", "煉獄" };

    // Gear class and type numbers as the gear code's digits give them.
    public static class EQUIP_CLASS
    {
        public const int COMMON = 0;
        public const int UNCOMMON = 1;
        public const int RARE = 2;
        public const int LEGENDARY = 3;
        public const int ANCIENT = 4;
    }

    public static class EQUIP_TYPE
    {
        public const int HELMET = 0;
        public const int ARMOR = 1;
        public const int CLARMOR = 2;
        public const int GLOVES = 3;
        public const int NECKLACE = 4;
        public const int WRIST = 5;
        public const int PANTS = 6;
        public const int BOOTS = 7;
        public const int SHOULDER = 8;
        public const int RING = 9;
        public const int LEFT = 10;
        public const int RIGHT = 11;
    }

    public enum INVEN_GEAR_REMOVE_TYPE
    {
        SELL,
        SALVAGE
    }

    public enum MonsterSize
    {
        EMPTY,
        NORMAL
    }

    // The battle's skill buttons; the values index the skill gauges and covers from 1.
    public enum ACTIVE_SKILL_TYPE
    {
        PASSIVE,
        BLUE,
        GREEN,
        PURPLE,
        RED
    }

    // Hit effects; the values index AHL's effect prefabs.
    public enum SKILL_CODE
    {
        NORMAL1, NORMAL2, NORMAL3, NORMAL4, FIRE, ICE, CRITICAL, DODGE,
        COMBO1, COMBO2, COMBO3, ROCK2, ROCK3, ROCK4,
        BLUE1, BLUE2, BLUE3, BLUE4, GREEN1, GREEN2, GREEN3, GREEN4,
        PURPLE1, PURPLE2, PURPLE3, PURPLE4, RED1, RED2, RED3, RED4,
        SET1_1, SET1_2, SET2_1, SET2_2, SET3_1, SET3_2, SET4_1, SET4_2, SET5_1, SET5_2, SET6_1, SET6_2
    }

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
