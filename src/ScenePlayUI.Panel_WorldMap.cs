/*
 * Opens the world map and the second act's difficulty picker. SelectAct2Diff checks the level a
 * difficulty needs, stores its XP, luck and monster multipliers in rzkSlot, and loads stage 10.
 * TogglePanelWorldMap marks the current difficulty and shows the unlocked areas and finished boss
 * quests when opened.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ScenePlayUI
{

	public void TogglePanelLoading(bool flag)
	{
		NGUITools.SetActive( panelLoading, flag );
	}

	public void TogglePanelAct2Diff(bool flag)
	{
		CreativeSpore.PhysicCharBehaviour.MonsterRadarLock = flag;

		if( flag )
		{
			EnableJoystick( false );
		}

		NGUITools.SetActive( panelAct2Diff, flag );
		IsPanelOn = flag;

		TogglePanelShadow(flag, panelAct2Diff.GetComponent<UIPanel>().depth);
	}

	public void TogglePanelAct2DiffDO()
	{
		EnableJoystick( true );
		panelAct2Diff.GetComponent<DtMove_Bottom_Act2Diff>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	public void SelectAct2Diff(int diffIdx)
	{
		// Tables by diffIdx, 0 to 2: difficulty 1 needs level 300 and sets an XP boost of 1, a
		// luck boost of 0.2, and bosses with 2.2 times HP and 1.5 times ATK.
		int[]		LVRequired		=   new int[]{ 100, 300, 500 };
		float[]		xpRate			=   new float[]{ 0f, 1f, 2f };
		float[]		goldBuffRate	=   new float[]{ 0f, 0.2f, 0.35f };
		float[]		bossHPRate		=   new float[]{ 1f, 2.2f, 4.1f };
		float[]		bossATKRate		=   new float[]{ 1f, 1.5f, 2.5f };

		if( rzkSlot.LV < LVRequired[ diffIdx ] )
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F, false);
			TogglePanelToast(true, "캐릭터 레벨이 부족 합니다.", "Your LV is not allowed to go any further","LV ของคุณไม่เพียงพอ", "LV Anda tidak cukup","你的LV還不夠");
		}
		else
		{
			rzkSlot.CURRENT_DIFF_HUNTER			= diffIdx;
			rzkSlot.DIFF_BUFF_XP_BOOST			= xpRate[ diffIdx ];
			rzkSlot.DIFF_BUFF_LUCK_BOOST		= goldBuffRate[ diffIdx ];
			rzkSlot.DIFF_STAT_MOB_HP			= bossHPRate[ diffIdx ];
			rzkSlot.DIFF_STAT_MOB_ATK			= bossATKRate[ diffIdx ];

			// The second act always starts at stage 10, saved as the current stage before the
			// scene loads.
			RzConst.selectedWorldMapStage		= 10;
			Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX = RzConst.selectedWorldMapStage;
			Singleton<RzSceneManager>.Instance.LoadSceneStage(Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX, false);
		}
	}





	public void TogglePanelWorldMap(bool flag)
	{
		CreativeSpore.PhysicCharBehaviour.MonsterRadarLock = flag;

		if( flag )
		{
			EnableJoystick( false );
		}

		NGUITools.SetActive( panelWorldMap, flag );
		IsPanelOn = flag;

		TogglePanelShadow(flag, panelWorldMap.GetComponent<UIPanel>().depth);


		if( flag )
		{
			togDifficulty[ rzkSlot.CURRENT_DIFF_HUNTER ].value = true;
			SelectDifficulty( rzkSlot.CURRENT_DIFF_HUNTER );

			for( int i = 0; i < rzkSlot.WORLDMAP_UNLOCK.Length; i++ )
			{
				// Locks are only hidden here and never shown again, so an unlocked area stays
				// open.
				if( rzkSlot.WORLDMAP_UNLOCK[ i ] )
				{
					goWorldMapLock[ i ].SetActive( false );
				}
			}
			for( int i = 0; i < rzkSlot.BOSS_HUNTER_QUEST.Length; i++ )
			{
				// A nonzero quest value shows its check mark; zero hides it.
				if( rzkSlot.BOSS_HUNTER_QUEST[ i ] != 0 )
				{
					goWorldMapCheck[ i ].SetActive( true );
				}
				else
				{
					goWorldMapCheck[ i ].SetActive( false );
				}
			}
		}
	}

	public void TogglePanelWorldMapDO()
	{
		EnableJoystick( true );
		panelWorldMap.GetComponent<DtMove_Bottom_WorldMap>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}
}
