/*
 * Counts the battle result's gold and XP labels up from zero to the earned values over 50 steps of
 * 0.045 seconds, about 2.25 seconds in all.
 */
using UnityEngine;

public partial class ScenePlayUI
{
	void ProcessVictoryGold(long earnedGold, long earnedXP)
	{
		Debug.Log("Victory Gold");

		StartCoroutine( this.earnedGold(earnedGold, earnedXP) );
	}

	System.Collections.IEnumerator earnedGold(long earnedGold, long earnedXP)
	{
		// Each step adds 2% of the total, so 50 steps reach it; the clamps keep rounding from
		// passing it.
		double step = earnedGold * 0.02;
		double stepXP = earnedXP * 0.02;
		double goldReward = 0;
		double xpReward = 0;

		for( int i = 0; i < 50; i++ )
		{
			goldReward += step;
			xpReward += stepXP;
			
			if( goldReward > earnedGold ) goldReward = earnedGold;
			if( xpReward > earnedXP ) xpReward = earnedXP;
			
			lblBattleResultGold.text	= string.Format("{0:N0}",goldReward);
			lblBattleResultXP.text		= string.Format("{0:N0}",xpReward);

			yield return new WaitForSeconds(0.045f);
		}
	}
}
