/*
 * Drives the player character on top of the base character controller. Every frame it keeps a 2D
 * camera follow behaviour pointed at this transform. It also handles each 2D trigger it enters by
 * the exact GameObject name of the collider. These names select zones, stage gates, chests,
 * level-gated areas, boss encounters, maze rewards and NPC panels, and each is handled through
 * shared singletons for saved preferences, scene loading, UI panels and sound. Several names end
 * in a number after a space, which is parsed as a zone, stage or boss index, so renaming a map
 * object changes which branch it takes, if any.
 */
using System;
using CreativeSpore.RpgMapEditor;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace CreativeSpore
{    
	public class PlayerController : CharBasicController 
	{
		/// <summary>
		/// Set in the Inspector or, if left empty, found by Start with FindObjectOfType.
		/// </summary>
		public Camera2DController Camera2D;

		private FollowObjectBehaviour m_camera2DFollowBehaviour;
		public float TimerBlockDirSet = 0.6f;

        /// <summary>
        /// Only the five ZONE names reset the zone to 0 on exit; leaving any other trigger does
        /// nothing here.
        /// </summary>
        void OnTriggerExit2D(Collider2D mapCollider)
        {
            if (mapCollider.gameObject.name == "ZONE 1" || mapCollider.gameObject.name == "ZONE 2"
                || mapCollider.gameObject.name == "ZONE 3" || mapCollider.gameObject.name == "ZONE 4"
                || mapCollider.gameObject.name == "ZONE 5")
            {
                RzPlayerPrefs.Instance.CURRENT_ZONE_LEVEL = 0;
                ScenePlayUI.Instance.ApplyZone(0);
            }
        }

        /// <summary>
        /// Matches the trigger's GameObject name against a fixed else-if chain, and the first match
        /// wins. Names that match nothing only produce the log line. Comparisons are exact and
        /// case-sensitive, and the "(Clone)" names are those Unity gives instantiated prefabs.
        /// </summary>
        void OnTriggerEnter2D(Collider2D mapCollider)
        {
            Debug.Log("MAP!! : " + mapCollider.gameObject.name);
            if (mapCollider.gameObject.name == "ZONE 1" || mapCollider.gameObject.name == "ZONE 2"
                || mapCollider.gameObject.name == "ZONE 3" || mapCollider.gameObject.name == "ZONE 4"
                || mapCollider.gameObject.name == "ZONE 5")
            {
                // Takes the text after the single space, so "ZONE 3" gives 3, which is saved as
                // the current zone and passed to the UI.
                int zone = int.Parse(mapCollider.gameObject.name.Split(' ')[1]);
                RzPlayerPrefs.Instance.CURRENT_ZONE_LEVEL = zone;
                ScenePlayUI.Instance.ApplyZone(zone);
            }
            else if (mapCollider.gameObject.name == "Crystal(Clone)")
            {
                // Touching a crystal clone loads stage 7.
                RzSceneManager.Instance.LoadSceneStage(7);
                return;
            }
            else if (mapCollider.gameObject.name == "NPC Maze")
            {
                // The threshold is inclusive: LV 50 loads stage 9, while LV 49 plays a negative
                // voice and shows a toast instead.
                if(RzkSlot.Instance.LV >= 50)
                {
                    RzSceneManager.Instance.LoadSceneStage(9);
                }
                else
                {
                    ScenePlaySFX.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
                    ScenePlayUI.Instance.TogglePanelToast(true, "50 레벨 이상만 진입 가능 합니다", "Lv.50 is required to enter", "ต้องใช้ Lv.50", "Lv.50 diperlukan", "需要Lv.50");
                    return;
                }
            }
            // 창고
            else if (mapCollider.gameObject.name == "NPC Storage")
            {
                RzConst.IsSharedStorage = true;
                ScenePlaySFX.Instance.Play_VOICE(RzConst.VOICE_TAG.NO_PROBLEM);
                ScenePlayUI.Instance.TogglePanelInventoryStorage(true);
            }
            else if (mapCollider.gameObject.name == "Maze Exit")
            {
                // The real maze exit loads stage 0.
                RzSceneManager.Instance.LoadSceneStage(0);
            }
            else if (mapCollider.gameObject.name == "Maze Exit Fake")
            {
                // Random.Range with int arguments excludes the upper bound, so gold is 3 or 4 and
                // ruby is 1 or 2.
                int gold = UnityEngine.Random.Range(3, 5);
                int ruby = UnityEngine.Random.Range(1, 3);

                // Ruby is passed before gold.
                ScenePlayUI.Instance.AddMaterial(ruby, gold);

                // The trigger object is destroyed, so each fake exit pays out only once.
                GameObjectUtil.Destroy(mapCollider.gameObject);
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.GOLD_EARN);
                ScenePlayUI.Instance.TogglePanelToast(true, "미안하네! 이건 가짜 포탈이네", "Sorry, this is not the exit");
            }
            else if (mapCollider.gameObject.name == "Maze Reward Fake")
            {
                // Here gold is 0 to 3, so a fake reward can give no gold at all; ruby is still 1
                // or 2.
                int gold = UnityEngine.Random.Range(0, 4);
                int ruby = UnityEngine.Random.Range(1, 3);

                ScenePlayUI.Instance.AddMaterial(ruby, gold);

                GameObjectUtil.Destroy(mapCollider.gameObject);
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.GOLD_EARN);
            }
            else if (mapCollider.gameObject.name == "Maze Reward")
            {
                // The large reward is paid only while MAZE_SUCCESS is below 9. Setting it to 9
                // sends every later Maze Reward to the gold-only else branch.
                if (RzkCommon.Instance.MAZE_SUCCESS < 9)
                {
                    ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.LEVEL_UP);
                    ScenePlayUI.Instance.AddGearTicket(3, 5);
                    ScenePlayUI.Instance.AddRuby(100);
                    RzkCommon.Instance.MAZE_SUCCESS = 9;
                    ScenePlayUI.Instance.TogglePanelToast(true, "유물 뽑기권 3장 + 100 루비 획득", "3 Artifact Tickets + 100 Rubies");

                    GameObjectUtil.Destroy(mapCollider.gameObject);

                    // Quest progress is added only in the first-time branch.
                    ScenePlayUI.Instance.AddQuestValue(6, 1);
                }
                else
                {
                    // The gold amount comes from Balance, based on the current slot level.
                    ScenePlayUI.Instance.AddGold(Balance.GetGold_Exchange(RzkSlot.Instance.LV));

                    ScenePlayUI.Instance.TogglePanelToast(true, "보상: 일정량의 골드 획득", "Reward: Certain amount of gold");
                    GameObjectUtil.Destroy(mapCollider.gameObject);
                }

            }
            else if(mapCollider.gameObject.name == "GATE TEMP")
            {
                // GATE TEMP only shows a toast and loads nothing.
                ScenePlayUI.Instance.TogglePanelToast(true, "이곳은 아직 탐험 할 수 없습니다", "You cannot enter for now");
            }
            
            else if (mapCollider.gameObject.name == "GATE 10"
                || mapCollider.gameObject.name == "GATE 35" || mapCollider.gameObject.name == "GATE 36" 
                || mapCollider.gameObject.name == "GATE 37" || mapCollider.gameObject.name == "GATE 38" 
                || mapCollider.gameObject.name == "GATE 39"
                || mapCollider.gameObject.name == "GATE 45" || mapCollider.gameObject.name == "GATE 46"
                || mapCollider.gameObject.name == "GATE 47" || mapCollider.gameObject.name == "GATE 48" 
                || mapCollider.gameObject.name == "GATE 49"
                || mapCollider.gameObject.name == "GATE 55" || mapCollider.gameObject.name == "GATE 56" 
                || mapCollider.gameObject.name == "GATE 58" || mapCollider.gameObject.name == "GATE 59"
                || mapCollider.gameObject.name == "GATE 65" || mapCollider.gameObject.name == "GATE 67" 
                || mapCollider.gameObject.name == "GATE 68" || mapCollider.gameObject.name == "GATE 69"
                || mapCollider.gameObject.name == "GATE 75" || mapCollider.gameObject.name == "GATE 76" 
                || mapCollider.gameObject.name == "GATE 77" || mapCollider.gameObject.name == "GATE 78" 
                || mapCollider.gameObject.name == "GATE 79" || mapCollider.gameObject.name == "GATE 80"
                )
            {
                // The number after "GATE " is the stage to load, so "GATE 45" loads stage 45. Only
                // the listed numbers are accepted; a name such as "GATE 57" matches no branch and
                // is ignored.
                int nextStage = int.Parse(mapCollider.gameObject.name.Split(' ')[1]);
                // The current stage is copied to PREV_STAGE_IDX before loading, so the stage being
                // left is recorded.
                RzPlayerPrefs.Instance.PREV_STAGE_IDX = RzPlayerPrefs.Instance.CURRENT_STAGE_IDX;
                RzSceneManager.Instance.LoadSceneStage(nextStage);
            }
            else if (mapCollider.gameObject.name == "Box1(Clone)")
            {
                // When the inventory is full, the box is not destroyed, so touching it again later
                // tries to open it again.
                if(ScenePlayUI.Instance.IsInventoryFull() == true)
                {
                    ScenePlaySFX.Instance.Play_VOICE(RzConst.VOICE_TAG.INVENTORY_IS_FULL);
                    return;
                }
                // Box1 to Box6 map to DoBoxOpen indices 0 to 5. Each box is destroyed only after
                // it is opened.
                ScenePlayUI.Instance.DoBoxOpen(0);
                GameObjectUtil.Destroy(mapCollider.gameObject);
            }
            else if (mapCollider.gameObject.name == "Box2(Clone)")
            {
                if (ScenePlayUI.Instance.IsInventoryFull() == true)
                {
                    ScenePlaySFX.Instance.Play_VOICE(RzConst.VOICE_TAG.INVENTORY_IS_FULL);
                    return;
                }
                ScenePlayUI.Instance.DoBoxOpen(1);
                GameObjectUtil.Destroy(mapCollider.gameObject);
            }
            else if (mapCollider.gameObject.name == "Box3(Clone)")
            {
                if (ScenePlayUI.Instance.IsInventoryFull() == true)
                {
                    ScenePlaySFX.Instance.Play_VOICE(RzConst.VOICE_TAG.INVENTORY_IS_FULL);
                    return;
                }
                ScenePlayUI.Instance.DoBoxOpen(2);
                GameObjectUtil.Destroy(mapCollider.gameObject);
            }
            else if (mapCollider.gameObject.name == "Box4(Clone)")
            {
                if (ScenePlayUI.Instance.IsInventoryFull() == true)
                {
                    ScenePlaySFX.Instance.Play_VOICE(RzConst.VOICE_TAG.INVENTORY_IS_FULL);
                    return;
                }
                ScenePlayUI.Instance.DoBoxOpen(3);
                GameObjectUtil.Destroy(mapCollider.gameObject);
            }
            else if (mapCollider.gameObject.name == "Box5(Clone)")
            {
                if (ScenePlayUI.Instance.IsInventoryFull() == true)
                {
                    ScenePlaySFX.Instance.Play_VOICE(RzConst.VOICE_TAG.INVENTORY_IS_FULL);
                    return;
                }
                ScenePlayUI.Instance.DoBoxOpen(4);
                GameObjectUtil.Destroy(mapCollider.gameObject);
            }
            else if (mapCollider.gameObject.name == "Box6(Clone)")
            {
                if (ScenePlayUI.Instance.IsInventoryFull() == true)
                {
                    ScenePlaySFX.Instance.Play_VOICE(RzConst.VOICE_TAG.INVENTORY_IS_FULL);
                    return;
                }
                ScenePlayUI.Instance.DoBoxOpen(5);
                GameObjectUtil.Destroy(mapCollider.gameObject);
            }
            else if (mapCollider.gameObject.name == "BoxRed(Clone)")
            {
                // BoxRed uses index 6 and, unlike the other boxes, has no inventory-full check.
                ScenePlayUI.Instance.DoBoxOpen(6);
                GameObjectUtil.Destroy(mapCollider.gameObject);
            }
            else if (mapCollider.gameObject.name == "AREA 1" || mapCollider.gameObject.name == "AREA 2"
                || mapCollider.gameObject.name == "AREA 3" || mapCollider.gameObject.name == "AREA 4")
            {
                int mobIndex = int.Parse(mapCollider.gameObject.name.Split(' ')[1]) - 1;
            }
            else if(mapCollider.gameObject.name == "AREA 5")
            {
                // Level 100 or more opens the Act 2 difficulty panel; below 100, only a negative
                // voice and a toast play.
                if (RzkSlot.Instance.LV < 100)
                {
                    ScenePlaySFX.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
                    ScenePlayUI.Instance.TogglePanelToast(true, "2막으로 넘어가시려면 Lv.100 이상이 요구됩니다", "Lv.100 is required to move to Act.2", "จำเป็นต้องย้าย Lv.100 ไปยัง Act 2", "Lv.100 diharuskan pindah ke Act 2", "Lv.100必須轉到第2號法案");
                    return;
                }
                else
                {
                    // The Act 2 difficulty is chosen first; its choice loads stage 10.
                    ScenePlayUI.Instance.TogglePanelAct2Diff(true);
                }
            }
            else if (mapCollider.gameObject.name == "Boss 1" || mapCollider.gameObject.name == "Boss 2" 
                || mapCollider.gameObject.name == "Boss 3" || mapCollider.gameObject.name == "Boss 4" 
                || mapCollider.gameObject.name == "Boss 5" || mapCollider.gameObject.name == "Boss 6"
                || mapCollider.gameObject.name == "Boss 7" || mapCollider.gameObject.name == "Boss 8" 
                || mapCollider.gameObject.name == "Boss 9" || mapCollider.gameObject.name == "Boss 10"
                || mapCollider.gameObject.name == "Boss 11" || mapCollider.gameObject.name == "Boss 12")
            {                
                // Boss names carry 1-based numbers, and subtracting 1 gives the index into
                // RzConst.BossLv, so "Boss 12" uses index 11.
                int bossIndex = int.Parse(mapCollider.gameObject.name.Split(' ')[1]) - 1;

                Debug.Log("Boss Encountered");
                int bossLv = RzConst.BossLv[bossIndex];

                // The base boss level is adjusted by the current stage. Stages below 6 and stage 7
                // add hunter difficulty times 4; stage 8 and stages 10 and above keep the base;
                // stages 6 and 9 add DD difficulty times 3. For example, base 20 on stage 3 with
                // hunter difficulty 2 gives 20 + 8 = 28.
                if (RzPlayerPrefs.Instance.CURRENT_STAGE_IDX < 6  || RzPlayerPrefs.Instance.CURRENT_STAGE_IDX == 7)
                {
                    bossLv = bossLv + RzkSlot.Instance.CURRENT_DIFF_HUNTER * 4;
                }
                else if (RzPlayerPrefs.Instance.CURRENT_STAGE_IDX == 8)
                {
                    bossLv = bossLv;
                }
                else if (RzPlayerPrefs.Instance.CURRENT_STAGE_IDX >= 10)
                {
                    bossLv = bossLv;
                }
                else
                {
                    bossLv = bossLv + RzkSlot.Instance.CURRENT_DIFF_DD *3;
                }
                // The final level is stored on the slot singleton as the monster level before any
                // battle UI is opened.
                RzkSlot.Instance.MobLV = bossLv;
                
                // The battle UI is updated with the boss index before the battle panel is toggled
                // on, and boss music starts last.
                ScenePlayUI.Instance.UpdateBattleUI(true, bossIndex);
                ScenePlayUI.Instance.TogglePanelBattle(true, true);
                ScenePlayUI.Instance.ApplyMonsterSpriteSize(RzConst.MonsterSize.EMPTY);
                ScenePlayUI.Instance.ApplyCurrentBoss(bossIndex);
                SceneStage1BGM.Instance.Play_BGM(RzConst.BGM_TAG.BATTLE_BOSS);
            }
            else if (mapCollider.gameObject.name == "NPC The Dark")
            {
                // From here to the end of the chain, each NPC branch plays the same short sound
                // and then opens its panel.
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCTheDark(true);
            }
            else if (mapCollider.gameObject.name == "NPC Tutorial")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCTutorial(true);
            }
            else if (mapCollider.gameObject.name == "NPC Exchange")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCExchange(true);
            }
            else if (mapCollider.gameObject.name == "NPC Noble")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                // NPC Noble opens the world boss panel.
                ScenePlayUI.Instance.TogglePanelWorldBoss(true);
            }
            else if (mapCollider.gameObject.name == "NPC Hunter")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCHunter(true, 0);
            }
            else if (mapCollider.gameObject.name == "NPC Wheel")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCWheel(true);
            }
            else if (mapCollider.gameObject.name == "NPC Potion")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCPotion(true);
            }
            else if (mapCollider.gameObject.name == "NPC Skill")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelSkills(true);
            }
            else if (mapCollider.gameObject.name == "NPC Artisan")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCArtisan(true);
            }
            else if (mapCollider.gameObject.name == "NPC Assassin")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCAssassin(true);
            }
            else if (mapCollider.gameObject.name == "NPC Synthesis")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCSynthesis(true);
            }
            else if (mapCollider.gameObject.name == "NPC Weapon")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelNPCWeapon(true);
            }
            else if (mapCollider.gameObject.name == "NPC WorldMap")
            {
                ScenePlaySFX.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODSHORT);
                ScenePlayUI.Instance.TogglePanelWorldMap(true);
            }
       
        }

        private bool[] chestReward = new bool[7];
		public int FogSightLength = 5; //How many TILES to see
        /// <summary>
        /// Adds nothing to the base behaviour; it only calls through to it.
        /// </summary>
        public override void SetVisible(bool value)
        {
            base.SetVisible(value);
        }

        /// <summary>
        /// base.Start runs first. Then the camera controller is located if it was left unassigned,
        /// and its FollowObjectBehaviour is pointed at this player. Start reads that component from
        /// the camera without checking it.
        /// </summary>
        protected override void Start()
		{
            base.Start();
			if (Camera2D == null)
			{
				Camera2D = FindObjectOfType<Camera2DController>();
			}
				
			m_camera2DFollowBehaviour = Camera2D.transform.GetComponent<FollowObjectBehaviour>();
			m_camera2DFollowBehaviour.Target = transform;
		}

		protected override void Update()
		{
			base.Update();
            // The target is reassigned every frame, so any other retargeting of the camera is
            // replaced on the next Update.
            m_camera2DFollowBehaviour.Target = transform;
		}
	}
}
