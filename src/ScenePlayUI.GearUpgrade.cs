/*
 * Runs the upgrade, level-up, enchant and +10 artifact reset panels for the worn gear picked by
 * RzConst.selectedInvenLIdx, and shows a set's effect sprites. Each Toggle method fills its label
 * with the costs, and each commit checks and pays through Spend before it changes the gear. After
 * that it refreshes the view with GearChanged and CurrentEQItemInvenL. Material costs travel as
 * flat int arrays of type and amount pairs, so the same array drives both the shown text and the
 * payment. An upgrade takes two calls: UpgradeGearCommit pays and stores the roll in
 * upgradeSucceeded, and UpgradeGearResult, called afterwards, applies that roll.
 */
using UnityEngine;
using DG.Tweening;

public partial class ScenePlayUI : Singleton<ScenePlayUI>
{
	void ShowSetFX(int setIdx)
	{
		// Each extra piece of the set unlocks one more sprite. For example, setIdx 0 with a count
		// of 3 shows "set1_1", "set1_2" and a padlock, and any count not listed falls to the
		// default and shows all three.
		switch (rzkSlot.SET_COUNT[setIdx])
		{
			case 0:
			case 1:
				sprInvenLGearSetFX[0].spriteName = "padlock_3";
				sprInvenLGearSetFX[1].spriteName = "padlock_3";
				sprInvenLGearSetFX[2].spriteName = "padlock_3";
				break;
			case 2:
				sprInvenLGearSetFX[0].spriteName = string.Format("set{0}_1", setIdx + 1);
				sprInvenLGearSetFX[1].spriteName = "padlock_3";
				sprInvenLGearSetFX[2].spriteName = "padlock_3";
				break;
			case 3:
				sprInvenLGearSetFX[0].spriteName = string.Format("set{0}_1", setIdx + 1);
				sprInvenLGearSetFX[1].spriteName = string.Format("set{0}_2", setIdx + 1);
				sprInvenLGearSetFX[2].spriteName = "padlock_3";
				break;
			default:
				sprInvenLGearSetFX[0].spriteName = string.Format("set{0}_1", setIdx + 1);
				sprInvenLGearSetFX[1].spriteName = string.Format("set{0}_2", setIdx + 1);
				sprInvenLGearSetFX[2].spriteName = string.Format("set{0}_3", setIdx + 1);
				break;
		}
	}

	/// <summary>
	/// Holds the roll between paying in UpgradeGearCommit and applying it in UpgradeGearResult.
	/// </summary>
	private bool upgradeSucceeded;

	private EquipInInven SelectedWornGear()
	{
		// Every panel in this class acts on this single entry, so the selected index must point
		// inside the list.
		return rzkSlot.lstEquipInvenL[RzConst.selectedInvenLIdx];
	}

	/// <summary>
	/// Pays gold and materials (type, amount), or refuses with a message when either is short.
	/// </summary>
	private bool Spend(long gold, params int[] materials)
	{
		if (rzkCommon.GOLD < gold)
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NOT_ENOUGH_GOLD_F);
			TogglePanelToast(true, RzConst.KOR_NOT_ENOUGH_GOLD, RzConst.ENG_NOT_ENOUGH_GOLD, RzConst.TH_NOT_ENOUGH_GOLD, RzConst.IND_NOT_ENOUGH_GOLD, RzConst.TW_NOT_ENOUGH_GOLD);
			return false;
		}
		// Materials come in pairs, with the type at even indexes and the amount right after it, so
		// the array length must be even.
		for (int i = 0; i < materials.Length; i += 2)
		{
			// A material listed twice is checked for its whole amount.
			int need = 0;
			// For example, {5,20,5,10} with 25 of material 5 gives need = 30 on the first pair,
			// and the call is refused even though each pair alone would fit.
			for (int j = i; j < materials.Length; j += 2)
			{
				need += materials[j] == materials[i] ? materials[j + 1] : 0;
			}
			if (rzkCommon.Material[materials[i]] < need)
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
				TogglePanelToast(true, "재료가 부족합니다", "Not enough MATERIALS", "วัสดุไม่เพียงพอ", "Tidak cukup bahan", "材料不夠");
				return false;
			}
		}
		// Nothing is deducted until every check has passed, so a refusal leaves gold and materials
		// unchanged.
		AddGold(-gold);
		for (int i = 0; i < materials.Length; i += 2)
		{
			AddMaterial(-materials[i + 1], materials[i]);
		}
		return true;
	}

	/// <summary>
	/// Pays rubies, or refuses with a message when they are short.
	/// </summary>
	private bool SpendRuby(int rubies)
	{
		if (rzkCommon.GEMSTONE < rubies)
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NOT_ENOUGH_RUBY_F);
			TogglePanelToast(true, RzConst.KOR_NOT_ENOUGH_RUBY, RzConst.ENG_NOT_ENOUGH_RUBY, RzConst.TH_NOT_ENOUGH_RUBY, RzConst.IND_NOT_ENOUGH_RUBY, RzConst.TW_NOT_ENOUGH_RUBY);
			return false;
		}
		AddRuby(-rubies);
		return true;
	}

	private static string MaterialText(int[] materials)
	{
		string text = string.Empty;
		for (int i = 0; i < materials.Length; i += 2)
		{
			// Each pair adds two spaces, the material's sprite name and its amount, so {5,20}
			// yields the name for 5 followed by " x20".
			text += string.Format("  {0} x{1}", RzConst.material_spritename[materials[i]], materials[i + 1]);
		}
		return text;
	}

	private int[] UpgradeMaterials(EquipInInven gear)
	{
		// The pairs are type then quantity: the first quantity depends only on the upgrade level,
		// the second on the level and the class.
		return new[] { Balance.EquipUpg_Material1_Type(gear.Class), Balance.EquipUpg_Material1_Quantity(gear.UpgLv),
			Balance.EquipUpg_Material2_Type(gear.Class, gear.Type), Balance.EquipUpg_Material2_Quantity(gear.UpgLv, gear.Class) };
	}

	public void TogglePanelEquipUpgrade(bool flag)
	{
		NGUITools.SetActive(panelEquipUpgrade, flag);
		if (flag)
		{
			EquipInInven gear = SelectedWornGear();
			// For example, at UpgLv 3 the label begins "+3 > +4", then the success percent, the
			// gold with thousands separators and the material list.
			lblEquipUpgInfo.text = string.Format("+{0} > +{1}  {2}%\n{3:N0} G{4}", gear.UpgLv, gear.UpgLv + 1, Balance.EquipUpgSuccessRate(gear.UpgLv),
				Balance.GetGold_Upgrade(gear.Extra, gear.UpgLv, gear.Class), MaterialText(UpgradeMaterials(gear)));
		}
	}

	/// <summary>
	/// Pays for the upgrade and rolls it; the result comes when its effect has played.
	/// </summary>
	public void UpgradeGearCommit()
	{
		EquipInInven gear = SelectedWornGear();
		if (!Spend(Balance.GetGold_Upgrade(gear.Extra, gear.UpgLv, gear.Class), UpgradeMaterials(gear)))
		{
			return;
		}
		// The integer Range gives 0 to 99, so a rate of 30 succeeds on 30 of 100 values, a rate of
		// 100 or more always succeeds and 0 never does.
		upgradeSucceeded = UnityEngine.Random.Range(0, 100) < Balance.EquipUpgSuccessRate(gear.UpgLv);
		dtEquipUpgFX.ShowFX();
	}

	public void UpgradeGearResult()
	{
		EquipInInven gear = SelectedWornGear();
		if (upgradeSucceeded)
		{
			// The step is taken from the current UpgLv, so it must be read before the increment
			// below.
			gear.StatValue += Balance.EquipUpgStep(gear.StatType, gear.UpgLv, gear.Class, gear.Extra);
			gear.UpgLv++;
			Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.UPGRADE_SUCCESS);
			myAHL.showFX_EquipUpgSuccess();
			AddQuestValue(7, 1);
		}
		else
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.UPGRADE_FAIL);
			TogglePanelToast(true, "강화에 실패했습니다", "Upgrade failed", "อัปเกรดล้มเหลว", "Peningkatan gagal", "升級失敗");
		}
		// Both outcomes close the panel and refresh the view; a failed roll keeps the cost already
		// paid.
		TogglePanelEquipUpgrade(false);
		GearChanged();
		CurrentEQItemInvenL(RzConst.selectedInvenLIdx);
	}

	public void TogglePanelEquipLevelUp(bool flag)
	{
		NGUITools.SetActive(panelEquipLevelUp, flag);
		if (flag)
		{
			EquipInInven gear = SelectedWornGear();
			lblEquipLevelUpInfo.text = string.Format("Lv.{0} > Lv.{1} (Max Lv.{2})\n+{3}  {4:N0} G", gear.Extra, gear.Extra + 1,
				Balance.GetLevelUpLimitByClass(gear.Class), Balance.EquipLevelUpStep(gear.StatValue), Balance.GetGold_LevelUp(gear.Extra));
		}
	}

	/// <summary>
	/// Raises the gear's level by one and its stat with it, up to its class's cap.
	/// </summary>
	public void LevelUpGearCommit()
	{
		EquipInInven gear = SelectedWornGear();
		// Extra is the gear's level here, and the cap check runs before any gold is taken.
		if (gear.Extra >= Balance.GetLevelUpLimitByClass(gear.Class))
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.IMPOSSIBLE_F);
			TogglePanelToast(true, "최대 레벨입니다", "This gear is at its max level", "ระดับสูงสุดแล้ว", "Sudah level maksimal", "已達最高等級");
			return;
		}
		// A level-up costs gold only, with no materials.
		if (!Spend(Balance.GetGold_LevelUp(gear.Extra)))
		{
			return;
		}
		// The step is computed from the stat before it grows, so each level adds an amount based
		// on the old value.
		gear.StatValue += Balance.EquipLevelUpStep(gear.StatValue);
		gear.Extra++;
		myAHL.showGearLevelUp();
		GearChanged();
		// Reopening the panel rewrites the label with the next level's numbers so the player can
		// level again right away.
		TogglePanelEquipLevelUp(true);
		CurrentEQItemInvenL(RzConst.selectedInvenLIdx);
	}

	private int[] ChangeMaterials(EquipInInven gear)
	{
		// Enchanting always charges the base quantities of upgrade level 0, whatever the gear's
		// current level.
		return new[] { Balance.EquipChange_Material1Type(gear.Class), Balance.EquipUpg_Material1_Quantity(0),
			Balance.EquipChange_Material2Type(gear.Class), Balance.EquipUpg_Material2_Quantity(0, gear.Class) };
	}

	public void TogglePanelEquipChange(bool flag)
	{
		NGUITools.SetActive(panelEquipChange, flag);
		if (flag)
		{
			EquipInInven gear = SelectedWornGear();
			lblEquipChangeInfo.text = string.Format("{0:N0} G{1}", Balance.GetGold_Change(gear.Extra, gear.Class), MaterialText(ChangeMaterials(gear)));
		}
	}

	/// <summary>
	/// Enchanting rolls every attribute of the gear again.
	/// </summary>
	public void EquipChangeOK()
	{
		EquipInInven gear = SelectedWornGear();
		if (!Spend(Balance.GetGold_Change(gear.Extra, gear.Class), ChangeMaterials(gear)))
		{
			return;
		}
		RollAttributes(gear);
		Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.EQUIP_MIXER_SHORT);
		GearChanged();
		CurrentEQItemInvenL(RzConst.selectedInvenLIdx);
	}

	public void TogglePanelEquipHellUp(bool flag)
	{
		NGUITools.SetActive(panelEquipHellUp, flag);
		if (flag)
		{
			// These pairs repeat the ones HellUpFirst and HellUpSecond pay, so the shown cost
			// matches only while both stay the same.
			lblEquipHellUpInfo.text = string.Format("+10 Artifact\n1:{0}\n2:{1}", MaterialText(new[] { 5, 20 }), MaterialText(new[] { 6, 3 }));
		}
	}

	/// <summary>
	/// The ultimate upgrade of an artifact at +10 or more: its base stat grows 17% to 24% and its
	/// upgrade level starts again. The first way pays with artifact materials, the second with dark
	/// stones.
	/// </summary>
	private void HellUp(params int[] materials)
	{
		EquipInInven gear = SelectedWornGear();
		// Classes compare as ordered ints, so any class at or above ARTIFACT passes this test.
		if (gear.Class < (int)EquipClass.ARTIFACT || gear.UpgLv < 10)
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.IMPOSSIBLE_F);
			TogglePanelToast(true, "+10 유물만 가능합니다", "Only a +10 Artifact can", "เฉพาะอาร์ทิแฟกต์ +10", "Hanya Artefak +10", "只有+10神器");
			return;
		}
		// Only materials are charged here, since the gold cost is zero.
		if (!Spend(0, materials))
		{
			return;
		}
		// For example, a stat of 1000 times 1.2 becomes 1200; the cast drops any fraction.
		gear.StatValue = (int)(gear.StatValue * UnityEngine.Random.Range(1.17f, 1.24f));
		// The reset means the gear must climb back to +10 before it can take this step again.
		gear.UpgLv = 0;
		Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.UPGRADE_SUCCESS);
		TogglePanelEquipHellUp(false);
		GearChanged();
		CurrentEQItemInvenL(RzConst.selectedInvenLIdx);
	}

	public void HellUpFirst()
	{
		HellUp(5, 20);
	}

	public void HellUpSecond()
	{
		HellUp(6, 3);
	}

	public void TogglePanelSetFX(bool flag)
	{
		NGUITools.SetActive(panelSetFX, flag);
	}
}
