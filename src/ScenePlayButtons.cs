/*
 * Routes taps on the play scene's UI sprites to game actions by matching the name of the
 * GameObject this component is attached to. OnPress handles the frame buttons that open the main
 * panels, and OnClick handles every other button through one large string switch. Most branches
 * play a sound through the ScenePlaySFX singleton, then call into the ScenePlayUI singleton, which
 * does the actual work. Numbered button families carry their slot number in the name, and that
 * number is parsed into the shared idx field. Values that must survive between clicks are kept in
 * static RzConst fields, such as the chosen map stage or whether a pending removal is a sale or a
 * salvage, so some buttons only work correctly after another has been pressed.
 */
using UnityEngine;

/// <summary>
/// One instance sits on each button sprite, and only the GameObject name selects what it does.
/// Renaming a sprite in the scene therefore disconnects it: a name that matches no branch falls
/// through both handlers and nothing happens.
/// </summary>
public class ScenePlayButtons : MonoBehaviour
{
	/// <summary>
	/// Slot number parsed from the last word of a numbered button's name, usually made zero-based
	/// by subtracting one; the skill cases store it unchanged. It is overwritten on each numbered
	/// click and read only within the same case.
	/// </summary>
	int idx;
	static int currentTreasureItemIdx = -1;

	/// <summary>
	/// Handles the buttons that act on this press message rather than on click. Each branch plays
	/// the light tap sound, or the hammer sound for quit, and then asks ScenePlayUI to open its
	/// panel. No pressed or released state is checked, so the action runs every time this message
	/// arrives.
	/// </summary>
	void OnPress()
	{
		if (gameObject.name == "Sprite Rankings")
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			RzSocial.ShowLeaderBoard ("empty");
		}
		else if (gameObject.name == "Sprite Guide")
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelGuide (true);
		}
		else if (gameObject.name == "Sprite Skill Frame")
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelSkills (true);
			// The skill button's indicator is switched off only after the panel has been asked to
			// open. The mission and inventory frames below follow the same pattern.
			Singleton<ScenePlayUI>.Instance.EnableSkillNButton (false);
		}
		else if (gameObject.name == "Sprite Shop Frame")
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelShop (true);
		}
		else if (gameObject.name == "Sprite Mission Frame")
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelQuest (true);
			Singleton<ScenePlayUI>.Instance.EnableQuestNButton (false);
		}
		else if (gameObject.name == "Sprite Inventory Frame")
		{
			// Reset before the inventory opens, so an inventory opened from this frame is the
			// personal one. Sprite EQUpgrade, Sprite EQChange and Sprite Equip in OnClick read
			// this flag to decide whether they may run, or whether an item moves to the common
			// inventory instead.
			RzConst.IsSharedStorage = false;
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelInventory (true);
			Singleton<ScenePlayUI>.Instance.EnableInventoryRNButton (false);
		}
		else if (gameObject.name == "Sprite Research Frame")
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelResearch (true);
			Singleton<ScenePlayUI>.Instance.EnableInventoryRNButton (false);
		}
		else if (gameObject.name == "Sprite Quit")
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			// Opens the back panel. Sprite BackOK in OnClick then loads the lobby scene, and
			// Sprite BackCancel closes the panel again.
			Singleton<ScenePlayUI>.Instance.TogglePanelBack (true);
		}
		else if (gameObject.name == "Sprite SpecialMask")
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelSpecialMask (true);
		}
	}

	/// <summary>
	/// Dispatches every other button by exact, case-sensitive name. Spaces matter as well, because
	/// the numbered families split this same name on single spaces to find their slot.
	/// </summary>
	void OnClick()
	{	
		string str = gameObject.name;
		
		switch(str)
		{
		case "Sprite Act2 Diff Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelAct2DiffDO ();
			break;
		}
		case "Sprite Act2 Diff 1":case "Sprite Act2 Diff 2":case "Sprite Act2 Diff 3":
		{
			// The digit is word 3. For example, Sprite Act2 Diff 2 splits into Sprite, Act2, Diff
			// and 2, so difficulty becomes 1, and that zero-based value goes to SelectAct2Diff.
			int difficulty = int.Parse (str.Split (' ')[3]) - 1;
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.SelectAct2Diff (difficulty);
			break;
		}
		case "Sprite Guide Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelGuideDO ();
			break;
		}
		case "Sprite Show":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.ToggleHUDButtons (true);
			// The choice is also recorded in HUD_BUTTONS_HIDDEN on the shared RzkCommon singleton,
			// so the state is held outside this component as well as shown on screen. Sprite Hide
			// sets it to true.
			Singleton<RzkCommon>.Instance.HUD_BUTTONS_HIDDEN = false;
			break;
		}
		case "Sprite Hide":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.ToggleHUDButtons (false);
			Singleton<RzkCommon>.Instance.HUD_BUTTONS_HIDDEN = true;
			break;
		}
		case "Sprite WorldBoss Refresh":
		{
			break;
		}
		case "Sprite Rank Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			// The rank close button shuts the world boss panel, not a separate rankings panel.
			Singleton<ScenePlayUI>.Instance.TogglePanelWorldBoss (false);
			break;
		}
		case "Sprite WorldBoss Try Ruby":
		{
			// Both world boss try buttons call WorldBossTry, passing true for ruby and false for
			// gold. No sound is played here.
			Singleton<ScenePlayUI>.Instance.WorldBossTry (true);
			break;
		}
		case "Sprite WorldBoss Try Gold":
		{
			Singleton<ScenePlayUI>.Instance.WorldBossTry (false);
			break;
		}
		case "Sprite Reward 1":case "Sprite Reward 2":case "Sprite Reward 3":case "Sprite Reward 4":
		case "Sprite Reward 5":case "Sprite Reward 6":case "Sprite Reward 7":case "Sprite Reward 8":
		case "Sprite Reward 9":case "Sprite Reward 10":case "Sprite Reward 11":case "Sprite Reward 12":
		case "Sprite Reward 13":case "Sprite Reward 14":case "Sprite Reward 15":case "Sprite Reward 16":
		{
			// Reward names carry the number in word 2. For example, Sprite Reward 16 splits into
			// Sprite, Reward and 16, so idx becomes 15. Only names 1 to 16 reach this case, so idx
			// stays within 0 to 15.
			idx = int.Parse (str.Split (' ')[2]) - 1;
			Singleton<ScenePlayUI>.Instance.QuestGetReward (idx);
			break;
		}
		case "Sprite Quest Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelQuestDO ();
			break;
		}		
		case "Sprite Charm Frame 1":case "Sprite Charm Frame 2":
		{
			// Both charm frames only play a voice line and show a toast. The toast gets two
			// message strings, empty strings for the three remaining language slots, and 1.5f as
			// its last argument.
			Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.IMPOSSIBLE_F, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "곧 적용 예정인 토템 슬롯 입니다", "It will be soon available", string.Empty, string.Empty, string.Empty, 1.5f);
			break;
		}		
		// Frames 2 to 4 all open the same set FX panel. No index is parsed, so which frame was
		// tapped is not passed on.
		case "Sprite Set FX 2":case "Sprite Set FX 3":case "Sprite Set FX 4":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelSetFX (true);
			break;
		}		
		case "Sprite Set FX Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelSetFX (false);
			break;
		}		
		case "Sprite Change Gear Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelEquipChange (false);
			break;
		}		
		case "Sprite Change Gear Confirm":
		{
			// Confirming a gear change plays no sound here; only the close button does.
			Singleton<ScenePlayUI>.Instance.EquipChangeOK ();
			break;
		}
		case "Sprite EquipUpgCancel":
		{
			Singleton<ScenePlayUI>.Instance.TogglePanelEquipUpgrade (false);
			break;
		}
		case "Sprite EquipUpgOK":
		{
			// Sprite EquipUpgOK and Sprite Upgrade Gear Confirm both call UpgradeGearCommit.
			// Likewise, Sprite EquipUpgCancel and Sprite Upgrade Gear Close both close the upgrade
			// panel, and only the latter plays a sound.
			Singleton<ScenePlayUI>.Instance.UpgradeGearCommit ();
			break;
		}
		case "Sprite SpecialMask OK":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelSpecialMaskDO ();
			break;
		}			
		case "Sprite Upgrade Gear Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelEquipUpgrade (false);
			break;
		}
		case "Sprite Upgrade Gear Confirm":
		{
			Singleton<ScenePlayUI>.Instance.UpgradeGearCommit ();
			break;
		}
		case "Sprite InvenL 1":case "Sprite InvenL 2":case "Sprite InvenL 3":case "Sprite InvenL 4":case "Sprite InvenL 5":case "Sprite InvenL 6":
		case "Sprite InvenL 7":case "Sprite InvenL 8":case "Sprite InvenL 9":case "Sprite InvenL 10":case "Sprite InvenL 11":case "Sprite InvenL 12":
		{
			// InvenL names carry the slot in word 2, so Sprite InvenL 12 gives idx 11. The index
			// is written to RzConst.selectedInvenLIdx before CurrentEQItemInvenL runs, so the
			// static selection is already set during that call.
			idx = int.Parse (str.Split (' ')[2]) - 1;
			RzConst.selectedInvenLIdx = idx;
			Singleton<ScenePlayUI>.Instance.CurrentEQItemInvenL (idx);
			break;
		}
		case "Sprite Inventory InvenL Gear Info Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelInvenLGearDO ();
			break;
		}
		case "Sprite Inventory InvenR Gear Info Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelInvenLGearDO ();
			// Closing the right-hand gear info also closes the left-hand one, and the left is
			// closed first.
			Singleton<ScenePlayUI>.Instance.TogglePanelInvenRGearDO ();
			break;
		}
		
		case "Sprite EQHellUp":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelEquipHellUp (true);
			break;
		}
		case "Sprite Upgrade Gear Hell Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelEquipHellUp (false);
			break;
		}
		case "Sprite HellUp1 Confirm":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.HellUpFirst ();
			break;
		}
		case "Sprite HellUp2 Confirm":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.HellUpSecond ();
			break;
		}
			
			
		case "Sprite EQUpgrade":
		{
			// Upgrading is refused while the shared storage view is active. The return leaves
			// OnClick immediately, so the upgrade panel never opens. Sprite EQChange below applies
			// the same check and the same message.
			if (RzConst.IsSharedStorage)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.NEGATIVE, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "창고에서 사용 불가", "Cannot Upgrade in Storage", "ไม่สามารถกระทำได้ที่นี่", "Tidak bisa melakukannya di sini", "不能在這裡提交", 1.5f);
				return;
			}
				
			Singleton<ScenePlayUI>.Instance.TogglePanelEquipUpgrade (true);
			break;
		}
		case "Sprite EQChange":
		{
			if (RzConst.IsSharedStorage)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.NEGATIVE, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "창고에서 사용 불가", "Cannot Upgrade in Storage", "ไม่สามารถกระทำได้ที่นี่", "Tidak bisa melakukannya di sini", "不能在這裡提交", 1.5f);
				return;
			}
			
			Singleton<ScenePlayUI>.Instance.TogglePanelEquipChange (true);
			break;
		}

		case "Sprite EQLevelUp":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelEquipLevelUp (true);
			break;
		}
		case "Sprite LevelUp Gear Confirm":
		{
			Singleton<ScenePlayUI>.Instance.LevelUpGearCommit ();
			break;
		}
		case "Sprite LevelUp Gear Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelEquipLevelUp (false);
			break;
		}
		case "Sprite EQTakeOff":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.DISCARD, false);
			// The item is taken off first, and then the left-hand gear panel is closed.
			Singleton<ScenePlayUI>.Instance.InvenLTakeOff ();
			Singleton<ScenePlayUI>.Instance.TogglePanelInvenLGear (false);
			break;
		}
			
		case "Sprite SellAll":
		{
			Singleton<ScenePlayUI>.Instance.TogglePanelSellAll (true);
			break;
		}
		case "Sprite SellAllClassCommon":
		{
			// The sell-all class buttons pass true as the second argument of
			// SellAllEquipFromInvenR. The salvage-all buttons further down call the same method
			// with false.
			Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.COMMON, true);
			break;
		}
		case "Sprite SellAllClassUncommon":
		{
			Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.UNCOMMON, true);
			break;
		}
		case "Sprite SellAllClassRare":
		{
			Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.RARE, true);
			break;
		}
		case "Sprite SellAllClassLegendary":
		{
			Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.LEGENDARY, true);
			break;
		}
		case "Sprite SellAllClassAncient":
		{
			Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.ANCIENT, true);
			break;
		}
		case "Sprite SellAll Close":
		{
			Singleton<ScenePlayUI>.Instance.TogglePanelSellAll (false);
			break;
		}

		case "Sprite SalvageAll":
		{
			Singleton<ScenePlayUI>.Instance.TogglePanelSalvageAll (true);
			break;
		}
		case "Sprite SalvageAllClassCommon":
		{
			// Common items can be salvaged in bulk without any ARTISAN_LV check.
			Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.COMMON, false);
			break;
		}
		case "Sprite SalvageAllClassUncommon":
		{
			// Each higher class needs a higher ARTISAN_LV: uncommon needs 1, rare 2, legendary 3
			// and ancient 4. For example, with ARTISAN_LV 2, uncommon and rare items are salvaged,
			// while legendary and ancient only show the toast.
			if (1 > Singleton<RzkCommon>.Instance.ARTISAN_LV)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.IMPOSSIBLE, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "분해 기술이 낮아 분해할 수 없습니다", "Upgrade Salvage Tech Level", "ระดับเทคนิคการตัดทอนต่ำ", "Low Dismantle Tech Level", "低分拆技術水平", 2.0f);
			}
			else
				Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.UNCOMMON, false);
			
			break;
		}
		case "Sprite SalvageAllClassRare":
		{
			if (2 > Singleton<RzkCommon>.Instance.ARTISAN_LV)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.IMPOSSIBLE, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "분해 기술이 낮아 분해할 수 없습니다", "Upgrade Salvage Tech Level", "ระดับเทคนิคการตัดทอนต่ำ", "Low Dismantle Tech Level", "低分拆技術水平", 2.0f);
			}
			else
				Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.RARE, false);
			
			break;
		}
		case "Sprite SalvageAllClassLegendary":
		{
			if (3 > Singleton<RzkCommon>.Instance.ARTISAN_LV)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.IMPOSSIBLE, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "분해 기술이 낮아 분해할 수 없습니다", "Upgrade Salvage Tech Level", "ระดับเทคนิคการตัดทอนต่ำ", "Low Dismantle Tech Level", "低分拆技術水平", 2.0f);
			}
			else
				Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.LEGENDARY, false);
			
			break;
		}
		case "Sprite SalvageAllClassAncient":
		{
			if (4 > Singleton<RzkCommon>.Instance.ARTISAN_LV)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.IMPOSSIBLE, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "분해 기술이 낮아 분해할 수 없습니다", "Upgrade Salvage Tech Level", "ระดับเทคนิคการตัดทอนต่ำ", "Low Dismantle Tech Level", "低分拆技術水平", 2.0f);
			}
			else
				Singleton<ScenePlayUI>.Instance.SellAllEquipFromInvenR (RzConst.EQUIP_CLASS.ANCIENT, false);
			
			break;
		}
		case "Sprite SalvageAll Close":
		{
			Singleton<ScenePlayUI>.Instance.TogglePanelSalvageAll (false);
			break;
		}


		case "Sprite Salvage":
		{
			// Set before any check, because Sprite SellSalvage Warning OK reads it later to tell
			// whether the confirmed action is a salvage. Sprite Sell sets it to false in the same
			// way.
			RzConst.IsToSalvage = true;
			
			// The selected item's class is compared directly with ARTISAN_LV. When the class is
			// greater, the salvage is refused and OnClick returns without touching the item.
			if (RzConst.selectedEQItemClass > Singleton<RzkCommon>.Instance.ARTISAN_LV)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.IMPOSSIBLE, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "분해 기술이 낮아 분해할 수 없습니다", "Upgrade Salvage Tech Level", "ระดับเทคนิคการตัดทอนต่ำ", "Low Dismantle Tech Level", "低分拆技術水平", 2.0f);
				return;
			}
			
			// Items above RARE go through the warning panel and are removed only when it is
			// confirmed. Lower classes are salvaged at once, and the right-hand gear panel closes.
			if (RzConst.selectedEQItemClass > RzConst.EQUIP_CLASS.RARE)
				Singleton<ScenePlayUI>.Instance.TogglePanelSellSalvageWarning (true);
			else
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.SALVAGE, false);
				Singleton<ScenePlayUI>.Instance.RemoveEquipFromInvenR (RzConst.INVEN_GEAR_REMOVE_TYPE.SALVAGE);
				Singleton<ScenePlayUI>.Instance.TogglePanelInvenRGear (false);
			}
			
			break;
		}
		case "Sprite SellSalvage Warning OK":
		{
			// Second half of the flow started by Sprite Salvage or Sprite Sell. The warning panel
			// closes, IsToSalvage chooses salvage or sale along with the matching sound, and the
			// right-hand gear panel closes in both cases.
			Singleton<ScenePlayUI>.Instance.TogglePanelSellSalvageWarning (false);
			
			if (RzConst.IsToSalvage)
			{	Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.SALVAGE, false);
				Singleton<ScenePlayUI>.Instance.RemoveEquipFromInvenR (RzConst.INVEN_GEAR_REMOVE_TYPE.SALVAGE);
			}
			else
			{	Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.GOLD_EARN, false);
				Singleton<ScenePlayUI>.Instance.RemoveEquipFromInvenR (RzConst.INVEN_GEAR_REMOVE_TYPE.SELL);
			}
			
			Singleton<ScenePlayUI>.Instance.TogglePanelInvenRGear (false);
			break;
		}
		case "Sprite SellSalvage Warning Cancel":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			// Cancelling closes the warning and the gear panel without removing the item.
			Singleton<ScenePlayUI>.Instance.TogglePanelSellSalvageWarning (false);
			Singleton<ScenePlayUI>.Instance.TogglePanelInvenRGear (false);
			break;
		}

		case "Sprite Equip":
		{
			// In shared storage, equipping means moving the item to the common inventory. The
			// level check and the equip sound are skipped, both gear panels close, and the return
			// leaves OnClick.
			if (RzConst.IsSharedStorage)
			{
				Singleton<ScenePlayUI>.Instance.MoveEquipToInvenCommon ();
				Singleton<ScenePlayUI>.Instance.TogglePanelInvenRGearDO ();
				Singleton<ScenePlayUI>.Instance.TogglePanelInvenLGearDO ();
				return;
			}

			// The required level comes from RzConst.selectedEQItemExtra and is capped at 99. For
			// example, an item whose value is 120 is compared as 99, so a level 99 character can
			// still equip it.
			int equipReqLv = RzConst.selectedEQItemExtra;
			
			if (equipReqLv > 99) equipReqLv = 99;
			
			// A requirement above RzkSlot's LV refuses the equip and returns before any sound or
			// state change.
			if (equipReqLv > Singleton<RzkSlot>.Instance.LV)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.IMPOSSIBLE, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "레벨이 낮아 장착 불가능합니다", "Your Lv is lower than required Lv", "ระดับของคุณไม่เพียงพอ", "Tingkat Anda tidak cukup", "你的水平還不夠", 1.5f);
				return;
			}
			
			// Only the sound depends on the item type. A type with no case here plays nothing but
			// is still equipped below.
			switch (RzConst.selectedEQItemType)
			{
			case RzConst.EQUIP_TYPE.HELMET:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_HELMET, false);
				break;
			}
			case RzConst.EQUIP_TYPE.ARMOR:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_ARMOR, false);
				break;
			}
			case RzConst.EQUIP_TYPE.CLARMOR:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_ARMOR, false);
				break;
			}
			case RzConst.EQUIP_TYPE.GLOVES:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_GLOVES_WRIST, false);
				break;
			}
			case RzConst.EQUIP_TYPE.NECKLACE:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_SHOULDER_NECK, false);
				break;
			}

			case RzConst.EQUIP_TYPE.WRIST:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_GLOVES_WRIST, false);
				break;
			}
			case RzConst.EQUIP_TYPE.PANTS:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_BELT_BOOTS, false);
				break;
			}
			case RzConst.EQUIP_TYPE.BOOTS:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_BELT_BOOTS, false);
				break;
			}
			case RzConst.EQUIP_TYPE.SHOULDER:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_SHOULDER_NECK, false);
				break;
			}
			case RzConst.EQUIP_TYPE.RING:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_RING, false);
				break;
			}
			
			case RzConst.EQUIP_TYPE.LEFT:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_WEAPON1, false);
				break;
			}
			case RzConst.EQUIP_TYPE.RIGHT:
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_WEAPON2, false);
				break;
			}
			}
			
			// Equipping happens after the type sound in every case. The right-hand panel closes
			// before the left-hand one, matching the shared storage branch above.
			Singleton<ScenePlayUI>.Instance.AddEquipToInvenLAndBottom ();
			Singleton<ScenePlayUI>.Instance.TogglePanelInvenRGearDO ();
			Singleton<ScenePlayUI>.Instance.TogglePanelInvenLGearDO ();
			break;
		}
		

		case "Sprite Sell":
		{
			// Cleared so that a confirmed warning sells rather than salvages. Unlike Sprite
			// Salvage, selling has no ARTISAN_LV check.
			RzConst.IsToSalvage = false;
			
			if (RzConst.selectedEQItemClass > RzConst.EQUIP_CLASS.RARE)
				Singleton<ScenePlayUI>.Instance.TogglePanelSellSalvageWarning (true);
			else
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.GOLD_EARN, false);
				Singleton<ScenePlayUI>.Instance.RemoveEquipFromInvenR (RzConst.INVEN_GEAR_REMOVE_TYPE.SELL);
				Singleton<ScenePlayUI>.Instance.TogglePanelInvenRGear (false);
			}
			
			break;
		}
		case "Sprite Inventory Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelInventoryDO ();
			break;
		}
		
		//NPC
		case "Sprite NPC Assassin Enter Gold":
		{
			// No sound is played for entering; the assassin close button below plays one.
			Singleton<ScenePlayUI>.Instance.NPCAssassinEnter ();
			break;
		}
		case "Sprite NPC Assassin Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCAssassinDO ();
			break;
		}
		case "Sprite NPC Tutorial OK":
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.FANTASTIC_F, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCTutorialDO ();
			break;
		}
		case "Sprite NPC Hunter OK":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCHunterDO ();
			break;
		}
		case "Sprite NPC Hunter Reward":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCHunterDO ();
			// The hunter panel is closed before NPCHunterReward runs.
			Singleton<ScenePlayUI>.Instance.NPCHunterReward ();
			break;
		}
		case "Sprite NPC Hunter Town":
		{
			// Stage 0 is loaded with false here, exactly as in Sprite BackToTown and Sprite
			// GameOver Confirm.
			Singleton<RzSceneManager>.Instance.LoadSceneStage (0, false);
			break;
		}
		case "Sprite NPC Artisan Upgrade":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.NPCArtisanUpgrade ();
			break;
		}
		case "Sprite NPC Artisan Cancel":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCArtisanDO ();
			break;
		}

		case "Sprite Battle Potion":
		{
			// Using a potion plays no sound here.
			Singleton<ScenePlayUI>.Instance.UsePotion ();
			break;
		}
		case "Sprite NPC Potion Max":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.NPCPotionMaxPurchase ();
			break;
		}
		case "Sprite NPC Potion Purchase":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.NPCPotionPurchase ();
			break;
		}
		case "Sprite NPC Potion Cancel":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCPotionDO ();
			break;
		}
		case "Sprite NPC Weapon OK":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCWeaponDO ();
			break;
		}
		case "Sprite NPC Wheel Cancel":
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.NO_PROBLEM, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCWheelDO ();
			break;
		}
		case "Sprite Ticket Use 1":case "Sprite Ticket Use 2":case "Sprite Ticket Use 3":
		case "Sprite Ticket Use 4":case "Sprite Ticket Use 5":case "Sprite Ticket Use 6":
		{
			// Ticket names carry the number in word 3, so Sprite Ticket Use 4 gives idx 3. True is
			// always passed as the second argument to NPCWheelCommit.
			idx = int.Parse (str.Split (' ')[3]) - 1;
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.NPCWheelCommit (idx, true);
			break;
		}
		case "Sprite NPC Wheel Ruby Pick 1":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			// The two ruby picks call NPCWheelCommitRuby with the fixed pairs 1, 0 and 2, 1. No
			// index is parsed from the name.
			Singleton<ScenePlayUI>.Instance.NPCWheelCommitRuby (1, 0);
			break;
		}
		case "Sprite NPC Wheel Ruby Pick 2":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.NPCWheelCommitRuby (2, 1);
			break;
		}
		case "Sprite TheDark Frame 1":case "Sprite TheDark Frame 2":case "Sprite TheDark Frame 3":case "Sprite TheDark Frame 4":case "Sprite TheDark Frame 5":
		case "Sprite TheDark Frame 6":case "Sprite TheDark Frame 7":case "Sprite TheDark Frame 8":case "Sprite TheDark Frame 9":case "Sprite TheDark Frame 10":
		case "Sprite TheDark Frame 11":case "Sprite TheDark Frame 12":case "Sprite TheDark Frame 13":case "Sprite TheDark Frame 14":case "Sprite TheDark Frame 15":
		case "Sprite TheDark Frame 16":case "Sprite TheDark Frame 17":case "Sprite TheDark Frame 18":case "Sprite TheDark Frame 19":case "Sprite TheDark Frame 20":
		case "Sprite TheDark Frame 21":case "Sprite TheDark Frame 22":case "Sprite TheDark Frame 23":case "Sprite TheDark Frame 24":case "Sprite TheDark Frame 25":
		case "Sprite TheDark Frame 26":case "Sprite TheDark Frame 27":case "Sprite TheDark Frame 28":case "Sprite TheDark Frame 29":case "Sprite TheDark Frame 30":
		{
			// TheDark frames carry the number in word 3, so Sprite TheDark Frame 30 gives idx 29,
			// and the selection range is 0 to 29.
			idx = int.Parse (str.Split (' ')[3]) - 1;
			
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.NPCTheDarkSelect (idx);
			break;
		}
		case "Sprite NPC TheDark OK":
		{
			// Both OK buttons call NPCTheDarkOK, passing true for the plain OK and false for the
			// Ruby variant. No sound is played here.
			Singleton<ScenePlayUI>.Instance.NPCTheDarkOK (true);
			break;
		}
		case "Sprite NPC TheDark OK Ruby":
		{
			Singleton<ScenePlayUI>.Instance.NPCTheDarkOK (false);
			break;
		}
		case "Sprite NPC TheDark Cancel":
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.NO_PROBLEM, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCTheDarkDO ();
			break;
		}
		case "Sprite NPC Synthesis Cancel":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCSynthesisDO ();
			break;
		}
		case "Sprite Change 1":case "Sprite Change 2":case "Sprite Change 3":case "Sprite Change 4":case "Sprite Change 5":
		{
			// Change and Reverse names carry the number in word 2, so Sprite Change 5 gives idx 4.
			// The same slot number drives MaterialChange here and MaterialChangeReverse below.
			idx = int.Parse (str.Split (' ')[2]) - 1;
			Singleton<ScenePlayUI>.Instance.MaterialChange (idx);
			break;
		}
		case "Sprite Reverse 1":case "Sprite Reverse 2":case "Sprite Reverse 3":case "Sprite Reverse 4":case "Sprite Reverse 5":
		{
			idx = int.Parse (str.Split (' ')[2]) - 1;
			Singleton<ScenePlayUI>.Instance.MaterialChangeReverse (idx);
			break;
		}
		case "Sprite NPC Synthesis MatBuy":
		{
			// Buying material plays no sound here.
			Singleton<ScenePlayUI>.Instance.MatBuy ();
			break;
		}
		case "Sprite NPC Exchange OK":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.ExchangeCommit ();
			break;
		}
		case "Sprite NPC Exchange Cancel":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelNPCExchangeDO ();
			break;
		}
			
		case "Sprite RecoveryCancel":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelRecovery (false);
			break;
		}
		case "Sprite RecoveryConfirm":
		{
			
			// The cloud load starts only when CloudCheck on RzkSlot is not 4; otherwise a failure
			// sound and a toast are shown and nothing is loaded. On the load path, the cover panel
			// is shown, CloudLoadNext is set and CLOUD_SAVE is incremented, all before
			// RzSocial.LoadFromCloud(0) is called.
			if (Singleton<RzkSlot>.Instance.CloudCheck != 4)
			{
				Singleton<ScenePlayUI>.Instance.TogglePanelCover (true);
				RzConst.CloudLoadNext = true;
				Singleton<RzPlayerPrefs>.Instance.CLOUD_SAVE++;
				
				RzSocial.LoadFromCloud (0);
			}
			else
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.UPGRADE_FAIL, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "편법 사용 방지! 먼저 저장이 필요합니다", "Oops! You do not use it now", string.Empty, string.Empty, string.Empty, 1.5f);
			}

			break;
		}
		case "Sprite CloudSave":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			
			// The flag is set before the cover panel and SaveToCloud, so it is already true when
			// that call runs.
			RzConst.CloudSaveNext = true;
			Singleton<ScenePlayUI>.Instance.TogglePanelCover (true);
			Singleton<RzkCommon>.Instance.SaveToCloud ();
			break;
		}
		case "Sprite CloudRestore":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			// Restore only opens the recovery panel. The load itself happens on Sprite
			// RecoveryConfirm above.
			Singleton<ScenePlayUI>.Instance.TogglePanelRecovery (true);

			break;
		}
		case "Sprite BackCancel":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelBack (false);

			break;
		}
		case "Sprite BackOK":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<RzSceneManager>.Instance.LoadSceneLobby ();

			break;
		}
		case "Sprite BackToTown":
		{
			Singleton<RzSceneManager>.Instance.LoadSceneStage (0, false);
			break;
		}
		case "Sprite Item Buy 1":case "Sprite Item Buy 2":case "Sprite Item Buy 3":case "Sprite Item Buy 4":
		{
			// Item names carry the number in word 3, so Sprite Item Buy 4 gives idx 3. The gold
			// spend sound plays before ItemBuy runs, whatever the purchase outcome.
			idx = int.Parse (str.Split (' ')[3]) - 1;
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.GOLD_SPEND, false);
			Singleton<ScenePlayUI>.Instance.ItemBuy (idx);
			break;
		}
		case "Sprite Restore":
		{
			// Restoring purchases goes straight to the RzIAP singleton rather than through
			// ScenePlayUI.
			Singleton<RzIAP>.Instance.RestorePurchases ();
			break;
		}

		case "Sprite Battle Skill A":
		{
			// Skill buttons A to D map in order to BLUE, GREEN, PURPLE and RED. No sound is played
			// here.
			Singleton<ScenePlayUI>.Instance.CastSkill (RzConst.ACTIVE_SKILL_TYPE.BLUE);
			break;
		}
		case "Sprite Battle Skill B":
		{
			Singleton<ScenePlayUI>.Instance.CastSkill (RzConst.ACTIVE_SKILL_TYPE.GREEN);
			break;
		}
		case "Sprite Battle Skill C":
		{
			Singleton<ScenePlayUI>.Instance.CastSkill (RzConst.ACTIVE_SKILL_TYPE.PURPLE);
			break;
		}
		case "Sprite Battle Skill D":
		{
			Singleton<ScenePlayUI>.Instance.CastSkill (RzConst.ACTIVE_SKILL_TYPE.RED);
			break;
		}
		case "Sprite Battle Giveup":
		{
			// Giving up only opens the quit panel. Sprite BattleQuitOK closes that panel before
			// calling BattleGiveup, and the cancel button just closes it.
			Singleton<ScenePlayUI>.Instance.TogglePanelBattleQuit (true);
			break;
		}
		case "Sprite BattleQuitOK":
		{
			Singleton<ScenePlayUI>.Instance.TogglePanelBattleQuit (false);
			Singleton<ScenePlayUI>.Instance.BattleGiveup ();
			break;
		}
		case "Sprite BattleQuitCancel":
		{
			Singleton<ScenePlayUI>.Instance.TogglePanelBattleQuit (false);
			break;
		}
		case "Sprite BattleResult OK":
		{
			// Order on confirming the result: the shadow panel is switched off with 5 as its
			// second argument, the result is hidden, and then AfterBattleReset runs.
			Singleton<ScenePlayUI>.Instance.TogglePanelShadow (false, 5);
			Singleton<ScenePlayUI>.Instance.HideBattleResult ();
			Singleton<ScenePlayUI>.Instance.AfterBattleReset ();
			break;
		}
		case "Sprite GameOver Confirm":
		{
			Singleton<RzSceneManager>.Instance.LoadSceneStage (0, false);
			break;
		}
		case "Sprite AskReview Later":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelAskReview (false);
			break;
		}
		case "Sprite AskReview Now":
		{
			// Opens RzConst.MARKET_URL through Application.OpenURL and then closes the review
			// panel. Sprite AskReview Later only closes the panel.
			Application.OpenURL (RzConst.MARKET_URL);
			Singleton<ScenePlayUI>.Instance.TogglePanelAskReview (false);
			break;
		}
		case "Sprite Research Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelResearchDO ();
			break;
		}
		case "Sprite Tab Gold Frame":case "Sprite Tab Ruby Frame":
		{
			// These tab buttons only play a sound in this handler.
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			break;
		}
		case "Sprite Gold Research 1":case "Sprite Gold Research 2":case "Sprite Gold Research 3":
		case "Sprite Gold Research 4":case "Sprite Gold Research 5":case "Sprite Gold Research 6":
		{
			// Research names carry the number in word 3, so Sprite Gold Research 6 gives idx 5.
			// Gold and ruby research share ResearchUpgrade, told apart by true for gold and false
			// for ruby.
			idx = int.Parse (str.Split (' ')[3]) - 1;
			
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.ResearchUpgrade (idx, true);
			break;
		}
		case "Sprite Ruby Research 1":case "Sprite Ruby Research 2":case "Sprite Ruby Research 3":
		case "Sprite Ruby Research 4":case "Sprite Ruby Research 5":case "Sprite Ruby Research 6":
		{
			idx = int.Parse (str.Split (' ')[3]) - 1;
			
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			Singleton<ScenePlayUI>.Instance.ResearchUpgrade (idx, false);
			break;
		}
		case "Sprite Shop Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			Singleton<ScenePlayUI>.Instance.TogglePanelShopDO ();
			break;
		}
		case "Sprite Tab Limited Frame":
		case "Sprite Tab Buff Frame":
		{
			// The limited and buff tabs also only play a sound here.
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
			break;
		}
		
		//IAP
		case "Sprite IAP Limited 1":
		{
			// Each purchase button maps to one RzIAP.PRODUCT_NAME value in its own case. No index
			// is parsed and no sound is played, so a new product button needs a new case.
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.LIMITED_STEP1);
			break;
		}
		case "Sprite IAP Limited 2":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.LIMITED_STEP2);
			break;
		}
		case "Sprite IAP Limited 3":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.LIMITED_STEP3);
			break;
		}
		case "Sprite IAP Limited 4":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.LIMITED_STEP4);
			break;
		}
		case "Sprite IAP Buff 1":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.BUFF1);
			break;
		}
		case "Sprite IAP Buff 2":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.BUFF2);
			break;
		}
		case "Sprite IAP Buff 3":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.BUFF3);
			break;
		}
		case "Sprite IAP Buff 4":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.BUFF4);
			break;
		}
		case "Sprite IAP Buff 5":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.BUFF5);
			break;
		}		
		case "Sprite IAP Buff 6":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.BUFF6);
			break;
		}		
		case "Sprite IAP Buff 7":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.BUFF7);
			break;
		}

		//rby
		case "Sprite IAP Ruby 1":
		{
			// Ruby buttons 1 to 5 map in order to the RUBY_2200, RUBY_5500, RUBY_11000, RUBY_22000
			// and RUBY_33000 products.
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.RUBY_2200);
			break;
		}
		case "Sprite IAP Ruby 2":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.RUBY_5500);
			break;
		}
		case "Sprite IAP Ruby 3":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.RUBY_11000);
			break;
		}
		case "Sprite IAP Ruby 4":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.RUBY_22000);
			break;
		}
		case "Sprite IAP Ruby 5":
		{
			Singleton<ScenePlayUI>.Instance.CommitPurchase (RzIAP.PRODUCT_NAME.RUBY_33000);
			break;
		}

		case "Sprite Stage Prog 1":case "Sprite Stage Prog 2":case "Sprite Stage Prog 3":
		case "Sprite Stage Prog 4":case "Sprite Stage Prog 5":
		{
			// Stage names carry the number in word 3, so Sprite Stage Prog 3 gives idx 2.
			idx = int.Parse (str.Split (' ')[3]) - 1;
			
			// From idx 1 upward, the previous stage's flag, WORLDMAP_UNLOCK[idx - 1], must be set.
			// For stage 1, idx is 0 and the && stops before the array is read, so index -1 is
			// never used.
			if ((1 <= idx) && (!Singleton<RzkSlot>.Instance.WORLDMAP_UNLOCK[idx - 1]))
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.UPGRADE_FAIL, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "직전 스테이지를 완료하세요", "Complete Prior Stages First", "ขั้นตอนก่อนให้เสร็จสมบูรณ์ก่อน", "Tahapan Awal Lengkap Pertama", "完成先期階段", 1.5f);
			}
			else
			{
				// Stored one-based, so idx 2 becomes stage 3, because Sprite Difficulty Yes later
				// copies this value straight into CURRENT_STAGE_IDX and loads that stage.
				RzConst.selectedWorldMapStage = idx + 1;
				
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_HAMMER, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelWorldMapConfirm (true, idx);
			}
			break;
		}
		case "Sprite WorldMap Close":
		{
			// Closing the world map plays no sound.
			Singleton<ScenePlayUI>.Instance.TogglePanelWorldMapDO ();
			break;
		}
		
		case "Sprite Diff 1":case "Sprite Diff 2":case "Sprite Diff 3":case "Sprite Diff 4":
		case "Sprite Diff 5":case "Sprite Diff 6":case "Sprite Diff 7":
		{
			// Diff names carry the number in word 2, so Sprite Diff 1 to 7 give idx 0 to 6 for
			// SelectDifficulty.
			idx = int.Parse (str.Split (' ')[2]) - 1;
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_LIGHT, false);
			Singleton<ScenePlayUI>.Instance.SelectDifficulty (idx);
			break;
		}
		case "Sprite Next Phase":
		{
			// A level below 100 gets a voice line and a toast, and OnClick returns. At 100 or
			// above, only a different toast is shown.
			if (Singleton<RzkSlot>.Instance.LV < 100)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.NEGATIVE_F, false);
				Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "Lv.100 이상만 접근 가능합니다", "Lv.100 is required", "จำเป็นต้องใช้ Lv.100", "Lv.100 diperlukan", "需要Lv.100", 1.5f);
				return;
			}
			
			Singleton<ScenePlayUI>.Instance.TogglePanelToast (true, "피라미드 오른쪽의 게이트로 가세요", "Go to the Gate on the right of Pyramid", "ไปที่ประตูทางด้านขวาของพีระมิด", "Pergilah ke Gerbang di sebelah kanan Piramida", "去金字塔右邊的門", 1.5f);
			break;
		}
		case "Sprite Difficulty No":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			// Declining closes the confirm panel with 0 as the stage argument and leaves
			// selectedWorldMapStage as it was.
			Singleton<ScenePlayUI>.Instance.TogglePanelWorldMapConfirm (false, 0);
			break;
		}
		case "Sprite Difficulty Yes":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			
			Singleton<ScenePlayUI>.Instance.TogglePanelWorldMapConfirm (false, 0);
			Debug.LogFormat("Diff Yes - selectedMapStage:{0}", RzConst.selectedWorldMapStage);
			// Uses whatever stage Sprite Stage Prog last stored. The value is saved to
			// CURRENT_STAGE_IDX first and then read back from there as the stage to load.
			Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX = RzConst.selectedWorldMapStage;
			Singleton<RzSceneManager>.Instance.LoadSceneStage (Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX, false);
			break;
		}
		
		case "Sprite SpecialMask":
		{
			break;
		}
		
		//Skill Container
		
		case "Sprite Skill Passive 1":case "Sprite Skill Passive 2":case "Sprite Skill Passive 3":
		case "Sprite Skill Passive 4":
		{
			// Skill buttons keep the one-based number, so Sprite Skill Passive 3 passes 3, unlike
			// the other numbered families, which subtract one. Each colour below parses the same
			// way and plays its own hit sound before calling its matching SetSkill method.
			idx = int.Parse (str.Split (' ')[3]);
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT7, false);
			Singleton<ScenePlayUI>.Instance.SetSkill_Passive (idx);
			break;
		}
		case "Sprite Skill Blue 1":case "Sprite Skill Blue 2":case "Sprite Skill Blue 3":
		case "Sprite Skill Blue 4":
		{
			idx = int.Parse (str.Split (' ')[3]);
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT_BLUE, false);
			Singleton<ScenePlayUI>.Instance.SetSkill_Blue (idx);
			break;
		}
		case "Sprite Skill Green 1":case "Sprite Skill Green 2":case "Sprite Skill Green 3":
		case "Sprite Skill Green 4":
		{
			idx = int.Parse (str.Split (' ')[3]);
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT_GREEN, false);
			Singleton<ScenePlayUI>.Instance.SetSkill_Green (idx);
			break;
		}
		case "Sprite Skill Purple 1":case "Sprite Skill Purple 2":case "Sprite Skill Purple 3":
		case "Sprite Skill Purple 4":
		{
			idx = int.Parse (str.Split (' ')[3]);
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT_PURPLE, false);
			Singleton<ScenePlayUI>.Instance.SetSkill_Purple (idx);
			break;
		}
		case "Sprite Skill Red 1":case "Sprite Skill Red 2":case "Sprite Skill Red 3":
		case "Sprite Skill Red 4":
		{
			idx = int.Parse (str.Split (' ')[3]);
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT_RED, false);
			Singleton<ScenePlayUI>.Instance.SetSkill_Red (idx);
			break;
		}

		case "Sprite Skills Close":
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.BUTTON_NORMAL, false);
			// Closing the skills panel plays the normal button sound.
			Singleton<ScenePlayUI>.Instance.TogglePanelSkillsDO ();
			break;
		}

		}
	}
}
