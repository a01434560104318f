using UnityEngine;
using DG.Tweening;

public partial class ScenePlayUI : Singleton<ScenePlayUI>
{
	/// <summary>
	/// Shows the three bonus-tier icons for one set: tier N unlocks at N+1 pieces, so counts 0–1
	/// lock all, 2 opens tier 1, 3 opens tier 2, 4 or more open all.
	/// </summary>
	void ShowSetFX(int setIdx)
	{
		switch (rzkSlot.SET_COUNT[setIdx])
		{
			case 0:
			case 1:
				sprInvenLGearSetFX[0].spriteName = "padlock_3";
				sprInvenLGearSetFX[1].spriteName = "padlock_3";
				sprInvenLGearSetFX[2].spriteName = "padlock_3";
				break;
			case 2:
				// Sprite names are 1-based, so setIdx 0 gives "set1_1".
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
}
