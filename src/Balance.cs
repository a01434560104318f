/*
 * Turns the game's current state into balance numbers: gear drops, upgrade odds and material
 * needs, player and monster stats, XP, gold costs and rewards, damage, skill power and mana, and
 * quest targets, rewards and labels. Every method is static. They read shared state from the
 * Singleton instances of RzkSlot, RzkCommon and RzPlayerPrefs and from the RzConst tables, and
 * none of them writes to that state. Many results go through UnityEngine.Random, so the same
 * inputs can give different values on each call. Some methods build on others, for example
 * GetGold_Change on GetGold_Upgrade and GetMob_Resist on GetSuitableValueII.
 */
#pragma warning disable 618
using UnityEngine;

public class Balance
{
    /// <summary>
    /// The class has no fields and every member is static, so an instance holds nothing; callers
    /// use the methods through the type name.
    /// </summary>
    public Balance() { }

    /// <summary>
    /// Rolls one gear item that always comes out, unlike DropGear, which can return "-1". The class
    /// comes from a 0–1000 roll against luck-scaled thresholds, is raised to minClass, and is then
    /// capped by player level unless ticketUse is set. The type is drawn from weighted pools, and
    /// an index inside RzConst.EquipItemCountPerClass for that type and class completes the id
    /// string.
    /// </summary>
    public static string PickGear(int minClass, bool ticketUse = false)
    {
        string eq = string.Empty;
        string _type = string.Empty;
        string _class = string.Empty;
        int _count = 0;

        // Each threshold is 1000 / GEAR_DROP_BASE divided by a fixed factor (4, 8, 20, 38, 120),
        // so all of them sit on the same 0–1000 scale as the roll below. From rare upward each is
        // also multiplied by 1 + 0.6 × LUCK_FINAL, so luck widens rare, legendary, relic and
        // artifact but not magic.
        float MATERIAL_RATE_CLASS_0_BASE = 1 / RzConst.GEAR_DROP_BASE;
        float MATERIAL_RATE_CLASS_0 = (MATERIAL_RATE_CLASS_0_BASE * 1000); // standard
        float MATERIAL_RATE_CLASS_1 = (MATERIAL_RATE_CLASS_0_BASE * 1000) / 4; // magic
        float MATERIAL_RATE_CLASS_2 = ((MATERIAL_RATE_CLASS_0_BASE * 1000) / 8) * (1 + Singleton<RzkSlot>.Instance.LUCK_FINAL * 0.6f); // rare
        float MATERIAL_RATE_CLASS_3 = ((MATERIAL_RATE_CLASS_0_BASE * 1000) / 20) * (1 + Singleton<RzkSlot>.Instance.LUCK_FINAL * 0.6f); // legendary
        float MATERIAL_RATE_CLASS_4 = ((MATERIAL_RATE_CLASS_0_BASE * 1000) / 38) * (1 + Singleton<RzkSlot>.Instance.LUCK_FINAL * 0.6f); // relic
        float MATERIAL_RATE_CLASS_5 = ((MATERIAL_RATE_CLASS_0_BASE * 1000) / 120) * (1 + Singleton<RzkSlot>.Instance.LUCK_FINAL * 0.6f); // artifact

        // Unity's integer Random.Range excludes the maximum, so the roll is one of the 1001
        // integers from 0 to 1000, and a threshold T passes with a chance of about T / 1001.
        int randNum = Random.Range(0, 1001);

        // Each if overwrites the one before, so the result is the highest class whose threshold is
        // still above the roll, and a roll above all of them stays class 0. Example: if 1000 /
        // GEAR_DROP_BASE were 200 and luck were 0, the thresholds would be 50, 25, 10, about 5.3
        // and about 1.7; a roll of 30 gives class 1, a roll of 9 gives class 3 and a roll of 1
        // gives class 5.
        _class = "0";
        if (MATERIAL_RATE_CLASS_1 > randNum)
            _class = "1";
        if (MATERIAL_RATE_CLASS_2 > randNum)
            _class = "2";
        if (MATERIAL_RATE_CLASS_3 > randNum)
            _class = "3";
        if (MATERIAL_RATE_CLASS_4 > randNum)
            _class = "4";
        if (MATERIAL_RATE_CLASS_5 > randNum)
            _class = "5";

        // The class is kept as a digit string, so it is parsed back to an int for each comparison.
        // minClass only raises the result; with minClass 3 a class-1 roll becomes "3". This floor
        // runs before the level caps below, so without a ticket the caps can still push the class
        // under minClass.
        if (int.Parse(_class) < minClass)
            _class = minClass.ToString();

        // Without a ticket the class is capped by player level: below 5 at class 1, below 10 at 2,
        // below 20 at 3, below 35 at 4. The checks run in order and each sees the previous result,
        // so a class-5 roll at level 3 becomes "1" at the first check and the later checks leave
        // it alone; at level 15 the first two checks pass and the third turns it into "3".
        if (!ticketUse)
        {
            if (int.Parse(_class) >= 2 && Singleton<RzkSlot>.Instance.LV < 5)
                _class = "1";
            if (int.Parse(_class) >= 3 && Singleton<RzkSlot>.Instance.LV < 10)
                _class = "2";
            if (int.Parse(_class) >= 4 && Singleton<RzkSlot>.Instance.LV < 20)
                _class = "3";
            if (int.Parse(_class) >= 5 && Singleton<RzkSlot>.Instance.LV < 35)
                _class = "4";
        }

        // The type roll is one of 121 values: 0–59 (60 of 121) picks one of six entries of
        // firstCase, 60–99 (40 of 121) one of four in secondCase, and 100–120 (21 of 121) one of
        // two in thirdCase. Each index runs up to its bound minus one, so the bounds must match
        // the lengths of those RzConst arrays.
        int rand_3 = Random.Range(0, 121);
        if (rand_3 < 60)
            _type = RzConst.firstCase[Random.Range(0, 6)];
        else if (rand_3 < 100)
            _type = RzConst.secondCase[Random.Range(0, 4)];
        else
            _type = RzConst.thirdCase[Random.Range(0, 2)];

        // Only for class 4, the types "8", "9" and "b" are not kept as rolled; they are redrawn
        // from RzConst.forthCase at an index from 0 to 8.
        if (_class == "4")
        {
            if (_type == "8" || _type == "9" || _type == "b")
                _type = RzConst.forthCase[Random.Range(0, 9)];
        }

        // The type string is read as hexadecimal, so "b" becomes 11, and an entry that is not a
        // hex digit would throw FormatException here. Both numbers index the two-dimensional count
        // table, so it needs a row for every type digit in the pools and a column for every class
        // this method can reach, including a large minClass.
        int typeInt = System.Int32.Parse(_type, System.Globalization.NumberStyles.HexNumber);
        int classInt = System.Int32.Parse(_class);
        int length = RzConst.EquipItemCountPerClass[typeInt, classInt];

        // The index is drawn from 0 to length − 1, so it names one of the items that exist for
        // that type and class.
        _count = Random.Range(0, length);

        // The id is "eq", then the type digit, then the class digit, then the index padded to
        // three digits: type "b", class "4" and index 7 give "eqb4007".
        eq = string.Format("eq{0}{1}{2:000}", _type, _class, _count);
        return eq;
    }
    /// <summary>
    /// Rolls a monster drop. It follows PickGear's steps but can end with no item and return "-1",
    /// uses its own relic and artifact thresholds, narrows the type pools for low mobLv, and,
    /// without a ticket, may lower relic and artifact results from monsters under level 30.
    /// </summary>
    public static string DropGear(int mobLv, int minClass = 0, bool ticketUse = false)
    {
        string eq = string.Empty;
        string _type = string.Empty;
        string _class = string.Empty;
        int _count = 0;

        float MATERIAL_RATE_CLASS_0_BASE = 1 / RzConst.GEAR_DROP_BASE;
        float MATERIAL_RATE_CLASS_0 = (MATERIAL_RATE_CLASS_0_BASE * 1000); // standard
        float MATERIAL_RATE_CLASS_1 = (MATERIAL_RATE_CLASS_0_BASE * 1000) / 4; // magic
        float MATERIAL_RATE_CLASS_2 = ((MATERIAL_RATE_CLASS_0_BASE * 1000) / 8) * (1 + Singleton<RzkSlot>.Instance.LUCK_FINAL * 0.6f); // rare
        float MATERIAL_RATE_CLASS_3 = ((MATERIAL_RATE_CLASS_0_BASE * 1000) / 20) * (1 + Singleton<RzkSlot>.Instance.LUCK_FINAL * 0.6f); // legendary
        // Relic here divides by 32 instead of PickGear's 38 and scales luck by 0.7 instead of 0.6,
        // so relics come more often from drops than from PickGear.
        float MATERIAL_RATE_CLASS_4 = ((MATERIAL_RATE_CLASS_0_BASE * 1000) / 32) * (1 + Singleton<RzkSlot>.Instance.LUCK_FINAL * 0.7f); // relic
        // The artifact threshold divides by 100 and multiplies by 1 + 0.9 × (LUCK_FINAL + 0.003 ×
        // GoldResearchLv[4] + 0.01 × RubyResearchLv[4]), so those two research levels raise only
        // this class. Example: luck 0, gold research 10 and ruby research 5 give 1 + 0.9 × 0.08 =
        // 1.072.
        float MATERIAL_RATE_CLASS_5 = ((MATERIAL_RATE_CLASS_0_BASE * 1000) / 100) * (1 + (Singleton<RzkSlot>.Instance.LUCK_FINAL
            + Singleton<RzkCommon>.Instance.GoldResearchLv[4] * 0.003f + Singleton<RzkCommon>.Instance.RubyResearchLv[4] * 0.01f) * 0.9f); // artifact

        // The float overload of Random.Range includes both ends, so the roll is any value from 0
        // to 1001; since every comparison is a strict greater-than, a threshold T passes with a
        // chance of about T / 1001.
        float randNum = Random.Range(0f, 1001f);

        // Unlike PickGear, the class-0 threshold works as the drop gate: a roll at or above it
        // returns "-1" before any class or type work is done. If 1000 / GEAR_DROP_BASE were 200,
        // about one roll in five would drop something.
        if (MATERIAL_RATE_CLASS_0 > randNum)
        {
            _class = "0";
            if (MATERIAL_RATE_CLASS_1 > randNum)
                _class = "1";
            if (MATERIAL_RATE_CLASS_2 > randNum)
                _class = "2";
            if (MATERIAL_RATE_CLASS_3 > randNum)
                _class = "3";
            if (MATERIAL_RATE_CLASS_4 > randNum)
                _class = "4";
            if (MATERIAL_RATE_CLASS_5 > randNum)
                _class = "5";

            // minClass and the level caps behave as in PickGear and run in the same order, so
            // without a ticket the caps still win over minClass.
            if (int.Parse(_class) < minClass)
                _class = minClass.ToString();

            if (!ticketUse)
            {
                if (int.Parse(_class) >= 2 && Singleton<RzkSlot>.Instance.LV < 5)
                    _class = "1";
                if (int.Parse(_class) >= 3 && Singleton<RzkSlot>.Instance.LV < 10)
                    _class = "2";
                if (int.Parse(_class) >= 4 && Singleton<RzkSlot>.Instance.LV < 20)
                    _class = "3";
                if (int.Parse(_class) >= 5 && Singleton<RzkSlot>.Instance.LV < 35)
                    _class = "4";
            }

            // Monster level decides which pools are open. Above 25 the split is the same as in
            // PickGear (60, 40 and 21 of 121). From 14 to 25, rolls 0–74 use firstCase and 75–120
            // use secondCase, so thirdCase types cannot drop. At 13 or below only firstCase is
            // used.
            int rand_3 = Random.Range(0, 121);
            if (mobLv > 25)
            {
                if (rand_3 < 60)
                    _type = RzConst.firstCase[Random.Range(0, 6)];
                else if (rand_3 < 100)
                    _type = RzConst.secondCase[Random.Range(0, 4)];
                else
                    _type = RzConst.thirdCase[Random.Range(0, 2)];
            }
            else if (mobLv > 13)
            {
                if (rand_3 < 75)
                    _type = RzConst.firstCase[Random.Range(0, 6)];
                else
                    _type = RzConst.secondCase[Random.Range(0, 4)];
            }
            else
                _type = RzConst.firstCase[Random.Range(0, 6)];

            // Once the class is set, a drop without a ticket from a monster under level 30 has a
            // 20 in 101 chance (a roll of 0–19 out of 0–100) to lose one class: relic to
            // legendary, artifact to relic. The relic check runs first, so an artifact lowered to
            // relic is not lowered again. This step comes after the minClass floor, so it can land
            // one class under minClass.
            if (!ticketUse)
            {
                int rand_rare = Random.Range(0, 101);
                if (mobLv < 30 && rand_rare < 20)
                {
                    if (_class == "4")
                    {
                        _class = "3";
                    }
                    if (_class == "5")
                    {
                        _class = "4";
                    }
                }
            }

            // The class-4 type redraw runs after the demotion, so an artifact that became a relic
            // also has types "8", "9" and "b" redrawn, while a relic that became legendary keeps
            // its type.
            if (_class == "4")
            {
                if (_type == "8" || _type == "9" || _type == "b")
                    _type = RzConst.forthCase[Random.Range(0, 9)];
            }

        }
        else
        {
            // "-1" is the no-drop value; callers must check for it before treating the result as a
            // gear id, which always starts with "eq".
            return "-1";
        }

        // From here the id is built exactly as in PickGear, with the same hexadecimal type parse
        // and the same table bounds.
        int typeInt = System.Int32.Parse(_type, System.Globalization.NumberStyles.HexNumber);
        int classInt = System.Int32.Parse(_class);
        int length = RzConst.EquipItemCountPerClass[typeInt, classInt];

        _count = Random.Range(0, length);

        eq = string.Format("eq{0}{1}{2:000}", _type, _class, _count);

        return eq;
    }

    /// <summary>
    /// Starts at 100, loses 5 points per current upgrade level, adds the upgrade buff truncated to
    /// an int, and caps at 100. There is no lower bound: level 6 with a buff of 3.7 gives 100 − 30
    /// + 3 = 73, while level 25 with no buff gives −25. Each call also logs through
    /// GetTotalBuff_UPGRATE.
    /// </summary>
    public static int EquipUpgSuccessRate(int currentUpgLv)
    {
        int rate = 100 - (5 * currentUpgLv);
        rate += (int)GetTotalBuff_UPGRATE();

        if (rate > 100)
        {
            rate = 100;
        }
        return rate;
    }

    /// <summary>
    /// Value of a stat at a given upgrade level, taken from the begin and end values in RzConst for
    /// that stat type and class. The required level is capped at 100, the end − begin span is
    /// spread over 100 levels, and the part above begin grows by a factor of 1.1 per upgrade level;
    /// the float result is truncated.
    /// </summary>
    public static int EquipUpgStep(int statType, int currentUpgLv, int eClass, int requiredLv)
    {
        if (requiredLv > 100)
            requiredLv = 100;
        // extra is the span per required level. Example: begin 10 and end 110 give extra 1; at
        // required level 50 the result is 10 + 50 = 60 at upgrade 0, and 10 + 1.21 × 50 = 70.5,
        // truncated to 70, at upgrade 2. The begin value itself does not grow with upgrades.
        float extra = (RzConst.STAT_DROP_END[statType, eClass] - RzConst.STAT_DROP_BEGIN[statType, eClass]) / 100f;
        return (int)(RzConst.STAT_DROP_BEGIN[statType, eClass] + (Mathf.Pow(1.1f, currentUpgLv)) * extra * requiredLv);
    }

    /// <summary>
    /// Upgrade step from a stat value alone: 10% plus 1, truncated, so 45 gives 5 and any value
    /// from 0 to 9 gives 1.
    /// </summary>
    public static int EquipUpgStep(int statValue)
    {
        return (int)(statValue * 0.1f + 1);
    }

    /// <summary>
    /// Level-up step: 0.5% plus 1, truncated, so any value from 0 to 199 gives 1 and 300 gives 2.
    /// </summary>
    public static int EquipLevelUpStep(int statValue)
    {
        return (int)(statValue * 0.005f + 1);
    }

    /// <summary>
    /// The first change material is one class below the gear, kept within 0–4: classes 0 and 1 give
    /// 0, class 3 gives 2, and class 5 or above gives 4. Negative classes also give 0.
    /// </summary>
    public static int EquipChange_Material1Type(int gearClass)
    {
        int type = gearClass - 1;
        if (type < 0)
            type = 0;
        if (type >= 5)
            return 4;
        else
            return type;
    }

    /// <summary>
    /// The second change material matches the gear class but never exceeds 5; class 6 gives 5.
    /// Values below 0 pass through unchanged.
    /// </summary>
    public static int EquipChange_Material2Type(int gearClass)
    {
        if (gearClass > 5)
            return 5;
        else
            return gearClass;
    }

    /// <summary>
    /// Same rule as EquipChange_Material2Type: the gear class, capped at 5.
    /// </summary>
    public static int EquipUpg_Material1_Type(int gearClass)
    {
        if (gearClass > 5)
            return 5;
        else
            return gearClass;
    }

    /// <summary>
    /// Picks the second upgrade material from class and type. Higher classes split the type range
    /// into more bands: class 2 has two outcomes, class 3 three, class 4 four, and classes 5 and 6
    /// five. Example: class 3 with type 6 gives 1, and class 4 with type 9 gives 3. Any class
    /// outside 0–6 falls through the switch and gets 0.
    /// </summary>
    public static int EquipUpg_Material2_Type(int gearClass, int gearType)
    {
        int material2_type = 0;
        switch (gearClass)
        {
            case 0:
            case 1:
                material2_type = 0;
                break;
            case 2:
                if (gearType <= 5)
                    material2_type = 0;
                else
                    material2_type = 1;
                break;
            case 3:
                if (gearType <= 3)
                    material2_type = 0;
                else if (gearType <= 7)
                    material2_type = 1;
                else
                    material2_type = 2;
                break;
            case 4:
                if (gearType <= 2)
                    material2_type = 0;
                else if (gearType <= 5)
                    material2_type = 1;
                else if (gearType <= 8)
                    material2_type = 2;
                else
                    material2_type = 3;
                break;
            case 5:
            case 6:
                if (gearType <= 2)
                    material2_type = 0;
                else if (gearType <= 5)
                    material2_type = 1;
                else if (gearType <= 7)
                    material2_type = 2;
                else if (gearType <= 9)
                    material2_type = 3;
                else
                    material2_type = 4;
                break;
        }
        return material2_type;
    }

    /// <summary>
    /// Two of the first material per step, counting the current level: upgrade level 0 needs 2 and
    /// level 4 needs 10.
    /// </summary>
    public static int EquipUpg_Material1_Quantity(int upgLv)
    {
        return 2 * (upgLv + 1);
    }

    /// <summary>
    /// Grows by one per upgrade level and by two per class, or by three per class once the class is
    /// above 5. Example: class 3 at level 2 needs 1 + 6 + 2 = 9; class 6 at level 2 needs 1 + 18 +
    /// 2 = 21.
    /// </summary>
    public static int EquipUpg_Material2_Quantity(int upgLv, int gearClass)
    {
        if (gearClass > 5)
            return 1 + 3 * gearClass + upgLv;
        else
            return 1 + 2 * gearClass + upgLv;
    }

    /// <summary>
    /// CURRENT_CHAR_STAT_TYPE picks the main stat: type 0 favours STR, type 1 DEX and type 2 INT.
    /// STR or DEX as main stat grows from 10 by 9 per level. Type 2 lifts both STR and DEX to 7 + 5
    /// per level, and all other cases get 7 + 3 per level. Example at level 10: type 0 gives STR
    /// 100, DEX 37 and INT 37; type 2 gives STR 57, DEX 57 and INT 60.
    /// </summary>
    public static int PlayerSTR(int playerLv)
    {
        if (Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_STAT_TYPE == 0)
            return 10 + playerLv * 9;
        else if (Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_STAT_TYPE == 2)
            return 7 + playerLv * 5;
        else
            return 7 + playerLv * 3;
    }
    public static int PlayerDEX(int playerLv)
    {
        if (Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_STAT_TYPE == 1)
            return 10 + playerLv * 9;
        else if (Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_STAT_TYPE == 2)
            return 7 + playerLv * 5;
        else
            return 7 + playerLv * 3;
    }
    /// <summary>
    /// INT as the main stat grows by 5 per level rather than the 9 that STR and DEX get, so at type
    /// 2 it stays only 3 points above STR and DEX at every level.
    /// </summary>
    public static int PlayerINT(int playerLv)
    {
        if (Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_STAT_TYPE == 2)
            return 10 + playerLv * 5;
        else
            return 7 + playerLv * 3;
    }
    /// <summary>
    /// VIT ignores the stat type: 10 plus 3 per level, so 40 at level 10.
    /// </summary>
    public static int PlayerVIT(int playerLv)
    {
        return 10 + playerLv * 3;
    }

    /// <summary>
    /// Builds a monster level from the zone and the current stage: 3 per zone plus 1, then a
    /// per-stage offset, then a difficulty term that depends on the stage, and finally a random 0
    /// to 2 on top.
    /// </summary>
    public static int MonsterLvByZoneLv(int zoneLv)
    {
        int monster_Lv = 3 * zoneLv + 1;

        // Stages below 10 add 17 per stage after the first, so stage 1 adds 0 and stage 4 adds 51;
        // every stage from 10 upward adds a flat 176.
        if (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX < 10)
            monster_Lv += (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX - 1) * 17;
        else
            monster_Lv += 176;

        // The difficulty term is chosen by stage. Stages below 6 and stage 7 add 4 per
        // CURRENT_DIFF_HUNTER; stage 8 adds a flat 20; stages 10 and up use the table below plus
        // 175 per CURRENT_DIFF_HUNTER; stages 6 and 9 add 3 per CURRENT_DIFF_DD. Example: stage 2,
        // zone 3 and hunter difficulty 1 give 10 + 17 + 4 = 31.
        if (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX < 6)
        {
            monster_Lv += Singleton<RzkSlot>.Instance.CURRENT_DIFF_HUNTER * 4;
        }
        else if (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX == 7)
        {
            monster_Lv += Singleton<RzkSlot>.Instance.CURRENT_DIFF_HUNTER * 4;
        }
        else if (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX == 8)
        {
            monster_Lv += 20;
        }
        else if (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX >= 10)
        {
            // Extra level for stages 10 and above; any stage that is not listed keeps 0. Example:
            // stage 35, zone 0 and hunter difficulty 0 give 1 + 176 + 249 = 426.
            int lvPlus = 0;
            switch (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX)
            {
                case 35:
                    lvPlus = 249;
                    break;
                case 36:
                    lvPlus = 178;
                    break;
                case 37:
                    lvPlus = 105;
                    break;
                case 38:
                    lvPlus = 162;
                    break;
                case 39:
                    lvPlus = 203;
                    break;
                case 45:
                    lvPlus = 174;
                    break;
                case 46:
                    lvPlus = 105;
                    break;
                case 47:
                    lvPlus = 37;
                    break;
                case 48:
                    lvPlus = 97;
                    break;
                case 49:
                    lvPlus = 143;
                    break;
                case 55:
                    lvPlus = 97;
                    break;
                case 56:
                    lvPlus = 45;
                    break;
                case 58:
                    lvPlus = 41;
                    break;
                case 59:
                    lvPlus = 103;
                    break;
                case 65:
                    lvPlus = 185;
                    break;
                case 67:
                    lvPlus = 44;
                    break;
                case 68:
                    lvPlus = 99;
                    break;
                case 69:
                    lvPlus = 309;
                    break;
                case 75:
                    lvPlus = 282;
                    break;
                case 76:
                    lvPlus = 164;
                    break;
                case 77:
                    lvPlus = 107;
                    break;
                case 78:
                    lvPlus = 178;
                    break;
                case 79:
                    lvPlus = 255;
                    break;
                case 80:
                    lvPlus = 350;
                    break;
            }
            monster_Lv += lvPlus;
            monster_Lv += Singleton<RzkSlot>.Instance.CURRENT_DIFF_HUNTER * 175;
        }
        else
        {
            monster_Lv += Singleton<RzkSlot>.Instance.CURRENT_DIFF_DD * 3;
        }

        // Integer Random.Range excludes the maximum, so the result is the computed level plus 0, 1
        // or 2; the example above returns 31, 32 or 33.
        return UnityEngine.Random.Range(monster_Lv, monster_Lv + 3);
    }

    /// <summary>
    /// Monster HP by level band, each band with its own slope and offset, then reduced by research.
    /// The bands are not joined, so HP can jump at a boundary: level 14 gives 9 × 14 + 55 = 181,
    /// and level 15 gives 11 × 15 + 169 = 334. Levels below 5, including negative ones, use the
    /// first band, and levels of 4000 and above use the last.
    /// </summary>
    public static long MonsterHP(int monsterLv)
    {
        long hp = 0;

        if (monsterLv < 5)
        {
            hp = 5 * monsterLv + 32;
        }
        else if (monsterLv < 10)
        {
            hp = 7 * monsterLv + 42;
        }
        else if (monsterLv < 15)
        {
            hp = 9 * monsterLv + 55;
        }
        else if (monsterLv < 20)
        {
            hp = 11 * monsterLv + 169;
        }
        else if (monsterLv < 25)
        {
            hp = 14 * monsterLv + 220;
        }
        else if (monsterLv < 30)
        {
            hp = 16 * monsterLv + 340;
        }
        else if (monsterLv < 40)
        {
            hp = 22 * monsterLv + 575;
        }
        else if (monsterLv < 50)
        {
            hp = 34 * monsterLv + 824;
        }
        else if (monsterLv < 60)
        {
            hp = 45 * monsterLv + 921;
        }
        else if (monsterLv < 70)
        {
            hp = 60 * monsterLv + 923;
        }
        else if (monsterLv < 80)
        {
            hp = 88 * monsterLv + 2955;
        }
        else if (monsterLv < 90)
        {
            hp = 96 * monsterLv + 5220;
        }
        else if (monsterLv < 100)
        {
            hp = 119 * monsterLv + 7720;
        }
        else if (monsterLv < 120)
        {
            hp = 139 * monsterLv + 10420;
        }
        else if (monsterLv < 140)
        {
            hp = 145 * monsterLv + 22120;
        }
        else if (monsterLv < 160)
        {
            hp = 152 * monsterLv + 36120;
        }
        else if (monsterLv < 180)
        {
            hp = 166 * monsterLv + 49120;
        }
        else if (monsterLv < 190)
        {
            hp = 373 * monsterLv + 105120;
        }
        else if (monsterLv < 220)
        {
            hp = 481 * monsterLv + 208120;
        }
        else if (monsterLv < 520)
        {
            hp = 512 * monsterLv + 249258;
        }
        else if (monsterLv < 1000)
        {
            hp = 532 * monsterLv + 259258;
        }
        else if (monsterLv < 1500)
        {
            hp = 552 * monsterLv + 269258;
        }
        else if (monsterLv < 2000)
        {
            hp = 572 * monsterLv + 279258;
        }
        else if (monsterLv < 2500)
        {
            hp = 592 * monsterLv + 299258;
        }
        else if (monsterLv < 3000)
        {
            hp = 612 * monsterLv + 319258;
        }
        else if (monsterLv < 3500)
        {
            hp = 632 * monsterLv + 339258;
        }
        else if (monsterLv < 4000)
        {
            hp = 652 * monsterLv + 359258;
        }
        else
        {
            hp = 700 * monsterLv + 409258;
        }
        // Research lowers monster HP by 0.1% per GoldResearchLv[3] and 0.3% per RubyResearchLv[3],
        // and the result is truncated. Example: level 12 (163 HP) with gold research 10 and ruby
        // research 5 gives a factor of 1 − 0.025 = 0.975, so 158 HP.
        float monsterHpbuff = 1 - (Singleton<RzkCommon>.Instance.GoldResearchLv[3] * 0.001f + Singleton<RzkCommon>.Instance.RubyResearchLv[3] * 0.003f);
        hp = (long)(hp * monsterHpbuff);

        return hp;

    }

    /// <summary>
    /// Monster attack uses the same kind of level bands as MonsterHP, with no research factor.
    /// Example: level 45 falls in the 40–49 band and gives 36 × 45 + 24 = 1644. Levels below 5 use
    /// the first formula and levels of 4000 and above the last.
    /// </summary>
    public static long MonsterATK(int monsterLv)
    {
        long atk = 0;

        if (monsterLv < 5)
        {
            atk = 3 * monsterLv + 3;
        }
        else if (monsterLv < 10)
        {
            atk = 5 * monsterLv + 4;
        }
        else if (monsterLv < 15)
        {
            atk = 7 * monsterLv + 6;
        }
        else if (monsterLv < 20)
        {
            atk = 8 * monsterLv + 7;
        }
        else if (monsterLv < 25)
        {
            atk = 11 * monsterLv + 8;
        }
        else if (monsterLv < 30)
        {
            atk = 16 * monsterLv + 9;
        }
        else if (monsterLv < 40)
        {
            atk = 22 * monsterLv + 11;
        }
        else if (monsterLv < 50)
        {
            atk = 36 * monsterLv + 24;
        }
        else if (monsterLv < 60)
        {
            atk = 45 * monsterLv + 31;
        }
        else if (monsterLv < 70)
        {
            atk = 52 * monsterLv + 53;
        }
        else if (monsterLv < 80)
        {
            atk = 69 * monsterLv + 55;
        }
        else if (monsterLv < 90)
        {
            atk = 72 * monsterLv + 123;
        }
        else if (monsterLv < 100)
        {
            atk = 88 * monsterLv + 172;
        }
        else if (monsterLv < 120)
        {
            atk = 111 * monsterLv + 109;
        }
        else if (monsterLv < 140)
        {
            atk = 112 * monsterLv + 114;
        }
        else if (monsterLv < 160)
        {
            atk = 113 * monsterLv + 122;
        }
        else if (monsterLv < 180)
        {
            atk = 127 * monsterLv + 128;
        }
        else if (monsterLv < 190)
        {
            atk = 145 * monsterLv + 192;
        }
        else if (monsterLv < 220)
        {
            atk = 164 * monsterLv + 220;
        }
        else if (monsterLv < 300)
        {
            atk = 184 * monsterLv + 248;
        }
        else if (monsterLv < 500)
        {
            atk = 194 * monsterLv + 260;
        }
        else if (monsterLv < 1000)
        {
            atk = 204 * monsterLv + 280;
        }
        else if (monsterLv < 1500)
        {
            atk = 214 * monsterLv + 300;
        }
        else if (monsterLv < 2000)
        {
            atk = 224 * monsterLv + 320;
        }
        else if (monsterLv < 2500)
        {
            atk = 234 * monsterLv + 340;
        }
        else if (monsterLv < 3000)
        {
            atk = 244 * monsterLv + 360;
        }
        else if (monsterLv < 3500)
        {
            atk = 254 * monsterLv + 380;
        }
        else if (monsterLv < 4000)
        {
            atk = 274 * monsterLv + 400;
        }
        else
        {
            atk = 294 * monsterLv + 458;
        }

        return atk;
    }

    /// <summary>
    /// step is the level divided by 10 and truncated, so monsters under level 10 always get 0. A
    /// boss always gets a value from 10 × step to 15 × step − 1. Any other monster gets one only on
    /// a 3 in 10 chance, from step to 5 × step − 1, and 0 otherwise. Example: level 47 gives step
    /// 4, so 40–59 for a boss and 4–19 for a lucky normal monster.
    /// </summary>
    public static int MonsterMagicResist(int monsterLv, bool isBossMonster = false)
    {
        int resist = 0;
        int step = monsterLv / 10;

        if (step >= 1)
        {
            if (isBossMonster)
                resist = Random.Range(step * 10, step * 15);
            else if (Random.Range(0, 10) < 3)
                resist = Random.Range(step, step * 5);
        }

        return resist;
    }

    /// <summary>
    /// XP needed for the current character's next level: (LV + 1) × LV × 150, so level 1 needs 300
    /// and level 10 needs 16,500.
    /// </summary>
    public static long CharacterRequiredXP()
    {
        int standardPoint = 150;
        return (Singleton<RzkSlot>.Instance.LV + 1) * Singleton<RzkSlot>.Instance.LV * standardPoint;

    }

    /// <summary>
    /// Same formula for a level passed in, which lets CharacterXP_Manual measure progress toward
    /// any level; level 0 gives 0.
    /// </summary>
    public static long CharacterRequiredXPByLv(int lv)
    {
        int standardPoint = 150;
        return (lv + 1) * lv * standardPoint;

    }

    /// <summary>
    /// XP from one kill. A base of 5 × LV + 45 is scaled by the level gap to the current MobLV,
    /// then by a stage-dependent buff multiplier, by 7 for bosses and by 1.58 for every kill, and
    /// is finally raised to at least 5. The result is also written to the log.
    /// </summary>
    public static long CharacterRetrievedXP(bool isBossMonster = false)
    {
        long xp = 0;
        long monsterPoint = 20;

        int monsterLV = Singleton<RzkSlot>.Instance.MobLV;
        // When the monster is at or above the player's level, each level of gap adds 0.2 to the
        // factor, but the factor is cast to long before multiplying, so it only steps up every
        // five levels: a gap of 4 still gives 1 and a gap of 5 gives 2.
        if (Singleton<RzkSlot>.Instance.LV <= monsterLV)
        {
            xp = (Singleton<RzkSlot>.Instance.LV * 5 + 45) * (long)(1f + 0.2f * (monsterLV - Singleton<RzkSlot>.Instance.LV));
        }
        else
        {
            // When the player is higher, the gap is divided by 20 in long arithmetic, which
            // truncates toward zero. At LV 50, a level-45 monster gives a factor of 1, a level-29
            // monster gives 1 + (−21 / 20) = 0, and a level-9 monster gives −1, which makes the XP
            // negative.
            xp = (Singleton<RzkSlot>.Instance.LV * 5 + 45) * (1 + (monsterLV - Singleton<RzkSlot>.Instance.LV) / monsterPoint);
        }

        // Only a negative result is lifted here, to 1; a factor of 0 leaves xp at 0, and the floor
        // of 5 at the end raises it later.
        if (xp < 0)
            xp = 1;


        // The multiplier sums the difficulty boost, the equipment boost in percent (hence × 0.01),
        // the shop boost, research on index 1, a fixed 0.5 and SPECIAL_BUFF_EXP. Its base is 1
        // below stage 10 and 2.2 from stage 10 on, so with every buff at 0 it is 1.5 or 2.7.
        float DIFF_BUFF_XP_MULTIFIER = 0;
        if (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX < 10)
            DIFF_BUFF_XP_MULTIFIER = 1 + Singleton<RzkSlot>.Instance.DIFF_BUFF_XP_BOOST
                + Singleton<RzkSlot>.Instance.EQUIP_ATTR_XP_BOOST * 0.01f
                + Singleton<RzkCommon>.Instance.BUFF_SHOP_XP_BOOST + Singleton<RzkCommon>.Instance.GoldResearchLv[1] * 0.003f
                + Singleton<RzkCommon>.Instance.RubyResearchLv[1] * 0.01f + 0.5f + Singleton<RzkCommon>.Instance.SPECIAL_BUFF_EXP;
        else
            DIFF_BUFF_XP_MULTIFIER = 2.2f
                + Singleton<RzkSlot>.Instance.DIFF_BUFF_XP_BOOST
                + Singleton<RzkSlot>.Instance.EQUIP_ATTR_XP_BOOST * 0.01f
                + Singleton<RzkCommon>.Instance.BUFF_SHOP_XP_BOOST + Singleton<RzkCommon>.Instance.GoldResearchLv[1] * 0.003f
                + Singleton<RzkCommon>.Instance.RubyResearchLv[1] * 0.01f + 0.5f + Singleton<RzkCommon>.Instance.SPECIAL_BUFF_EXP;


        // Both branches truncate to long; a boss gives seven times a normal kill before the final
        // scaling.
        if (isBossMonster)
            xp = (long)(xp * DIFF_BUFF_XP_MULTIFIER * 7f);
        else
            xp = (long)(xp * DIFF_BUFF_XP_MULTIFIER);

        // The extra 1.58 applies to every kill, after the boss multiplier, and truncates again.
        // Example: base 300 with a multiplier of 1.5 on a normal kill gives 450, then 711.
        xp = (long)(xp * 1.58f);

        if (xp < 5)
            xp = 5;

        Debug.Log("CharacterRetrievedXP : " + xp);
        return xp;
    }

    /// <summary>
    /// Fraction of the current level's requirement already held: 8,250 XP at level 10 gives 0.5.
    /// The division is done in float, so a requirement of 0 at level 0 yields infinity or NaN
    /// rather than an exception.
    /// </summary>
    public static float CharacterXP()
    {
        float value = 0;
        value = (float)Singleton<RzkSlot>.Instance.XP / (float)Balance.CharacterRequiredXP();
        return value;
    }

    /// <summary>
    /// Same ratio for values the caller passes in: 150 XP toward level 1, which needs 300, gives
    /// 0.5.
    /// </summary>
    public static float CharacterXP_Manual(long xpNow, int requiredXpLv)
    {
        return (float)xpNow / (float)Balance.CharacterRequiredXPByLv(requiredXpLv);
    }

    /// <summary>
    /// Physical damage is attack times a random 0.97–1.03, times 100 / (100 + 1.03 × defence),
    /// truncated and at least 1. Example: attack 1000, defence 100 and a factor of exactly 1 give
    /// 100,000 / 203 ≈ 492.6, so 492. With defence 0 the damage is the attack within about ±3%.
    /// </summary>
    public static long GetDamage(long ATKofAttacker, float DEFofDefender = 0)
    {
        long damage = 1;
        float random = UnityEngine.Random.Range(0.97f, 1.03f);
        damage = (long)((ATKofAttacker * random) * 100 / (100 + DEFofDefender * 1.03f));
        if (damage < 1)
            damage = 1;

        return damage;
    }

    /// <summary>
    /// Magic damage uses the same random spread but divides by 100 + resist, with no extra weight
    /// on resist: an input of 1000 against resist 25 gives 800 at a factor of 1. The minimum is
    /// again 1.
    /// </summary>
    public static long GetDamageMagic(long inputDmg, long MagicResist = 0)
    {
        long damage = 1;
        float random = UnityEngine.Random.Range(0.97f, 1.03f);
        damage = (long)((inputDmg * random) * 100 / (100 + MagicResist));
        if (damage < 1)
            damage = 1;

        return damage;
    }

    /// <summary>
    /// Gold bonus as a fraction to add on top of 1. It sums the difficulty boost, the equipment
    /// boost in percent (× 0.01), the shop boost and research index 0 at 0.3% per gold level and 1%
    /// per ruby level. From stage 10 on the difficulty boost is left out. GetGold_Hunt computes the
    /// same terms itself and does not call this method.
    /// </summary>
    public static float GetTotalBuff_Gold()
    {
        float returnBuff = 0;
        if (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX < 10)
        {
            returnBuff = Singleton<RzkSlot>.Instance.DIFF_BUFF_GOLD_BOOST + Singleton<RzkSlot>.Instance.EQUIP_ATTR_GOLD_BOOST * 0.01f + Singleton<RzkCommon>.Instance.BUFF_SHOP_GOLD_BOOST
                + Singleton<RzkCommon>.Instance.GoldResearchLv[0] * 0.003f + Singleton<RzkCommon>.Instance.RubyResearchLv[0] * 0.01f;
        }
        else
        {
            returnBuff = Singleton<RzkSlot>.Instance.EQUIP_ATTR_GOLD_BOOST * 0.01f + Singleton<RzkCommon>.Instance.BUFF_SHOP_GOLD_BOOST
                + Singleton<RzkCommon>.Instance.GoldResearchLv[0] * 0.003f + Singleton<RzkCommon>.Instance.RubyResearchLv[0] * 0.01f;
        }


        return returnBuff;
    }

    /// <summary>
    /// XP bonus from the same kinds of sources on research index 1, with no stage split. It leaves
    /// out the base, the fixed 0.5 and SPECIAL_BUFF_EXP that CharacterRetrievedXP adds, so the two
    /// do not give the same number.
    /// </summary>
    public static float GetTotalBuff_XP()
    {
        float returnBuff = 0;
        returnBuff = Singleton<RzkSlot>.Instance.DIFF_BUFF_XP_BOOST + Singleton<RzkSlot>.Instance.EQUIP_ATTR_XP_BOOST * 0.01f + Singleton<RzkCommon>.Instance.BUFF_SHOP_XP_BOOST
            + Singleton<RzkCommon>.Instance.GoldResearchLv[1] * 0.003f + Singleton<RzkCommon>.Instance.RubyResearchLv[1] * 0.01f;

        return returnBuff;
    }

    /// <summary>
    /// Attack bonus: the shop attack boost plus the slot's MAIN_STAT, added as they are.
    /// </summary>
    public static float GetTotalBuff_ATK()
    {
        float returnBuff = 0;
        returnBuff = Singleton<RzkCommon>.Instance.BUFF_SHOP_ATK_BOOST + Singleton<RzkSlot>.Instance.MAIN_STAT;

        return returnBuff;
    }

    /// <summary>
    /// This method and the next two each add a special buff to the matching equipment attribute and
    /// log both parts on every call; for the upgrade sum that logging also happens whenever
    /// EquipUpgSuccessRate runs.
    /// </summary>
    public static float GetTotalBuff_CLK()
    {
        Debug.LogFormat("SP BUFF CLK: {0}, EQUIP_ATTR_CLK: {1}", Singleton<RzkCommon>.Instance.SPECIAL_BUFF_CLK, Singleton<RzkSlot>.Instance.EQUIP_ATTR_CLK);
        return Singleton<RzkCommon>.Instance.SPECIAL_BUFF_CLK + Singleton<RzkSlot>.Instance.EQUIP_ATTR_CLK;
    }

    public static float GetTotalBuff_UPGRATE()
    {
        Debug.LogFormat("SP BUFF UPGRATE: {0}, EQUIP_ATTR_UPGRAGE: {1}", Singleton<RzkCommon>.Instance.SPECIAL_BUFF_UPGRATE, Singleton<RzkSlot>.Instance.EQUIP_ATTR_UPGRATE);
        return Singleton<RzkCommon>.Instance.SPECIAL_BUFF_UPGRATE + Singleton<RzkSlot>.Instance.EQUIP_ATTR_UPGRATE;
    }

    public static float GetTotalBuff_MATRATE()
    {
        Debug.LogFormat("SP BUFF MATRATE: {0}, EQUIP_ATTR_MATRATTE: {1}", Singleton<RzkCommon>.Instance.SPECIAL_BUFF_MATRATE, Singleton<RzkSlot>.Instance.EQUIP_ATTR_MATRATE);
        return Singleton<RzkCommon>.Instance.SPECIAL_BUFF_MATRATE + Singleton<RzkSlot>.Instance.EQUIP_ATTR_MATRATE;
    }

    /// <summary>
    /// Level-based gold unit: (95 + LV) × LV × 0.7, truncated, so level 10 gives 735.
    /// GetGold_Exchange and GetGold_Potion build on it.
    /// </summary>
    public static long GetGold_Standard()
    {
        long gold = (long)((95 + Singleton<RzkSlot>.Instance.LV) * Singleton<RzkSlot>.Instance.LV * 0.7f);
        return gold;
    }

    /// <summary>
    /// The same curve on the monster level MobLV, with no buffs; GetGold_Sell uses it as its base.
    /// </summary>
    public static long GetGold_HuntWithoutBuff()
    {
        long gold = (long)((95 + Singleton<RzkSlot>.Instance.MobLV) * Singleton<RzkSlot>.Instance.MobLV * 0.7f);
        return gold;
    }

    /// <summary>
    /// Kill gold is the MobLV curve times a buff multiplier, times 5 for bosses. Example: MobLV 20
    /// gives 115 × 20 × 0.7 = 1610; from stage 10 on with no buffs the multiplier is 2, so 3220 for
    /// a normal kill or 16,100 for a boss.
    /// </summary>
    public static long GetGold_Hunt(bool isBossMonster = false)
    {
        long gold = (long)((95 + Singleton<RzkSlot>.Instance.MobLV) * Singleton<RzkSlot>.Instance.MobLV * 0.7f);
        float multi = 0;

        // Below stage 10 the multiplier is 1 plus the same terms as GetTotalBuff_Gold; from stage
        // 10 on the difficulty boost is replaced by a fixed base of 2.
        if (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX < 10)
            multi = 1 + Singleton<RzkSlot>.Instance.DIFF_BUFF_GOLD_BOOST + Singleton<RzkSlot>.Instance.EQUIP_ATTR_GOLD_BOOST * 0.01f + Singleton<RzkCommon>.Instance.BUFF_SHOP_GOLD_BOOST +
                Singleton<RzkCommon>.Instance.GoldResearchLv[0] * 0.003f + Singleton<RzkCommon>.Instance.RubyResearchLv[0] * 0.01f;
        else
            multi = 2 + Singleton<RzkSlot>.Instance.EQUIP_ATTR_GOLD_BOOST * 0.01f + Singleton<RzkCommon>.Instance.BUFF_SHOP_GOLD_BOOST +
                Singleton<RzkCommon>.Instance.GoldResearchLv[0] * 0.003f + Singleton<RzkCommon>.Instance.RubyResearchLv[0] * 0.01f;


        if (isBossMonster)
            gold = (long)(gold * multi * 5);
        else
            gold = (long)(gold * multi);
        return gold;
    }

    /// <summary>
    /// Ruby cost grows by 2 per research level from 1: level 0 costs 1 and level 5 costs 11.
    /// </summary>
    public static int GetRuby_Research(int researchLv)
    {
        int ruby_begin = 1;
        int ruby_inc = 2;
        int ruby_cost = ruby_begin + ruby_inc * researchLv;
        return ruby_cost;
    }

    public static long GetGold_Research(int researchLv)
    {
        long gold_begin = 230;
        long gold_inc = 195;

        long researchCost = gold_begin;
        // The loop adds 195 × researchLv once per level, so the total is 230 + 195 × researchLv²:
        // level 2 costs 1010 and level 0 costs 230.
        for (int i = 0; i < researchLv; i++)
        {
            researchCost += gold_inc * researchLv;
        }

        // Past level 99 the cost is also multiplied by 7 plus the number of levels above 99: level
        // 100 gives (230 + 1,950,000) × 8 = 15,601,840.
        if (researchLv > 99)
            researchCost *= 7 + (researchLv - 99);

        return researchCost;
    }

    /// <summary>
    /// Exchange gold is GetGold_Standard times a multiplier that starts at 80, falls by 1 every
    /// three player levels and stops at 30, which it reaches at level 150. Example: level 30 gives
    /// 2625 × 70 = 183,750.
    /// </summary>
    public static long GetGold_Exchange(int charLv)
    {
        int multi = 80 - Singleton<RzkSlot>.Instance.LV / 3;
        if (multi < 30)
            multi = 30;
        long gold = GetGold_Standard() * multi;
        return gold;
    }

    public static long GetGold_Upgrade(int requiredLv, int upgLv, int eClass)
    {
        // 상한기준을 넘어설경우 특별골드 시나리오
        if (requiredLv > 99)
            requiredLv = 1500;
        // The base is (95 + r) × r × 2.7, truncated; with r raised to 1500 above level 99 it
        // becomes 1595 × 1500 × 2.7 = 6,459,750.
        long gold = (long)((95 + requiredLv) * requiredLv * 2.7f);
        // The base is then multiplied by 1 + 10 × class + upgrade level: required level 10, class
        // 2 and upgrade 3 give 2835 × 24 = 68,040.
        gold += gold * (10 * eClass + upgLv);
        return gold;
    }

    /// <summary>
    /// Level-up gold grows by 12% per gear level from 500: level 0 costs 500 and level 10 about
    /// 1552.
    /// </summary>
    public static long GetGold_LevelUp(int gearLv)
    {

        return (long)(Mathf.Pow(1.12f, gearLv) * 500);
    }

    /// <summary>
    /// Highest gear level by class, 20 per class step from STANDARD (20) up to ARTIFACT (120);
    /// FESTIVE also gets 120, and any class not listed gets 20.
    /// </summary>
    public static int GetLevelUpLimitByClass(int gearClass)
    {
        int ceilLv = 20;
        switch (gearClass)
        {
            case (int)EquipClass.STANDARD:
                ceilLv = 20;
                break;
            case (int)EquipClass.MAGIC:
                ceilLv = 40;
                break;
            case (int)EquipClass.RARE:
                ceilLv = 60;
                break;
            case (int)EquipClass.LEGENDARY:
                ceilLv = 80;
                break;
            case (int)EquipClass.RELIC:
                ceilLv = 100;
                break;
            case (int)EquipClass.ARTIFACT:
                ceilLv = 120;
                break;
            case (int)EquipClass.FESTIVE:
                ceilLv = 120;
                break;
        }
        return ceilLv;
    }

    /// <summary>
    /// Change gold is 2.4 times the upgrade cost at upgrade level 1: required level 10 and class 2
    /// give 2835 × 22 × 2.4 = 149,688.
    /// </summary>
    public static long GetGold_Change(int requiredLv, int eClass)
    {
        return (long)(GetGold_Upgrade(requiredLv, 1, eClass) * 2.4f);
    }

    /// <summary>
    /// Sell price is the unbuffed MobLV gold times a class multiplier and a random 1.0–1.1, so it
    /// follows the current monster level and the item's class.
    /// </summary>
    public static long GetGold_Sell(int requiredLv, int upgLv, int eClass)
    {
        // (eClass + 2) / 2 is integer division, so for classes 0 to 5 the multiplier goes 2, 3, 8,
        // 10, 18, 21.
        int multi = (2 + eClass) * ((eClass + 2) / 2);
        return (long)(GetGold_HuntWithoutBuff() * multi * UnityEngine.Random.Range(1f, 1.1f));
    }

    public static long GetGold_Potion()
    { // 포션 판매 비용
        // 70% of GetGold_Standard, truncated: level 10 gives 514.
        long gold = (long)(GetGold_Standard() * 0.7f);
        return gold;
    }

    public static long GetGold_PotionMaxUpgrade()
    { // 포션 최대횟수 증가 업그레이드
        // upgNum is POTION_MAX minus 2. The loop adds upgNum² × 655 upgNum times, so the price is
        // 780 + 655 × upgNum³: POTION_MAX 3 costs 1435 and 4 costs 6020. At 2 or less the loop
        // does not run and the price stays 780.
        int upgNum = Singleton<RzkCommon>.Instance.POTION_MAX - 2;
        long price = 780;
        for (int i = 0; i < upgNum; i++)
        {
            price += upgNum * upgNum * 655;
        }
        return price;
    }

    public static long GetGold_ArtisanUpgrade()
    {
        long price = 3940;
        // The cast binds to the Pow result, so 3.7 to the artisan level is truncated before
        // multiplying: level 0 gives 3940, level 1 gives 3 × 3940 = 11,820 and level 2 gives 13 ×
        // 3940 = 51,220.
        price = (long)Mathf.Pow(3.7f, Singleton<RzkCommon>.Instance.ARTISAN_LV) * price;
        return price;
    }

    public static string TimeRecordFormat(int time)
    { // 분 초로 표시 변경
        // Splits whole seconds into minutes and the remaining seconds for the Korean label or the
        // default one: 125 gives 2 and 5. C# division and % keep the sign, so negative input gives
        // negative parts.
        int _min = time / 60;
        int _sec = time % 60;
        string _string = string.Empty;
        if (Application.systemLanguage == SystemLanguage.Korean)
            _string = string.Format("{0}분 {1}초", _min, _sec);
        else
            _string = string.Format("{0}m {1}s", _min, _sec);
        return _string;
    }

    public static string FloorFormat(int floor)
    { // 층정보 a층 - b 정보 정보로 변경
        // Five stages per zone, both counted from 1: floor 0 is 1-1, floor 4 is 1-5 and floor 12
        // is 3-3.
        int _zone = floor / 5 + 1;
        int _stage = (floor % 5) + 1;

        string _string = string.Empty;
        if (Application.systemLanguage == SystemLanguage.Korean)
            _string = string.Format("{0}-{1} 층", _zone, _stage);
        else
            _string = string.Format("{0}-{1} Fl.", _zone, _stage);


        return _string;
    }

    public static int WorldBossLV(int floor)
    {
        int _zone = floor / 5 + 1;
        int _stage = floor % 5 + 1;

        // World boss level from the same zone-stage split: 100 per zone plus 10 per stage after
        // the first, so floor 12 (zone 3, stage 3) gives 320.
        int _lv = 100 * _zone + (_stage - 1) * 10;
        return _lv;
    }

    /// <summary>
    /// Tier dominates the score: 10,000 per tier plus the seconds left out of 600. Tier 3 cleared
    /// in 125 seconds gives 30,475; a time over 600 subtracts from the tier part.
    /// </summary>
    public static int DDScore(int tier, int time)
    {
        int _time = 600 - time;
        int _tier = tier * 10000;
        return _tier + _time;
    }

    #region 스킬계산식

    /// <summary>
    /// Passive bonus per skill level: skills 1 and 2 give 2, skills 3 and 4 give 3, and any other
    /// index gives 0.
    /// </summary>
    public static int Get_PassiveSkill(int skillIdx, int skillLv)
    {
        int plusValue = 0;
        switch (skillIdx)
        {
            case 1:
                plusValue = skillLv * 2;
                break;
            case 2:
                plusValue = skillLv * 2;
                break;
            case 3:
                plusValue = skillLv * 3;
                break;
            case 4:
                plusValue = skillLv * 3;
                break;
        }
        return plusValue;
    }

    /// <summary>
    /// All four colour methods share the base multipliers 2.27, 2.41, 2.62 and 2.87 for skills 1–4,
    /// add 0.9% per point of the matching equipment attribute, and then apply a colour factor: 0.7
    /// here, 0.9 for green, 0.5 for purple and 1.1 for red. Example: ATK_FINAL 1000, skill 1 and
    /// attribute 10 give about 1000 × 2.36 × 0.7 ≈ 1652. Indices outside 1–4 give 0.
    /// </summary>
    public static int Get_BlueSkill(int skillIdx)
    { // 스킬 공격력
        int plusValue = 0;
        switch (skillIdx)
        {
            case 1:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.27f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_BLUE1 * 0.009f) *0.7f);
                break;
            case 2:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.41f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_BLUE2 * 0.009f) *0.7f);
                break;
            case 3:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.62f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_BLUE3 * 0.009f) * 0.7f);
                break;
            case 4:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.87f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_BLUE4 * 0.009f) * 0.7f);
                break;
        }
        return plusValue;
    }

    /// <summary>
    /// Green uses the same formula with a factor of 0.9, so the same example gives about 2124.
    /// </summary>
    public static int Get_GreenSkill(int skillIdx)
    {
        int plusValue = 0;
        switch (skillIdx)
        {
            case 1:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.27f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_GREEN1 * 0.009f) * 0.9f);
                break;
            case 2:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.41f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_GREEN2 * 0.009f) * 0.9f);
                break;
            case 3:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.62f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_GREEN3 * 0.009f) * 0.9f);
                break;
            case 4:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.87f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_GREEN4 * 0.009f) * 0.9f);
                break;
        }
        return plusValue;
    }

    /// <summary>
    /// Purple uses a factor of 0.5, the lowest of the four colours; the same example gives about
    /// 1180.
    /// </summary>
    public static int Get_PurpleSkill(int skillIdx)
    {
        int plusValue = 0;
        switch (skillIdx)
        {
            case 1:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.27f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_PURPLE1 * 0.009f) * 0.5f);
                break;
            case 2:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.41f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_PURPLE2 * 0.009f) * 0.5f);
                break;
            case 3:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.62f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_PURPLE3 * 0.009f) * 0.5f);
                break;
            case 4:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.87f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_PURPLE4 * 0.009f) * 0.5f);
                break;
        }
        return plusValue;
    }
    
    /// <summary>
    /// Red uses a factor of 1.1, the highest of the four colours; the same example gives about
    /// 2596.
    /// </summary>
    public static int Get_RedSkill(int skillIdx)
    {
        int plusValue = 0;
        switch (skillIdx)
        {
            case 1:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.27f+Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_RED1*0.009f)*1.1f);
                break;
            case 2:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.41f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_RED2 * 0.009f) * 1.1f);
                break;
            case 3:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.62f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_RED3 * 0.009f) * 1.1f);
                break;
            case 4:
                plusValue = (int)(Singleton<RzkSlot>.Instance.ATK_FINAL * (2.87f + Singleton<RzkSlot>.Instance.EQUIP_ATTR_SKILL_RED4 * 0.009f) * 1.1f);
                break;
        }
        return plusValue;
    }

    /// <summary>
    /// Mana cost follows the skill's position within each group of four: indices 1, 5, 9 and 13
    /// start at 25, and the next positions start at 30, 35 and 40. Each then adds 5 per skill level
    /// and subtracts PASSIVE_MANA_REDUCE. Example: skill 6 at level 3 with a reduction of 4 costs
    /// 30 + 15 − 4 = 41. The result has no floor, and indices outside 1–16 give 0.
    /// </summary>
    public static int Get_SkillMana(int skillIdx, int skillLv)
    {
        int mana = 0;
        switch (skillIdx)
        {
            case 1:
            case 5:
            case 9:
            case 13:
                mana = 25 + skillLv * 5 - Singleton<RzkSlot>.Instance.PASSIVE_MANA_REDUCE;
                break;
            case 2:
            case 6:
            case 10:
            case 14:
                mana = 30 + skillLv * 5 - Singleton<RzkSlot>.Instance.PASSIVE_MANA_REDUCE;
                break;
            case 3:
            case 7:
            case 11:
            case 15:
                mana = 35 + skillLv * 5 - Singleton<RzkSlot>.Instance.PASSIVE_MANA_REDUCE;
                break;
            case 4:
            case 8:
            case 12:
            case 16:
                mana = 40 + skillLv * 5 - Singleton<RzkSlot>.Instance.PASSIVE_MANA_REDUCE;
                break;
        }

        return mana;

    }

    #endregion

    public static float Get_BattlePlayerAPMAX()
    {
        Debug.LogFormat("Get_PlayerATKSPD : {0}",Singleton<RzkSlot>.Instance.ATTACK_SPEED_FINAL);
        // The player's action maximum is 40 divided by the final attack speed, but at least 1.3:
        // speed 20 gives 2, and speed 40 gives 1, which is raised to 1.3. The speed is logged on
        // each call.
        float maxAPM = 40 / Singleton<RzkSlot>.Instance.ATTACK_SPEED_FINAL;
        if (maxAPM < 1.3f)
            maxAPM = 1.3f;
        return maxAPM;
    }

    public static float Get_BattleMonsterAPMAX(int mobLv)
    {
        float maxAPM = 30;
        // mobLv / 4f is float division, so the maximum falls by 0.25 per level from 30: level 10
        // gives 27.5, level 40 gives 20, and level 140 and above stop at −5.
        maxAPM -= mobLv / 4f;
        if (maxAPM < -5)
            maxAPM = -5;
        return maxAPM;
    }

    /// <summary>
    /// Random attack speed whose ceiling rises with class. Integer Range excludes the maximum, so
    /// class 0 gives 100–129, class 1 gives 100–149, class 2 gives 100–169, and any other class,
    /// negative ones included, gives 100–199. The value is logged.
    /// </summary>
    public static int Get_AtkSpd_ByGearClass(int eClass)
    {
        int atkspd = 100;
        switch (eClass)
        {
            case 0:
                atkspd = UnityEngine.Random.Range(100, 130);
                break;
            case 1:
                atkspd = UnityEngine.Random.Range(100, 150);
                break;
            case 2:
                atkspd = UnityEngine.Random.Range(100, 170);
                break;
            default:
                atkspd = UnityEngine.Random.Range(100, 200);
                break;
        }
        Debug.LogFormat("Balance - GetAtkSpd : {0}", atkspd);
        return atkspd;
    }

    public static int GetMob_Target(int mobLv, bool isBossMonster = false)
    {
        int target = 1000; // 어려운몬스터일수록 명중 UP

        // Hit rating is 1000, plus one per 8 monster levels, plus 0–9 at random, plus 50 for
        // bosses; level 80 gives 1010–1019.
        target += mobLv / 8 + UnityEngine.Random.Range(0, 10);

        if (isBossMonster)
            target += 50;

        return target;
    }

    public static int GetMob_Dodge(int mobLv, bool isBossMonster = false)
    {
        // Dodge starts at 1000, and the level bonus thins out by band: under 100 it is level / 3
        // plus 0–24, under 200 level / 5 plus 0–29, and under 300 level / 7 plus 0–29. From level
        // 300 on no level bonus applies, so a level-300 monster has 1000 while a level-299 one has
        // 1042–1071. Bosses add 50 in every band.
        int dodge = 1000;

        // 회피율 구간 만들기
        if (mobLv < 100)
            dodge += mobLv / 3 + UnityEngine.Random.Range(0, 25);
        else if (mobLv < 200)
            dodge += mobLv / 5 + UnityEngine.Random.Range(0, 30);
        else if (mobLv < 300)
            dodge += mobLv / 7 + UnityEngine.Random.Range(0, 30);


        if (isBossMonster)
            dodge += 50;

        return dodge;
    }

    public static int GetMob_Resist(int mobLv, bool isBossMonster = false)
    {
        int resist = 0;

        // Resist is one point per 5 levels plus 0–9 at random. Bosses add GetSuitableValueII(30,
        // 290, level), truncated; with a slope of 2.6 per level, a level-50 boss adds 2.6 × 50 +
        // 30 − 2.6 × 17 = 115.8, so 115.
        resist += mobLv / 5 + UnityEngine.Random.Range(0, 10);

        if (isBossMonster)
            resist += (int)GetSuitableValueII(30, 290, mobLv);

        // Research on index 5 cuts the resist by 0.3% per gold level and 1% per ruby level before
        // truncation; if the cuts add up to more than 100% the factor turns negative, and the
        // clamp below brings the result back to 0.
        float monsterMagicbuff = 1 - (Singleton<RzkCommon>.Instance.GoldResearchLv[5] * 0.003f + Singleton<RzkCommon>.Instance.RubyResearchLv[5] * 0.01f);
        resist = (int)(resist * monsterMagicbuff);

        if (resist < 0)
            resist = 0;

        return resist;
    }

    /// <summary>
    /// Level-scaled value between from and to. The level is capped at 100, the value rises by (to −
    /// from) / 100 per level, and only that rise is multiplied by a random 1.0–1.07. Example: 10 to
    /// 110 at level 50 gives 10 + 50 × 1.0–1.07, that is 60 to 63.5. At the cap the result can pass
    /// to by up to 7% of the span.
    /// </summary>
    public static float GetSuitableValue(float from, float to, int requiredLv)
    {
        if (requiredLv > 100)
            requiredLv = 100;
        float standard = (to - from) / 100;
        float extra = standard * requiredLv;

        return from + extra * UnityEngine.Random.Range(1, 1.07f);

    }

    /// <summary>
    /// A three-segment curve with a slope of 0.5, 1 and then 1.5 times (to − from)/100, whose
    /// segments meet. Levels are not clamped. For example, 0→100 at level 50 gives 50 − 17 = 33.
    /// </summary>
    public static float GetSuitableValueII(float from, float to, int requiredLv)
    {
        float standard = (to - from) / 100;
        float value;

        // Below level 34 the slope is half; at level 34 the first formula would give from + 17 ×
        // step, which equals the second formula there, so the two segments join at that level.
        if (requiredLv < 34)
        {
            value = 0.5f * standard * requiredLv + from;
        }
        else if (requiredLv < 67)
        {
            value = 1f * standard * requiredLv + (from - standard * 17f);
        }
        else
        { // 67 ~ 100
            // At level 100 this gives from + 150 × step − 50 × step = to, so the curve reaches to
            // exactly there and then keeps rising at 1.5 times the step. Example: 30 to 290 at
            // level 80 gives 312 + 30 − 130 = 212.
            value = 1.5f * standard * requiredLv + (from - standard * 50f);
        }
        return value;
    }

    /// <summary>
    /// Fills 30 slots with distinct integers from from up to to − 1, redrawing any slot whose value
    /// already appears in an earlier slot. The loop ends only once 30 distinct values have been
    /// drawn, so the range must contain at least 30 integers.
    /// </summary>
    public static int[] GetRandomUnique(int from, int to)
    {
        int[] value = new int[30];
        for (int i = 0; i < value.Length; i++)
        {
            value[i] = UnityEngine.Random.Range(from, to);

            for (int j = 0; j < i; j++)
            {
                if (value[i] == value[j])
                {
                    // Stepping i back means the outer loop's i++ lands on the same slot again, so
                    // the duplicate slot is redrawn rather than kept.
                    i--;
                    break;
                }
            }
        }
        return value;
    }

    /// <summary>
    /// Target count for a quest type at a tier. Types and tiers not listed return −1, which differs
    /// from every real target. HUNTSOMEPICK and HUNTSOMERANK need a fixed 10 and CLEAR a fixed 1;
    /// the other types step up by tier, such as HUNT from 10 to 100,000 in powers of ten or
    /// HUNTGOLD from 1,000 to 1,000,000,000.
    /// </summary>
    public static int GetQuestMaxValueByIdx(int questIdx, int questLv)
    {
        int maxValue = -1;
        switch (questIdx)
        {
            case (int)Questmg_DataType.QUESTTYPE_HUNT:
                switch (questLv)
                {
                    case 0:
                        maxValue = 10;
                        break;
                    case 1:
                        maxValue = 100;
                        break;
                    case 2:
                        maxValue = 1000;
                        break;
                    case 3:
                        maxValue = 10000;
                        break;
                    case 4:
                        maxValue = 100000;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNTSOMEPICK:
                maxValue = 10;
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNTSOMERANK:
                maxValue = 10;
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNTRETRIEVE:
                switch (questLv)
                {
                    case 0:
                        maxValue = 5;
                        break;
                    case 1:
                        maxValue = 10;
                        break;
                    case 2:
                        maxValue = 25;
                        break;
                    case 3:
                        maxValue = 50;
                        break;
                    case 4:
                        maxValue = 75;
                        break;
                    case 5:
                        maxValue = 100;
                        break;
                    case 6:
                        maxValue = 200;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNTFLOOR:
                switch (questLv)
                {
                    case 0:
                        maxValue = 10;
                        break;
                    case 1:
                        maxValue = 20;
                        break;
                    case 2:
                        maxValue = 40;
                        break;
                    case 3:
                        maxValue = 60;
                        break;
                    case 4:
                        maxValue = 80;
                        break;
                    case 5:
                        maxValue = 100;
                        break;
                    case 6:
                        maxValue = 120;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNTGOLD:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1000;
                        break;
                    case 1:
                        maxValue = 10000;
                        break;
                    case 2:
                        maxValue = 100000;
                        break;
                    case 3:
                        maxValue = 1000000;
                        break;
                    case 4:
                        maxValue = 10000000;
                        break;
                    case 5:
                        maxValue = 100000000;
                        break;
                    case 6:
                        maxValue = 1000000000;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_CLEAR:
                maxValue = 1;
                break;
            case (int)Questmg_DataType.QUESTTYPE_ZONE:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1;
                        break;
                    case 1:
                        maxValue = 3;
                        break;
                    case 2:
                        maxValue = 5;
                        break;
                    case 3:
                        maxValue = 7;
                        break;
                    case 4:
                        maxValue = 10;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_STAGE:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1;
                        break;
                    case 1:
                        maxValue = 2;
                        break;
                    case 2:
                        maxValue = 3;
                        break;
                    case 3:
                        maxValue = 4;
                        break;
                    case 4:
                        maxValue = 5;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_DMIND:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1;
                        break;
                    case 1:
                        maxValue = 2;
                        break;
                    case 2:
                        maxValue = 3;
                        break;
                    case 3:
                        maxValue = 4;
                        break;
                    case 4:
                        maxValue = 5;
                        break;
                    case 5:
                        maxValue = 6;
                        break;
                    case 6:
                        maxValue = 7;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_WORLD:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1;
                        break;
                    case 1:
                        maxValue = 2;
                        break;
                    case 2:
                        maxValue = 3;
                        break;
                    case 3:
                        maxValue = 4;
                        break;
                    case 4:
                        maxValue = 5;
                        break;
                    case 5:
                        maxValue = 6;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_FOLLOWER:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1;
                        break;
                    case 1:
                        maxValue = 2;
                        break;
                    case 2:
                        maxValue = 3;
                        break;
                    case 3:
                        maxValue = 4;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNT1:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1;
                        break;
                    case 1:
                        maxValue = 3;
                        break;
                    case 2:
                        maxValue = 5;
                        break;
                    case 3:
                        maxValue = 10;
                        break;
                    case 4:
                        maxValue = 15;
                        break;
                    case 5:
                        maxValue = 20;
                        break;
                    case 6:
                        maxValue = 25;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNT1SYNTH:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1;
                        break;
                    case 1:
                        maxValue = 2;
                        break;
                    case 2:
                        maxValue = 3;
                        break;
                    case 3:
                        maxValue = 4;
                        break;
                    case 4:
                        maxValue = 5;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNT1GOLD:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1;
                        break;
                    case 1:
                        maxValue = 2;
                        break;
                    case 2:
                        maxValue = 3;
                        break;
                    case 3:
                        maxValue = 4;
                        break;
                    case 4:
                        maxValue = 5;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_SYNTH:
                switch (questLv)
                {
                    case 0:
                        maxValue = 1;
                        break;
                    case 1:
                        maxValue = 2;
                        break;
                    case 2:
                        maxValue = 3;
                        break;
                }
                break;
        }
        return maxValue;
    }

    /// <summary>
    /// Reward amount for a quest type at a tier; anything not listed gives 0. Several types share a
    /// rule: HUNTSOMERANK and HUNTFLOOR pay 5 per tier counted from 1, ZONE and STAGE pay 10 per
    /// tier counted from 1, and HUNTGOLD, CLEAR, WORLD, FOLLOWER and HUNT1 pay a flat 2. Example:
    /// STAGE at tier 2 gives 30.
    /// </summary>
    public static int GetQuestRewardAmountByIdx(int questIdx, int questLv)
    {
        int rewardAmount = 0;
        switch (questIdx)
        {
            case (int)Questmg_DataType.QUESTTYPE_HUNT:
                switch (questLv)
                {
                    case 0:
                        rewardAmount = 5000;
                        break;
                    case 1:
                        rewardAmount = 50000;
                        break;
                    case 2:
                        rewardAmount = 500000;
                        break;
                    case 3:
                        rewardAmount = 5000000;
                        break;
                    case 4:
                        rewardAmount = 50000000;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNTSOMEPICK:
                rewardAmount = 5;
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNTSOMERANK:
            case (int)Questmg_DataType.QUESTTYPE_HUNTFLOOR:
                rewardAmount = (questLv + 1) * 5;
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNTRETRIEVE:
                switch (questLv)
                {
                    case 0:
                        rewardAmount = 10;
                        break;
                    case 1:
                        rewardAmount = 20;
                        break;
                    case 2:
                        rewardAmount = 30;
                        break;
                    case 3:
                        rewardAmount = 40;
                        break;
                    case 4:
                        rewardAmount = 50;
                        break;
                    case 5:
                        rewardAmount = 70;
                        break;
                    case 6:
                        rewardAmount = 100;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNTGOLD:
            case (int)Questmg_DataType.QUESTTYPE_CLEAR:
            case (int)Questmg_DataType.QUESTTYPE_WORLD:
            case (int)Questmg_DataType.QUESTTYPE_FOLLOWER:
            case (int)Questmg_DataType.QUESTTYPE_HUNT1:
                rewardAmount = 2;
                break;
            case (int)Questmg_DataType.QUESTTYPE_ZONE:
            case (int)Questmg_DataType.QUESTTYPE_STAGE:
                rewardAmount = 10 * (questLv + 1);
                break;
            case (int)Questmg_DataType.QUESTTYPE_DMIND:
                switch (questLv)
                {
                    case 0:
                        rewardAmount = 1000000;
                        break;
                    case 1:
                        rewardAmount = 2000000;
                        break;
                    case 2:
                        rewardAmount = 3000000;
                        break;
                    case 3:
                        rewardAmount = 5000000;
                        break;
                    case 4:
                        rewardAmount = 7000000;
                        break;
                    case 5:
                        rewardAmount = 10000000;
                        break;
                    case 6:
                        rewardAmount = 20000000;
                        break;
                }
                break;
            case (int)Questmg_DataType.QUESTTYPE_HUNT1SYNTH:
            case (int)Questmg_DataType.QUESTTYPE_HUNT1GOLD:
                rewardAmount = 5;
                break;
            case (int)Questmg_DataType.QUESTTYPE_SYNTH:
                switch (questLv)
                {
                    case 0:
                        rewardAmount = 300000000;
                        break;
                    case 1:
                        rewardAmount = 600000000;
                        break;
                    case 2:
                        rewardAmount = 900000000;
                        break;
                }
                break;
        }
        return rewardAmount;
    }

    public static string GetQuestRewardStringByIdx(int questIdx, int questLv)
    {
        string rewardString = string.Empty;
        // The label language follows the device's system language: Thai, Indonesian and
        // Traditional Chinese each have their own table, and every other language falls back to
        // English. Each branch covers the same types and tiers. HUNTGOLD and any combination not
        // listed give an empty string. Some labels end in a newline and some do not, and the
        // caller receives them exactly as written.
        if (Application.systemLanguage == SystemLanguage.Thai)
        {
            // In every language, HUNTRETRIEVE and HUNTFLOOR share one label, and HUNT1SYNTH and
            // HUNT1GOLD share one set of tier labels, so changing one of a pair changes both.
            switch (questIdx)
            {
                case (int)Questmg_DataType.QUESTTYPE_HUNT:
                    rewardString = "การล่าสัตว์\n";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTSOMEPICK:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "อาวุธหลัก\n";
                            break;
                        case 1:
                            rewardString = "อาวุธย่อย\n";
                            break;
                        case 2:
                            rewardString = "เข็มขัด\n";
                            break;
                        case 3:
                            rewardString = "ถุงมือ\n";
                            break;
                        case 4:
                            rewardString = "แหวน\n";
                            break;
                        case 5:
                            rewardString = "จี้\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTSOMERANK:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "ร่วมกัน\n";
                            break;
                        case 1:
                            rewardString = "ผิดปกติ\n";
                            break;
                        case 2:
                            rewardString = "หายาก\n";
                            break;
                        case 3:
                            rewardString = "ปรัมปรา\n";
                            break;
                        case 4:
                            rewardString = "โบราณ\n";
                            break;
                        case 5:
                            rewardString = "สิ่งประดิษฐ์\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTRETRIEVE:
                case (int)Questmg_DataType.QUESTTYPE_HUNTFLOOR:
                    rewardString = "ชั้น\n";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTGOLD:
                    rewardString = string.Empty;
                    break;
                case (int)Questmg_DataType.QUESTTYPE_CLEAR:
                    rewardString = "เขาวงกต";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_ZONE:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "+1";
                            break;
                        case 1:
                            rewardString = "+3";
                            break;
                        case 2:
                            rewardString = "+5";
                            break;
                        case 3:
                            rewardString = "+7";
                            break;
                        case 4:
                            rewardString = "+10";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_STAGE:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "เวที 1";
                            break;
                        case 1:
                            rewardString = "เวที 2";
                            break;
                        case 2:
                            rewardString = "เวที 3";
                            break;
                        case 3:
                            rewardString = "เวที 4";
                            break;
                        case 4:
                            rewardString = "เวที 5";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_DMIND:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "ง่าย";
                            break;
                        case 1:
                            rewardString = "ปกติ";
                            break;
                        case 2:
                            rewardString = "ยาก";
                            break;
                        case 3:
                            rewardString = "เชี่ยวชาญ";
                            break;
                        case 4:
                            rewardString = "มาสเตอร์";
                            break;
                        case 5:
                            rewardString = "ทรมาน";
                            break;
                        case 6:
                            rewardString = "นรก";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_WORLD:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "เร่งทอง";
                            break;
                        case 1:
                            rewardString = "เร่ง XP";
                            break;
                        case 2:
                            rewardString = "Luck Boost";
                            break;
                        case 3:
                            rewardString = "Enemy HP";
                            break;
                        case 4:
                            rewardString = "Artifact";
                            break;
                        case 5:
                            rewardString = "Magic Resist";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_FOLLOWER:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "แคทเกิร์ล";
                            break;
                        case 1:
                            rewardString = "ยอดนักดาบ";
                            break;
                        case 2:
                            rewardString = "นักเวทย์จู่โจม";
                            break;
                        case 3:
                            rewardString = "เคาท์อัลบิโน่";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNT1:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "ขั้น 1";
                            break;
                        case 1:
                            rewardString = "ขั้น 3";
                            break;
                        case 2:
                            rewardString = "ขั้น 5";
                            break;
                        case 3:
                            rewardString = "ขั้น 10";
                            break;
                        case 4:
                            rewardString = "ขั้น 15";
                            break;
                        case 5:
                            rewardString = "ขั้น 20";
                            break;
                        case 6:
                            rewardString = "ขั้น 25";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNT1SYNTH:
                case (int)Questmg_DataType.QUESTTYPE_HUNT1GOLD:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "ไม่ธรรมดา\n";
                            break;
                        case 1:
                            rewardString = "หายาก\n";
                            break;
                        case 2:
                            rewardString = "ตำนาน\n";
                            break;
                        case 3:
                            rewardString = "โบราณ\n";
                            break;
                        case 4:
                            rewardString = "อาร์ติแฟค\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_SYNTH:
                    rewardString = "สังเคราะห์\n";
                    break;
            }
        }
        else if (Application.systemLanguage == SystemLanguage.Indonesian)
        {
            switch (questIdx)
            {
                case (int)Questmg_DataType.QUESTTYPE_HUNT:
                    rewardString = "Berburu\n";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTSOMEPICK:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Senjata utama\n";
                            break;
                        case 1:
                            rewardString = "Sub senjata\n";
                            break;
                        case 2:
                            rewardString = "sabuk\n";
                            break;
                        case 3:
                            rewardString = "sarung tangan\n";
                            break;
                        case 4:
                            rewardString = "cincin\n";
                            break;
                        case 5:
                            rewardString = "liontin\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTSOMERANK:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "umum\n";
                            break;
                        case 1:
                            rewardString = "luar biasa\n";
                            break;
                        case 2:
                            rewardString = "langka\n";
                            break;
                        case 3:
                            rewardString = "legendaris\n";
                            break;
                        case 4:
                            rewardString = "kuno\n";
                            break;
                        case 5:
                            rewardString = "Artefak\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTRETRIEVE:
                case (int)Questmg_DataType.QUESTTYPE_HUNTFLOOR:
                    rewardString = "tingkat\n";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTGOLD:
                    rewardString = string.Empty;
                    break;
                case (int)Questmg_DataType.QUESTTYPE_CLEAR:
                    rewardString = "labirin";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_ZONE:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "+1";
                            break;
                        case 1:
                            rewardString = "+3";
                            break;
                        case 2:
                            rewardString = "+5";
                            break;
                        case 3:
                            rewardString = "+7";
                            break;
                        case 4:
                            rewardString = "+10";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_STAGE:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "tahap 1";
                            break;
                        case 1:
                            rewardString = "tahap 2";
                            break;
                        case 2:
                            rewardString = "tahap 3";
                            break;
                        case 3:
                            rewardString = "tahap 4";
                            break;
                        case 4:
                            rewardString = "tahap 5";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_DMIND:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Mudah";
                            break;
                        case 1:
                            rewardString = "Normal";
                            break;
                        case 2:
                            rewardString = "Sulit";
                            break;
                        case 3:
                            rewardString = "Ekspert";
                            break;
                        case 4:
                            rewardString = "Master";
                            break;
                        case 5:
                            rewardString = "Siksaan";
                            break;
                        case 6:
                            rewardString = "Neraka";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_WORLD:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Boost Emas";
                            break;
                        case 1:
                            rewardString = "XP Boost";
                            break;
                        case 2:
                            rewardString = "Luck Boost";
                            break;
                        case 3:
                            rewardString = "Enemy HP";
                            break;
                        case 4:
                            rewardString = "Artifact";
                            break;
                        case 5:
                            rewardString = "Magic Resist";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_FOLLOWER:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Gadis Kucing";
                            break;
                        case 1:
                            rewardString = "Ahli Pedang";
                            break;
                        case 2:
                            rewardString = "Mage Tempur";
                            break;
                        case 3:
                            rewardString = "Count Albino";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNT1:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Deret 1";
                            break;
                        case 1:
                            rewardString = "Deret 3";
                            break;
                        case 2:
                            rewardString = "Deret 5";
                            break;
                        case 3:
                            rewardString = "Deret 10";
                            break;
                        case 4:
                            rewardString = "Deret 15";
                            break;
                        case 5:
                            rewardString = "Deret 20";
                            break;
                        case 6:
                            rewardString = "Deret 25";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNT1SYNTH:
                case (int)Questmg_DataType.QUESTTYPE_HUNT1GOLD:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Biasa\n";
                            break;
                        case 1:
                            rewardString = "Tidak Biasa\n";
                            break;
                        case 2:
                            rewardString = "Legendaris\n";
                            break;
                        case 3:
                            rewardString = "Kuno\n";
                            break;
                        case 4:
                            rewardString = "Artifak\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_SYNTH:
                    rewardString = "perpaduan\n";
                    break;
            }
        }
        else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
        {
            switch (questIdx)
            {
                case (int)Questmg_DataType.QUESTTYPE_HUNT:
                    rewardString = "狩獵\n";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTSOMEPICK:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "主要武器\n";
                            break;
                        case 1:
                            rewardString = "副武器\n";
                            break;
                        case 2:
                            rewardString = "帶\n";
                            break;
                        case 3:
                            rewardString = "手套\n";
                            break;
                        case 4:
                            rewardString = "環\n";
                            break;
                        case 5:
                            rewardString = "垂飾\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTSOMERANK:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "共同\n";
                            break;
                        case 1:
                            rewardString = "罕見\n";
                            break;
                        case 2:
                            rewardString = "Rare\n";
                            break;
                        case 3:
                            rewardString = "傳奇的\n";
                            break;
                        case 4:
                            rewardString = "古\n";
                            break;
                        case 5:
                            rewardString = "神器\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTRETRIEVE:
                case (int)Questmg_DataType.QUESTTYPE_HUNTFLOOR:
                    rewardString = "LV\n";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTGOLD:
                    rewardString = string.Empty;
                    break;
                case (int)Questmg_DataType.QUESTTYPE_CLEAR:
                    rewardString = "迷宮";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_ZONE:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "+1";
                            break;
                        case 1:
                            rewardString = "+3";
                            break;
                        case 2:
                            rewardString = "+5";
                            break;
                        case 3:
                            rewardString = "+7";
                            break;
                        case 4:
                            rewardString = "+10";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_STAGE:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "階段 1";
                            break;
                        case 1:
                            rewardString = "階段 2";
                            break;
                        case 2:
                            rewardString = "階段 3";
                            break;
                        case 3:
                            rewardString = "階段 4";
                            break;
                        case 4:
                            rewardString = "階段 5";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_DMIND:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "簡單";
                            break;
                        case 1:
                            rewardString = "正常";
                            break;
                        case 2:
                            rewardString = "難";
                            break;
                        case 3:
                            rewardString = "專家";
                            break;
                        case 4:
                            rewardString = "大師";
                            break;
                        case 5:
                            rewardString = "折磨";
                            break;
                        case 6:
                            rewardString = "地獄";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_WORLD:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "黃金提升";
                            break;
                        case 1:
                            rewardString = "經驗值提升";
                            break;
                        case 2:
                            rewardString = "Luck Boost";
                            break;
                        case 3:
                            rewardString = "Enemy HP";
                            break;
                        case 4:
                            rewardString = "Artifact";
                            break;
                        case 5:
                            rewardString = "Magic Resist";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_FOLLOWER:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "貓女";
                            break;
                        case 1:
                            rewardString = "劍士";
                            break;
                        case 2:
                            rewardString = "戰鬥法師";
                            break;
                        case 3:
                            rewardString = "伯爾尼伯爵";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNT1:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "一線 1";
                            break;
                        case 1:
                            rewardString = "一線 3";
                            break;
                        case 2:
                            rewardString = "一線 5";
                            break;
                        case 3:
                            rewardString = "一線 10";
                            break;
                        case 4:
                            rewardString = "一線 15";
                            break;
                        case 5:
                            rewardString = "一線 20";
                            break;
                        case 6:
                            rewardString = "一線 25";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNT1SYNTH:
                case (int)Questmg_DataType.QUESTTYPE_HUNT1GOLD:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "罕見\n";
                            break;
                        case 1:
                            rewardString = "稀有\n";
                            break;
                        case 2:
                            rewardString = "傳奇\n";
                            break;
                        case 3:
                            rewardString = "古老\n";
                            break;
                        case 4:
                            rewardString = "神器\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_SYNTH:
                    rewardString = "合成\n";
                    break;
            }
        }
        else
        {
            switch (questIdx)
            {
                case (int)Questmg_DataType.QUESTTYPE_HUNT:
                    rewardString = "Monsters\n";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTSOMEPICK:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Main Weapon\n";
                            break;
                        case 1:
                            rewardString = "Sub Weapon\n";
                            break;
                        case 2:
                            rewardString = "Belt\n";
                            break;
                        case 3:
                            rewardString = "Gloves\n";
                            break;
                        case 4:
                            rewardString = "Ring\n";
                            break;
                        case 5:
                            rewardString = "Pendant\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTSOMERANK:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Common\n";
                            break;
                        case 1:
                            rewardString = "Uncommon\n";
                            break;
                        case 2:
                            rewardString = "Rare\n";
                            break;
                        case 3:
                            rewardString = "Legendary\n";
                            break;
                        case 4:
                            rewardString = "Ancient\n";
                            break;
                        case 5:
                            rewardString = "Artifact\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTRETRIEVE:
                case (int)Questmg_DataType.QUESTTYPE_HUNTFLOOR:
                    rewardString = "Level\n";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNTGOLD:
                    rewardString = string.Empty;
                    break;
                case (int)Questmg_DataType.QUESTTYPE_CLEAR:
                    rewardString = "Maze";
                    break;
                case (int)Questmg_DataType.QUESTTYPE_ZONE:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "+1";
                            break;
                        case 1:
                            rewardString = "+3";
                            break;
                        case 2:
                            rewardString = "+5";
                            break;
                        case 3:
                            rewardString = "+7";
                            break;
                        case 4:
                            rewardString = "+10";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_STAGE:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Stage 1";
                            break;
                        case 1:
                            rewardString = "Stage 2";
                            break;
                        case 2:
                            rewardString = "Stage 3";
                            break;
                        case 3:
                            rewardString = "Stage 4";
                            break;
                        case 4:
                            rewardString = "Stage 5";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_DMIND:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Easy";
                            break;
                        case 1:
                            rewardString = "Normal";
                            break;
                        case 2:
                            rewardString = "Hard";
                            break;
                        case 3:
                            rewardString = "Expert";
                            break;
                        case 4:
                            rewardString = "Master";
                            break;
                        case 5:
                            rewardString = "Torment";
                            break;
                        case 6:
                            rewardString = "Hell";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_WORLD:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Gold Boost";
                            break;
                        case 1:
                            rewardString = "XP Boost";
                            break;
                        case 2:
                            rewardString = "Luck Boost";
                            break;
                        case 3:
                            rewardString = "Enemy HP";
                            break;
                        case 4:
                            rewardString = "Artifact";
                            break;
                        case 5:
                            rewardString = "Magic Resist";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_FOLLOWER:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Cat Lady";
                            break;
                        case 1:
                            rewardString = "Sword Master";
                            break;
                        case 2:
                            rewardString = "Wizard";
                            break;
                        case 3:
                            rewardString = "King Albino";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNT1:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Tier 1";
                            break;
                        case 1:
                            rewardString = "Tier 3";
                            break;
                        case 2:
                            rewardString = "Tier 5";
                            break;
                        case 3:
                            rewardString = "Tier 10";
                            break;
                        case 4:
                            rewardString = "Tier 15";
                            break;
                        case 5:
                            rewardString = "Tier 20";
                            break;
                        case 6:
                            rewardString = "Tier 25";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_HUNT1SYNTH:
                case (int)Questmg_DataType.QUESTTYPE_HUNT1GOLD:
                    switch (questLv)
                    {
                        case 0:
                            rewardString = "Uncommon\n";
                            break;
                        case 1:
                            rewardString = "Rare\n";
                            break;
                        case 2:
                            rewardString = "Legendary\n";
                            break;
                        case 3:
                            rewardString = "Ancient\n";
                            break;
                        case 4:
                            rewardString = "Artifact\n";
                            break;
                    }
                    break;
                case (int)Questmg_DataType.QUESTTYPE_SYNTH:
                    rewardString = "Synthesis\n";
                    break;
            }
        }

        return rewardString;
    }
}
