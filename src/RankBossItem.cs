/*
 * Fills one boss ranking row: medal ribbon for the top three, character face, nickname, localized
 * rank and tier labels, and a time record. The character index and time arrive as strings and are
 * parsed to int, so non-numeric text throws FormatException.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankBossItem : MonoBehaviour 
{
    #region Fields
    public UISprite sprRankIdxBack;
    public UISprite sprCharFace;

    public UILabel lblRankIdx;
    public UILabel lblRankNickname;

	public UILabel lblRankTier;
    public UILabel lblRankTime;

    #endregion

    #region Methods

    public void SetItemDetails(int rankRank, string charIdx, string RankNickname, string rankTier, string rankTime){

        // Ranks 1 to 3 get gold, silver and bronze ribbons; any other rank, including 0 or a
        // negative one, keeps the current background and only turns off the label gradient.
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
            // 4등 이후로는 폰트 그라데이션 색상도 바꿔야 한다
            lblRankIdx.applyGradient = false;
        }

        sprCharFace.spriteName = RzConst.CharFace[int.Parse(charIdx)];
		if(Application.systemLanguage == SystemLanguage.Korean)
		{
			lblRankIdx.text = string.Format("{0}등", rankRank);
			lblRankTier.text = string.Format("단계 {0}", rankTier);
		}
		else
		{
			lblRankIdx.text = string.Format("{0}", rankRank);
			lblRankTier.text = string.Format("Tier {0}", rankTier);
		}
        lblRankNickname.text = RankNickname;
        lblRankTime.text = string.Format("{0}", Balance.TimeRecordFormat(int.Parse(rankTime)));
    }
    #endregion
}
