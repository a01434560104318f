using System;

// The actions that other open issues write; until then each says which issue it waits for.
public partial class ScenePlayUI
{
	private const string NPC = "the issue \"NPCs and progression\"";

	public void NPCHunterReward() { throw new NotImplementedException(NPC); }
	public void NPCArtisanUpgrade() { throw new NotImplementedException(NPC); }
	public void NPCAssassinEnter() { throw new NotImplementedException(NPC); }
	public void NPCPotionPurchase() { throw new NotImplementedException(NPC); }
	public void NPCPotionMaxPurchase() { throw new NotImplementedException(NPC); }
	public void NPCTheDarkSelect(int idx) { throw new NotImplementedException(NPC); }
	public void NPCTheDarkOK(bool byGold) { throw new NotImplementedException(NPC); }
	public void SetSkill_Passive(int idx) { throw new NotImplementedException(NPC); }
	public void SetSkill_Blue(int idx) { throw new NotImplementedException(NPC); }
	public void SetSkill_Green(int idx) { throw new NotImplementedException(NPC); }
	public void SetSkill_Purple(int idx) { throw new NotImplementedException(NPC); }
	public void SetSkill_Red(int idx) { throw new NotImplementedException(NPC); }
}
