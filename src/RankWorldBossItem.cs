/*
 * Fills one world boss ranking row, deriving a tier badge and a floor label from the numeric tier
 * string alongside face, nickname, rank and time.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankWorldBossItem : MonoBehaviour 
{
    #region Fields
    public UISprite sprRankIdxBack;
    public UISprite sprRankCharFace;

	public UISprite sprRankSign;

    public UILabel lblRankIdx;
    public UILabel lblRankNickname;

	public UILabel lblRankTier;
    public UILabel lblRankTime;
    #endregion

    #region Methods

    public void SetItemDetails(int rankRank, string charIdx, string RankNickname, string rankTier, string rankTime){

        if(rankRank == 1)
        {
            sprRankIdxBack.spriteName = "ribbon_on_stone_frame_gold";
        }
        else if(rankRank == 2)
        {
            sprRankIdxBack.spriteName = "ribbon_on_stone_frame_silver";
        }
        else if(rankRank == 3)
        {
            sprRankIdxBack.spriteName = "ribbon_on_stone_frame_bronze";
        }
        else
        {
            // Ranks outside 1 to 3 lose the gradient and keep the existing ribbon sprite.
            lblRankIdx.applyGradient = false;
        }

		// Integer division groups tiers by five: tier 12 gives rank_002, tiers 0 to 4 give
		// rank_000.
		sprRankSign.spriteName = string.Format("rank_{0:000}",(int.Parse(rankTier)/5)); 
        sprRankCharFace.spriteName = RzConst.CharFace[int.Parse(charIdx)];

		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			lblRankIdx.text = string.Format("{0}등", rankRank);
		}
		else
		{
			lblRankIdx.text = string.Format("{0}", rankRank);
		}

        lblRankNickname.text = RankNickname;
		// FloorFormat receives the tier minus one, so tier 12 is passed as 11.
		lblRankTier.text = Balance.FloorFormat((int.Parse(rankTier) - 1));
        lblRankTime.text = Balance.TimeRecordFormat(int.Parse(rankTime));
    }
    #endregion
}
