/*
 * Builds a stage scene from a stage number: 0 for the town, 9 for the maze, any other number for a
 * fighting stage. Create lays out the HUD, the toast, the shadow and the 42 hidden panels of the
 * Panels table, recording each one in a name-to-object map. Build.Fill then gives each empty UI
 * field of ScenePlayUI and ScenePlayLang a blank object, placed by that map. AHL gets its pop-up
 * templates, and Map adds the character, pet, camera, coin shower and stage objects spaced along
 * x. Fields set by hand must be set before each Fill, which leaves set fields alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CreativeSpore;
using CreativeSpore.RpgMapEditor;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// "Scene Stage Town" and the stage scenes: the HUD and every panel with the buttons that
    /// ScenePlayButtons names, ScenePlayUI and its helpers with their Inspector values, the character
    /// and camera, and the map objects that PlayerController names, each where the stage has it.
    /// </summary>
    internal static class PlayScene
    {
        /// <summary>
        /// Numbering starts at 1: Numbered("Sprite Reward", 16) gives "Sprite Reward 1" to "Sprite
        /// Reward 16", and a count of 0 gives an empty array.
        /// </summary>
        private static string[] Numbered(string name, int count)
        {
            return Enumerable.Range(1, count).Select(i => name + " " + i).ToArray();
        }

        // Each panel: its ScenePlayUI field, its slide script, and its buttons.
        private static readonly (string field, Type slide, string[] buttons)[] Panels =
        {
            ("panelBack", null, new[] { "Sprite BackOK", "Sprite BackCancel", "Sprite BackToTown", "Sprite CloudSave", "Sprite CloudRestore" }),
            ("panelRecovery", null, new[] { "Sprite RecoveryConfirm", "Sprite RecoveryCancel" }),
            ("panelAskReview", null, new[] { "Sprite AskReview Later", "Sprite AskReview Now" }),
            ("panelCover", null, new string[0]),
            ("panelLoading", null, new string[0]),
            ("panelGuide", typeof(DtMove_Bottom_Tutorial), new[] { "Sprite Guide Close" }),
            ("panelQuest", typeof(DtMove_Bottom_Quest), Numbered("Sprite Reward", 16).Append("Sprite Quest Close").ToArray()),
            ("panelShop", typeof(DtMove_Bottom_Shop), new[] { "Sprite Shop Close", "Sprite Tab Limited Frame", "Sprite Tab Buff Frame", "Sprite Restore" }
                .Concat(Numbered("Sprite IAP Limited", 4)).Concat(Numbered("Sprite IAP Buff", 7)).Concat(Numbered("Sprite IAP Ruby", 5))
                .Concat(Numbered("Sprite Item Buy", 4)).ToArray()),
            ("panelSkills", typeof(DtMove_Bottom_Skills), new[] { "Passive", "Blue", "Green", "Purple", "Red" }
                .SelectMany(c => Numbered("Sprite Skill " + c, 4)).Append("Sprite Skills Close").ToArray()),
            ("panelSpecialMask", typeof(DtMove_Bottom_SpecialMask), new[] { "Sprite SpecialMask OK" }),
            ("panelResearch", typeof(DtMove_Bottom_Research), new[] { "Sprite Research Close", "Sprite Tab Gold Frame", "Sprite Tab Ruby Frame" }
                .Concat(Numbered("Sprite Gold Research", 6)).Concat(Numbered("Sprite Ruby Research", 6)).ToArray()),
            ("panelNPCHunter", typeof(DtMove_Bottom_NPCHunter), new[] { "Sprite NPC Hunter OK", "Sprite NPC Hunter Town", "Sprite NPC Hunter Reward" }),
            ("panelNPCSynthesis", typeof(DtMove_Bottom_NPCSynthesis), Numbered("Sprite Change", 5).Concat(Numbered("Sprite Reverse", 5))
                .Append("Sprite NPC Synthesis MatBuy").Append("Sprite NPC Synthesis Cancel").ToArray()),
            ("panelNPCExchange", typeof(DtMove_Bottom_NPCExchange), new[] { "Sprite NPC Exchange OK", "Sprite NPC Exchange Cancel" }),
            ("panelNPCArtisan", typeof(DtMove_Bottom_NPCArtisan), new[] { "Sprite NPC Artisan Upgrade", "Sprite NPC Artisan Cancel" }),
            ("panelNPCAssassin", typeof(DtMove_Bottom_NPCAssassin), new[] { "Sprite NPC Assassin Enter Gold", "Sprite NPC Assassin Close" }),
            ("panelNPCPotion", typeof(DtMove_Bottom_NPCPotion), new[] { "Sprite NPC Potion Purchase", "Sprite NPC Potion Max", "Sprite NPC Potion Cancel" }),
            ("panelNPCTheDark", typeof(DtMove_Bottom_NPCTheDark), Numbered("Sprite TheDark Frame", 30)
                .Concat(new[] { "Sprite NPC TheDark OK", "Sprite NPC TheDark OK Ruby", "Sprite NPC TheDark Cancel" }).ToArray()),
            ("panelNPCTutorial", typeof(DtMove_Bottom_NPCTutorial), new[] { "Sprite NPC Tutorial OK" }),
            ("panelNPCWeapon", typeof(DtMove_Bottom_NPCWeapon), new[] { "Sprite NPC Weapon OK" }),
            ("panelNPCWheel", typeof(DtMove_Bottom_NPCWheel), Numbered("Sprite Ticket Use", 6)
                .Concat(new[] { "Sprite NPC Wheel Ruby Pick 1", "Sprite NPC Wheel Ruby Pick 2", "Sprite NPC Wheel Cancel" }).ToArray()),
            ("panelWorldMap", typeof(DtMove_Bottom_WorldMap), Numbered("Sprite Stage Prog", 5).Concat(Numbered("Sprite Diff", 7))
                .Append("Sprite Next Phase").Append("Sprite WorldMap Close").ToArray()),
            ("panelWorldMapConfirm", null, new[] { "Sprite Difficulty Yes", "Sprite Difficulty No" }),
            ("panelAct2Diff", typeof(DtMove_Bottom_Act2Diff), Numbered("Sprite Act2 Diff", 3).Append("Sprite Act2 Diff Close").ToArray()),
            ("panelWorldBoss", typeof(DtMove_Bottom_WorldBoss), new[] { "Sprite WorldBoss Try Gold", "Sprite WorldBoss Try Ruby", "Sprite WorldBoss Refresh", "Sprite Rank Close" }),
            ("panelInvenL", typeof(DtMove_Left_InvenL), Numbered("Sprite InvenL", 12)
                .Concat(new[] { "Sprite Set FX 2", "Sprite Set FX 3", "Sprite Set FX 4", "Sprite Charm Frame 1", "Sprite Charm Frame 2" }).ToArray()),
            ("panelInvenR", typeof(DtMove_Right_InvenR), new[] { "Sprite SellAll", "Sprite SalvageAll", "Sprite Inventory Close" }),
            ("panelInvenCommon", typeof(DtMove_Left_InvenCommon), new string[0]),
            ("panelInvenLGear", typeof(DtMove_Bottom_InvenL_Gear), new[] { "Sprite EQUpgrade", "Sprite EQLevelUp", "Sprite EQHellUp", "Sprite EQChange",
                "Sprite EQTakeOff", "Sprite Inventory InvenL Gear Info Close" }),
            ("panelInvenRGear", typeof(DtMove_Bottom_InvenR_Gear), new[] { "Sprite Equip", "Sprite Sell", "Sprite Salvage", "Sprite Inventory InvenR Gear Info Close" }),
            ("panelSellAll", null, new[] { "Common", "Uncommon", "Rare", "Legendary", "Ancient" }.Select(c => "Sprite SellAllClass" + c).Append("Sprite SellAll Close").ToArray()),
            ("panelSalvageAll", null, new[] { "Common", "Uncommon", "Rare", "Legendary", "Ancient" }.Select(c => "Sprite SalvageAllClass" + c).Append("Sprite SalvageAll Close").ToArray()),
            ("panelSellSalvageWarning", null, new[] { "Sprite SellSalvage Warning OK", "Sprite SellSalvage Warning Cancel" }),
            ("panelEquipUpgrade", null, new[] { "Sprite Upgrade Gear Confirm", "Sprite Upgrade Gear Close", "Sprite EquipUpgOK", "Sprite EquipUpgCancel" }),
            ("panelEquipLevelUp", null, new[] { "Sprite LevelUp Gear Confirm", "Sprite LevelUp Gear Close" }),
            ("panelEquipHellUp", null, new[] { "Sprite HellUp1 Confirm", "Sprite HellUp2 Confirm", "Sprite Upgrade Gear Hell Close" }),
            ("panelEquipChange", null, new[] { "Sprite Change Gear Confirm", "Sprite Change Gear Close" }),
            ("panelSetFX", null, new[] { "Sprite Set FX Close" }),
            ("panelBattle", null, new[] { "Sprite Battle Potion", "Sprite Battle Skill A", "Sprite Battle Skill B", "Sprite Battle Skill C", "Sprite Battle Skill D", "Sprite Battle Giveup" }),
            ("panelBattleQuit", null, new[] { "Sprite BattleQuitOK", "Sprite BattleQuitCancel" }),
            ("panelBattleResult", typeof(DtMove_Top_BattleResult), new[] { "Sprite BattleResult OK" }),
            ("panelGameOver", typeof(DtMove_Top_GameOver), new[] { "Sprite GameOver Confirm" }),
        };

        // Where the labels and marks of ScenePlayUI and ScenePlayLang sit: by exact name first,
        // then by the longest prefix; the rest sit in no shown place.
        private static readonly string[] HudNames =
        {
            "lblGold", "lblRuby", "lblMask", "lblKey", "lblBone", "lblCharLV", "lblCharHP", "lblCharMP", "sprCharXP", "sprCharHP", "sprCharMP",
            "lblMonsterGauge", "lblSkill", "lblItem", "lblInventory", "lblResearch", "lblQuest", "lblGuide", "lblRankings"
        };

        /// <summary>
        /// Each prefix points to a key of Create's map. The key is a panel's field name, or one of
        /// the extra keys "warning" and "bossName". Every key named here must be in the map before
        /// place runs, or the lookup throws.
        /// </summary>
        private static readonly (string prefix, string panel)[] Places =
        {
            ("lblNPCHunter", "panelNPCHunter"), ("lblNPCSynthesis", "panelNPCSynthesis"), ("lblNPCChangeMaterial", "panelNPCSynthesis"),
            ("lblNPCExchange", "panelNPCExchange"), ("lblNPCTheDark", "panelNPCTheDark"), ("goNPCTheDark", "panelNPCTheDark"), ("lblNPCPotion", "panelNPCPotion"),
            ("lblNPCArtisan", "panelNPCArtisan"), ("lblNPCTutorial", "panelNPCTutorial"), ("lblNPCWeapon", "panelNPCWeapon"),
            ("lblNPCAssassin", "panelNPCAssassin"), ("lblNPCWheel", "panelNPCWheel"), ("lblQuest", "panelQuest"),
            ("lblShop", "panelShop"), ("lblWatchAd", "panelShop"), ("lblRestore", "panelShop"), ("lblEventMat", "panelShop"),
            ("sprShop", "panelShop"), ("goEventMat", "panelShop"), ("goOnePlusOne", "panelShop"),
            ("lblResearch", "panelResearch"), ("lblGoldResearch", "panelResearch"), ("lblRubyResearch", "panelResearch"),
            ("lblWorldMap", "panelWorldMap"), ("lblSelected", "panelWorldMap"), ("sprSelected", "panelWorldMap"), ("goWorldMap", "panelWorldMap"),
            ("lblDifficulty", "panelWorldMapConfirm"), ("lblSelectedDifficultyInPopup", "panelWorldMapConfirm"),
            ("lblWorldBoss", "panelWorldBoss"), ("lblSkill", "panelSkills"), ("lblSpecialMask", "panelSpecialMask"),
            ("lblInvenL", "panelInvenL"), ("lblInvenLGear", "panelInvenLGear"), ("lblInvenRGear", "panelInvenRGear"), ("sprInvenLGearSetFX", "panelInvenL"), ("lblInvenR", "panelInvenR"), ("lblInvenMaterial", "panelInvenR"),
            ("lblInvenCommon", "panelInvenCommon"), ("lblGearUpgrade", "panelEquipUpgrade"), ("lblGearLevelUp", "panelEquipLevelUp"),
            ("lblGearChange", "panelEquipChange"), ("lblHellUp", "panelEquipHellUp"), ("lblSetFX", "panelSetFX"), ("lblSetName", "panelSetFX"),
            ("lblSalvage", "panelSalvageAll"), ("lblSell", "panelSellAll"), ("lblSellWarning", "panelSellSalvageWarning"),
            ("lblBattle", "panelBattle"), ("lblCharacter", "panelBattle"), ("sprCharacter", "panelBattle"), ("lblBossName", "bossName"), ("lblBattleClass", "bossName"), ("lblBattleBossMonster", "bossName"),
            ("sprSkillCoverInBattle", "panelBattle"), ("ui2dMonster", "panelBattle"), ("lblMonsterHP", "panelBattle"), ("sprMonsterHP", "panelBattle"), ("lblBattleResult", "panelBattleResult"),
            ("lblGiveUp", "panelBattleQuit"), ("lblGameOver", "panelGameOver"), ("lblAskReview", "panelAskReview"),
            ("lblData", "panelBack"), ("lblGuide", "panelGuide"), ("lblTab", "panelGuide"), ("lblAct2", "panelAct2Diff"), ("lblEquipUpg", "panelEquipUpgrade"), ("lblEquipLevelUp", "panelEquipLevelUp"),
            ("lblEquipHellUp", "panelEquipHellUp"), ("lblEquipChange", "panelEquipChange"), ("lblLoading", "panelLoading"), ("lblWarning", "warning")
        };

        // Array sizes, as the code that reads each array needs them.
        private static readonly Dictionary<string, int> Sizes = new Dictionary<string, int>
        {
            ["lblNPCChangeMaterial"] = 7, ["lblQuestProg"] = 16,
            ["lblQuestRewardAmount"] = 16, ["lblGoldResearchLv"] = 6, ["lblGoldResearchCurrent"] = 6, ["lblGoldResearchNext"] = 6,
            ["lblGoldResearchPrice"] = 6, ["lblRubyResearchLv"] = 6, ["lblRubyResearchCurrent"] = 6, ["lblRubyResearchNext"] = 6,
            ["lblRubyResearchPrice"] = 6, ["goWorldMapLock"] = 5, ["goWorldMapCheck"] = 5,
            ["lblInvenMaterial"] = 7, ["sprInvenLGearSetFX"] = 3,
            ["sprSkillCoverInBattle"] = 5, ["lblInvenLAttr"] = 17, ["lblNPCWeaponType"] = 16, ["lblQuestTitle"] = 16,
            ["lblQuestContent"] = 16, ["lblGuideGearClass"] = 8, ["lblGuideStageName"] = 7, ["lblGuideStageFeature"] = 7,
            ["lblGuideStageLimit"] = 7, ["lblGuideNPCName"] = 12, ["lblGuideNPCLocation"] = 12, ["lblGuideNPCFeature"] = 12,
            ["lblAct2Diff"] = 3, ["lblAct2DiffDetail"] = 3, ["goEventLetter"] = 7, ["lblInvenLStatValue"] = 17, ["lblNPCWheelTicketCount"] = 6, ["goNPCTheDarkLock"] = 30, ["lblSpecialMaskCount"] = 10, ["lblSkillSelected"] = 5, ["goFX"] = Enum.GetValues<RzConst.SKILL_CODE>().Length,
        };

        // The NPCs of the town.
        private static readonly string[] TownNPCs =
        {
            "NPC Hunter", "NPC Synthesis", "NPC Exchange", "NPC The Dark", "NPC Tutorial", "NPC Noble", "NPC Wheel", "NPC Potion",
            "NPC Skill", "NPC Artisan", "NPC Assassin", "NPC Weapon", "NPC WorldMap", "NPC Storage", "NPC Maze", "AREA 5", "GATE TEMP"
        };

        // A sliding panel waits off the screen on the side its script slides it in from.
        private static Vector3 Parked(Type slide)
        {
            // The side is the second underscore-separated part of the type name:
            // DtMove_Left_InvenL gives Left and a spot 1400 to the left. A panel with no slide
            // script stays at the centre. Every slide type passed needs an underscore, or the
            // index throws.
            string side = slide == null ? "" : slide.Name.Split('_')[1];
            return side == "Left" ? new Vector3(-1400, 0, 0) : side == "Right" ? new Vector3(1400, 0, 0)
                : side == "Top" ? new Vector3(0, 1400, 0) : side == "Bottom" ? new Vector3(0, -1400, 0) : Vector3.zero;
        }

        /// <summary>
        /// Only Map reads stage; the UI built before it is the same for every stage.
        /// </summary>
        public static void Create(int stage)
        {
            Build.Sound();
            SceneStage1BGM bgm = Build.Add<SceneStage1BGM>("BGM");
            bgm.audioSrcDefault = bgm.gameObject.AddComponent<AudioSource>();
            bgm.lstBGM = Build.Clips<RzConst.BGM_TAG>();

            // Made bare here and given its components in Map; the host's walk command finds it by
            // the name Character.
            GameObject character = Build.Obj("Character");
            GameObject root = Build.Add<UIRoot>("2.UI Root").gameObject;
            // Fields that match no place go under this inactive holder. They exist for the scripts
            // but never reach the text screen, which lists only objects active in the hierarchy.
            GameObject unplaced = Build.Obj("Unplaced", root, false);
            ScenePlayUI ui = Build.Add<ScenePlayUI>("ScenePlayUI");
            ui.gameObject.AddComponent<CSVLoader>();
            ui.gameObject.AddComponent<MobLoader>();

            // Keys are the names place looks up: "hud", "warning", "bossName" and each panel's
            // ScenePlayUI field name.
            Dictionary<string, GameObject> at = new Dictionary<string, GameObject>();
            GameObject hud = at["hud"] = Build.Panel("Panel HUD", root);
            ui.goHUDButtons = Build.Obj("HUD Buttons", hud);
            // The HUD buttons sit under a plain holder, not a panel, so the host's screen lists
            // them on the HUD panel's line. The three New marks below start inactive and carry no
            // script, so they never join that button list.
            foreach (string name in new[] { "Sprite Skill Frame", "Sprite Shop Frame", "Sprite Mission Frame", "Sprite Inventory Frame",
                "Sprite Research Frame", "Sprite SpecialMask", "Sprite Guide", "Sprite Rankings", "Sprite Quit", "Sprite Hide" })
                Build.Add<ScenePlayButtons>(name, ui.goHUDButtons);
            ui.goQuestN = Build.Obj("Mark Quest New", ui.goHUDButtons, false);
            ui.goSkillN = Build.Obj("Mark Skill New", ui.goHUDButtons, false);
            ui.goInventoryRN = Build.Obj("Mark Inventory New", ui.goHUDButtons, false);
            ui.goHUDShowButton = Build.Add<ScenePlayButtons>("Sprite Show", hud).gameObject;
            ui.goJoystick = Build.Obj("Joystick", hud, false);
            // Stored under "warning", so lblWarning fields are placed inside this hidden sprite
            // and show only while it is active.
            ui.goWarning = at["warning"] = Build.Add<UISprite>("Sprite Warning", hud, false).gameObject;
            ui.goBloodSplatter = Build.Add<UISprite>("Sprite Blood Splatter", hud, false).gameObject;

            ui.goShadow = Build.Panel("Panel Shadow", root, false);
            ui.goShadow.AddComponent<UISprite>();
            ui.goShadow.AddComponent<Tw_Alpha>();
            ui.goToast = Build.Panel("Panel Toast", root, false);
            ui.lblToast = Build.Label("Label Toast", ui.goToast);

            // Depth rises by 2 before each assignment, so the first panel gets 12 and the 42nd,
            // panelGameOver, gets 94. Later rows draw over earlier ones, and all stay below the
            // top-most panel's 100.
            int depth = 10;
            foreach ((string field, Type slide, string[] buttons) in Panels)
            {
                // Each panel is named after its field, so the host's screen shows it as
                // "[panelShop] ..." and taps go by the button names of its row.
                GameObject panel = Build.Panel(field, root, false);
                panel.transform.localPosition = Parked(slide);
                panel.GetComponent<UIPanel>().depth = depth += 2;
                if (slide != null)
                    panel.AddComponent(slide);
                foreach (string name in buttons)
                    Build.Add<ScenePlayButtons>(name, panel);
                // The row's field must be a public field of ScenePlayUI; otherwise GetField
                // returns null and this line throws.
                typeof(ScenePlayUI).GetField(field).SetValue(ui, panel);
                at[field] = panel;
            }
            // Find looks only at direct children, which is where the loop above put each button. A
            // name missing from that panel's row in Panels makes this throw.
            ui.goNPCHunterButton = new[] { "Sprite NPC Hunter OK", "Sprite NPC Hunter Town", "Sprite NPC Hunter Reward" }
                .Select(n => at["panelNPCHunter"].transform.Find(n).gameObject).ToArray();
            // Adding UIButton to these existing button objects brings them under the host's
            // disabled check.
            ui.btnQuestReward = Numbered("Sprite Reward", 16).Select(n => at["panelQuest"].transform.Find(n).gameObject.AddComponent<UIButton>()).ToArray();
            ui.btnShopLimited = Numbered("Sprite IAP Limited", 4).Select(n => at["panelShop"].transform.Find(n).gameObject.AddComponent<UIButton>()).ToArray();
            ui.btnShopBuff = Numbered("Sprite IAP Buff", 7).Select(n => at["panelShop"].transform.Find(n).gameObject.AddComponent<UIButton>()).ToArray();
            ui.btnBattleSkill = new[] { "A", "B", "C", "D" }.Select(n => at["panelBattle"].transform.Find("Sprite Battle Skill " + n).gameObject.AddComponent<UIButton>()).ToArray();
            // The seven difficulty toggles share group 1, so only one can be on.
            ui.togDifficulty = Numbered("Sprite Diff", 7).Select(n => at["panelWorldMap"].transform.Find(n).gameObject.AddComponent<UIToggle>()).ToArray();
            foreach (UIToggle toggle in ui.togDifficulty)
                toggle.group = 1;
            // These sprites share the InvenL button objects, so each slot is both tappable and
            // drawable.
            ui.sprInvenL = Numbered("Sprite InvenL", 12).Select(n => at["panelInvenL"].transform.Find(n).gameObject.AddComponent<UISprite>()).ToArray();
            ui.dtEquipUpgFX = Build.Add<Dt_Popup_Punch_EquipUpg>("Equip Upgrade FX", at["panelEquipUpgrade"]);
            ui.uiGridInvenR = Build.Add<UIGrid>("Grid InvenR", at["panelInvenR"]);
            ui.uiGridInvenCommon = Build.Add<UIGrid>("Grid InvenCommon", at["panelInvenCommon"]);
            ui.goEquipIcon = Icon<EQItem>("EQItem");
            ui.goEquipIconCommon = Icon<EQItemCommon>("EQItemCommon");
            ui.shake = at["panelBattle"].AddComponent<Shake>();
            // The character and monster animators also serve AHL below.
            ui.CharacterAnim = Build.Add<Animator>("Character Anim", at["panelBattle"]).gameObject;
            ui.MonsterAnim = Build.Add<Animator>("Monster Anim", at["panelBattle"]).gameObject;
            ui.currentGOBoss = Build.Add<Animator>("Boss Anim", at["panelBattle"]).gameObject;
            // Stored under "bossName", so lblBossName, lblBattleClass and lblBattleBossMonster are
            // placed inside this inactive holder.
            ui.goBossName = at["bossName"] = Build.Obj("Boss Name", at["panelBattle"], false);
            ui.goBossBalloon = Build.Obj("Boss Balloon", at["panelBattle"], false);

            // An exact HUD name wins first, then the longest matching prefix. lblSkill goes to the
            // HUD, but lblSkillSelected matches the prefix lblSkill and goes to panelSkills.
            // lblSelectedDifficultyInPopup matches both lblSelected and itself, and the longer
            // prefix sends it to panelWorldMapConfirm. No match goes under unplaced.
            Func<string, GameObject> place = name => HudNames.Contains(name) ? hud
                : Places.Where(p => name.StartsWith(p.prefix)).OrderByDescending(p => p.prefix.Length)
                    .Select(p => at[p.panel]).FirstOrDefault() ?? unplaced;
            // One shared table, so a field name found in both ScenePlayUI and ScenePlayLang gets a
            // single object. Every empty array field needs an entry in Sizes, or its lookup
            // throws.
            Dictionary<string, object> made = new Dictionary<string, object>();
            // This runs after every field set by hand above, since Fill keeps any field that
            // already holds an object or an array.
            Build.Fill(ui, place, Sizes, made);
            Build.Fill(Build.Add<ScenePlayLang>("ScenePlayLang"), place, Sizes, made);

            AHL ahl = Build.Add<AHL>("AHL");
            // Depth 100 puts this panel above the highest stage panel, which is at 94.
            ahl.panelTopMost = Build.Panel("Panel TopMost", root);
            ahl.panelTopMost.GetComponent<UIPanel>().depth = 100;
            ahl.goCharacter = ui.CharacterAnim;
            ahl.goMonster = ui.MonsterAnim;
            // Each GameObject field of AHL still empty after the two assignments above becomes a
            // pop-up template named after its field.
            foreach (FieldInfo f in typeof(AHL).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(ahl) == null))
                f.SetValue(ahl, Popup(f.Name));
            // Entry i holds the effect for skill code value i, one per SKILL_CODE value as Sizes
            // counts, named "FX " and the code's name.
            ahl.goFX = Enumerable.Range(0, Sizes["goFX"]).Select(i => Popup("FX " + (RzConst.SKILL_CODE)i)).ToArray();
            // The skills' effects fly off as projectiles, each colour its own way.
            for (int i = 0; i < 16; i++)
            {
                // The 16 codes from BLUE1 onward get tags in fours by i / 4: entries 0 to 3 get
                // SkillA, and i = 13 gives index 3 and SkillD. BLUE1 plus 15 must stay inside
                // goFX. Zero gravity keeps them flying level.
                GameObject fx = ahl.goFX[(int)RzConst.SKILL_CODE.BLUE1 + i];
                fx.tag = "Skill" + "ABCD"[i / 4];
                fx.AddComponent<Rigidbody2D>().gravityScale = 0f;
                fx.AddComponent<Skill>();
            }
            // No sizes are given here, so every empty array field of AHL that Fill would fill must
            // already be set; goFX is.
            Build.Fill(ahl, name => unplaced);

            Map(stage, ui, character);
            Build.Add<FPSDisplay>("FPS");
        }

        /// <summary>An inventory icon, as the grids add it.</summary>
        private static GameObject Icon<T>(string name) where T : Component
        {
            GameObject icon = Build.Obj(name);
            // The blanks for the script's fields are made as children of the icon itself, and the
            // finished icon goes through Engine.Prefab, whose result the UI keeps.
            Build.Fill(icon.AddComponent<T>(), n => icon);
            return Engine.Prefab(icon);
        }

        // How each pop-up of AHL moves: damage numbers shake and rise, "+N" drifts up, the skill
        // unlock shakes and sinks, the notices punch; the rest play their animation.
        private static readonly Dictionary<string, Type[]> PopupMoves = new Dictionary<string, Type[]>
        {
            ["goAttackDMG"] = new[] { typeof(Dt_AHL_Text), typeof(EffectAutoHide) },
            ["goCritical"] = new[] { typeof(TweenPos), typeof(Dt_AHL_Text), typeof(EffectAutoHide) },
            ["goGoldPlus"] = new[] { typeof(Plus1AutoHide) },
            ["goGemPlus"] = new[] { typeof(Plus1AutoHide) },
            ["goSkillUnlock"] = new[] { typeof(Dt_AHL_Text_SkillUnlock), typeof(EffectAutoHide) },
            ["goMaterial"] = new[] { typeof(Dt_Popup_Punch), typeof(EffectAutoHide) },
            ["goTotem"] = new[] { typeof(Dt_Popup_Punch), typeof(EffectAutoHide) },
            ["goMask"] = new[] { typeof(Dt_Popup_Punch), typeof(EffectAutoHide) },
            ["goEventLetter"] = new[] { typeof(Dt_Popup_Punch), typeof(EffectAutoHide) },
            ["goLevelUpLabel"] = new[] { typeof(Dt_Popup_Punch_Long), typeof(EffectAutoHide) },
            ["goGearLevelUp"] = new[] { typeof(Dt_Popup_Punch_Long), typeof(EffectAutoHide) },
            ["goQuestReward"] = new[] { typeof(Dt_Popup_Punch_Long), typeof(EffectAutoHide) },
            ["goWorldBossClassUp"] = new[] { typeof(Dt_Popup_Punch_Long), typeof(EffectAutoHide) },
            ["goExplosion"] = new[] { typeof(Dt_Scale_Horizontal), typeof(EffectAutoHide) },
            ["goMonsterDied"] = new[] { typeof(Dt_Scale_Vertical), typeof(EffectAutoHide) },
        };

        /// <summary>A pop-up of AHL: a label, a sprite and an animator, and how it moves and goes.</summary>
        private static GameObject Popup(string name)
        {
            GameObject popup = Build.Obj(name);
            popup.AddComponent<UILabel>();
            popup.AddComponent<UISprite>();
            popup.AddComponent<Animator>();
            // The scripts come from PopupMoves in their listed order. A name not in it gets
            // EffectAutoHide alone, while goGoldPlus and goGemPlus get only Plus1AutoHide.
            foreach (Type move in PopupMoves.TryGetValue(name, out Type[] moves) ? moves : new[] { typeof(EffectAutoHide) })
                popup.AddComponent(move);
            return Engine.Prefab(popup);
        }

        /// <summary>
        /// The character with its skin, its pet and its camera on the tile map, the gold shower, and
        /// the stage's map objects, each a trigger of its own place.
        /// </summary>
        private static void Map(int stage, ScenePlayUI ui, GameObject character)
        {
            Build.Add<AutoTileMap>("Map");
            // The Player tag, a 0.14 circle collider and a zero-gravity Rigidbody2D give the
            // character its physics body on the flat map.
            character.tag = "Player";
            character.AddComponent<CharAnimationController>();
            character.AddComponent<PhysicCharBehaviour>();
            character.AddComponent<PlayerController>();
            character.AddComponent<CircleCollider2D>().radius = 0.14f;
            character.AddComponent<Rigidbody2D>().gravityScale = 0f;
            ui.skinLoader = character.AddComponent<CharacterSkinLoader>();
            // Sizes: eight arrays, sprChamp1 to sprChamp8, of 10 each, plus listWeapons of 1,
            // which makes nine entries. Every blank goes under the character.
            Build.Fill(ui.skinLoader, n => character, Enumerable.Range(1, 8).ToDictionary(i => "sprChamp" + i, i => 10)
                .Append(new KeyValuePair<string, int>("listWeapons", 1)).ToDictionary(p => p.Key, p => p.Value));
            ui.goCharacter = character;
            GameObject pet = Build.Obj("Pet");
            pet.AddComponent<CharAnimationController>();
            // The pet follows the character; the camera, pulled back to z -10, gets a follower
            // with no target set here.
            pet.AddComponent<FollowObjectBehaviour>().Target = character.transform;
            pet.AddComponent<PhysicPetBehaviour>();
            GameObject camera = Build.Obj("Main Camera");
            camera.transform.localPosition = new Vector3(0, 0, -10);
            camera.AddComponent<Camera2DController>();
            camera.AddComponent<FollowObjectBehaviour>();

            // Coins fall from the shower spot onto the ground, then fly to the gold counter.
            ui.goCoolFXGold = Build.Obj("Cool FX Gold", null, false);
            // Coins start at y 0.5 from the inactive shower spot and fall under a 0.1 gravity
            // scale. They land on the ground box at y -0.5, which is 20 wide, from x -10 to 10,
            // and 0.2 tall. The money collector's 0.3 box waits at (-1.6, 0.98).
            ui.goCoolFXGold.transform.localPosition = new Vector3(0, 0.5f, 0);
            GameObject coin = Build.Obj("Coin");
            coin.tag = "Coin";
            coin.AddComponent<Rigidbody2D>().gravityScale = 0.1f;
            coin.AddComponent<CircleCollider2D>().radius = 0.05f;
            coin.AddComponent<Coin>();
            ui.goCoin = Engine.Prefab(coin);
            GameObject ground = Build.Obj("Ground Boundary");
            ground.transform.localPosition = new Vector3(0, -0.5f, 0);
            ground.AddComponent<BoxCollider2D>().size = new Vector2(20f, 0.2f);
            GameObject money = Build.Add<MoneyCollector>("Money Collector").gameObject;
            money.transform.localPosition = new Vector3(-1.6f, 0.98f, 0);
            money.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
            Build.Add<GemCollector>("Gem Collector").gameObject.AddComponent<BoxCollider2D>();

            List<string> names = new List<string>();
            // The town gets its NPCs and the first-event object, made now so the placing loop
            // below finds it by name. The maze gets exits and rewards. Every other stage gets five
            // zones and bosses: stage 8 gets Boss 8 to 10, stage 10 none, and stages above 10 get
            // Boss 11 below 60 and Boss 12 from 60.
            if (stage == 0)
            {
                names.AddRange(TownNPCs);
                Build.Add<MapColliders>("FirstEvent");
                names.Add("FirstEvent");
            }
            else if (stage == 9)
                names.AddRange(new[] { "Maze Exit", "Maze Exit Fake", "Maze Reward", "Maze Reward Fake" });
            else
            {
                names.AddRange(Numbered("ZONE", 5));
                // The stage bosses, the assassin's three devils in stage 8, the ghosts of Act 2.
                if (stage <= 7)
                    names.Add("Boss " + stage);
                else if (stage == 8)
                    names.AddRange(new[] { "Boss 8", "Boss 9", "Boss 10" });
                else if (stage > 10)
                    names.Add(stage < 60 ? "Boss 11" : "Boss 12");
                // Stage 10 gets one gate for each registered stage above 10, and each of those
                // stages gets a gate back to 10.
                if (stage == 10)
                    names.AddRange(Scenes.Stages.Where(s => s > 10).Select(s => "GATE " + s));
                else if (stage > 10)
                    names.Add("GATE 10");
            }
            // Land items and spawners belong only to fighting stages, not to the town or the maze.
            if (stage != 0 && stage != 9)
            {
                // Rubies and coins lie about; half of them are gone each time.
                foreach (string item in new[] { "Land Ruby 1", "Land Ruby 2", "Land Coin 1", "Land Coin 2" })
                {
                    GameObject land = Build.Obj(item);
                    land.tag = "LandItem";
                    if (item.StartsWith("Land Ruby"))
                        land.AddComponent<LandRuby>();
                    else
                        land.AddComponent<LandCoin>();
                    names.Add(item);
                }
                Build.Add<LandItemManager>("Land Items");
                // A chest of the stage's class now and then; in Act 1 the crystal to the hidden
                // stage, in stage 6 the red chest.
                Spawner("Chest Spawner", "Box" + Math.Min(stage, 6));
                // Math.Min caps the chest template at Box6. Stage 3 gets Box3 and a Crystal
                // Spawner, stage 6 gets Box6 and a Red Chest Spawner, and stage 8 and later get
                // Box6 alone.
                if (stage <= 5)
                    Spawner("Crystal Spawner", "Crystal");
                else if (stage == 6)
                    Spawner("Red Chest Spawner", "BoxRed");
            }

            void Spawner(string name, string prefab)
            {
                // The template is named after the prefab and has a trigger box; Engine.Prefab's
                // result becomes the spawner's goChest. The spawner's name joins the list so the
                // loop below places it.
                GameObject box = Build.Obj(prefab);
                box.AddComponent<BoxCollider2D>().isTrigger = true;
                Build.Add<ChestSpawner>(name).goChest = Engine.Prefab(box);
                names.Add(name);
            }
            // Zones lie along the road (y 0) with a gap between them, after what stands beside it.
            names = names.OrderBy(n => n.StartsWith("ZONE")).ToList();
            // OrderBy on a bool is stable, so the other objects keep their order ahead of the
            // zones. In stage 3, Boss 3, the four land items and the two spawners land at x 3 to
            // 21, and ZONE 1 to ZONE 5 at x 24 to 36.
            for (int i = 0; i < names.Count; i++)
            {
                // Objects made above are found by name; any other name becomes a new blank.
                GameObject spot = GameObject.Find(names[i]) ?? Build.Obj(names[i]);
                bool zone = names[i].StartsWith("ZONE");
                // Spots sit 3 apart: zones on the road at y 0, everything else at y 3.
                spot.transform.localPosition = new Vector3(3f * (i + 1), zone ? 0f : 3f, 0);
                // Spawners get no collider here, so the host's walk command cannot pick one as a
                // target.
                if (spot.GetComponent<ChestSpawner>() != null)
                    continue;
                // A zone's 2.5 square spans y -1.25 to 1.25 across the road, so walking to ZONE 3
                // passes through the triggers of ZONE 1 and ZONE 2 first. The 1 by 1 boxes at y 3
                // stay clear of the road.
                spot.AddComponent<BoxCollider2D>().size = zone ? new Vector2(2.5f, 2.5f) : new Vector2(1f, 1f);
                spot.GetComponent<BoxCollider2D>().isTrigger = true;
            }
        }
    }
}
