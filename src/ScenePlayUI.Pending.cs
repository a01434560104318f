using System;

// The actions that other open issues write; until then each says which issue it waits for.
public partial class ScenePlayUI
{
	private const string GEAR = "the issue \"Inventory and gear\"";
	private const string NPC = "the issue \"NPCs and progression\"";

	public void LoadInvenLGears() { throw new NotImplementedException(GEAR); }
	public void CurrentEQItem(string eqCode, int eClass, int upgLv, int type, long price, int statType, int statValue, int attrType1, float attrValue1, int extra, int attrType2, float attrValue2, int attrType3, float attrValue3, int attrType4, float attrValue4, int attrType5, float attrValue5, int atkSpd) { throw new NotImplementedException(GEAR); }
	public void CurrentEQItemInvenCommon() { throw new NotImplementedException(GEAR); }
	public void CurrentEQItemInvenL(int idx) { throw new NotImplementedException(GEAR); }
	public void OpenInvenLToo() { throw new NotImplementedException(GEAR); }
	public void AddEquipToInvenLAndBottom() { throw new NotImplementedException(GEAR); }
	public void InvenLTakeOff() { throw new NotImplementedException(GEAR); }
	public void RemoveEquipFromInvenR(RzConst.INVEN_GEAR_REMOVE_TYPE removeType) { throw new NotImplementedException(GEAR); }
	public void SellAllEquipFromInvenR(int eClass, bool isSell) { throw new NotImplementedException(GEAR); }
	public void MoveEquipToInvenCommon() { throw new NotImplementedException(GEAR); }
	public void DoBoxOpen(int boxIdx) { throw new NotImplementedException(GEAR); }
	public void TogglePanelEquipUpgrade(bool flag) { throw new NotImplementedException(GEAR); }
	public void UpgradeGearCommit() { throw new NotImplementedException(GEAR); }
	public void UpgradeGearResult() { throw new NotImplementedException(GEAR); }
	public void TogglePanelEquipLevelUp(bool flag) { throw new NotImplementedException(GEAR); }
	public void LevelUpGearCommit() { throw new NotImplementedException(GEAR); }
	public void TogglePanelEquipHellUp(bool flag) { throw new NotImplementedException(GEAR); }
	public void HellUpFirst() { throw new NotImplementedException(GEAR); }
	public void HellUpSecond() { throw new NotImplementedException(GEAR); }
	public void TogglePanelEquipChange(bool flag) { throw new NotImplementedException(GEAR); }
	public void EquipChangeOK() { throw new NotImplementedException(GEAR); }
	public void TogglePanelSetFX(bool flag) { throw new NotImplementedException(GEAR); }

	public void NPCHunterReward() { throw new NotImplementedException(NPC); }
	public void NPCArtisanUpgrade() { throw new NotImplementedException(NPC); }
	public void NPCAssassinEnter() { throw new NotImplementedException(NPC); }
	public void NPCPotionPurchase() { throw new NotImplementedException(NPC); }
	public void NPCPotionMaxPurchase() { throw new NotImplementedException(NPC); }
	public void NPCTheDarkSelect(int idx) { throw new NotImplementedException(NPC); }
	public void NPCTheDarkOK(bool byGold) { throw new NotImplementedException(NPC); }
	public void NPCWheelCommit(int idx, bool byTicket) { throw new NotImplementedException(NPC); }
	public void NPCWheelCommitRuby(int pick, int idx) { throw new NotImplementedException(NPC); }
	public void SetSkill_Passive(int idx) { throw new NotImplementedException(NPC); }
	public void SetSkill_Blue(int idx) { throw new NotImplementedException(NPC); }
	public void SetSkill_Green(int idx) { throw new NotImplementedException(NPC); }
	public void SetSkill_Purple(int idx) { throw new NotImplementedException(NPC); }
	public void SetSkill_Red(int idx) { throw new NotImplementedException(NPC); }
}
