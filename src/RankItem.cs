/*
 * Fills one level ranking row with ribbon, face, signature sprite, nickname and level; unlike the
 * boss rows, the rank label always uses the Korean suffix.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RankItem : MonoBehaviour 
{
    #region Fields
    public UISprite sprRankIdxBack;
    public UISprite sprRankCharFace;
	public UISprite sprRankSign;

    public UILabel lblRankIdx;
    public UILabel lblRankNickname;
    public UILabel lblRankLv;
    #endregion

    #region Methods

    public void SetItemDetails(int rankRank, string charIdx, long rankLv, string RankNickname, string sign){

			if (rankRank == 1) {
				sprRankIdxBack.spriteName = "ribbon_on_stone_frame_gold";
			} else if (rankRank == 2) {
				sprRankIdxBack.spriteName = "ribbon_on_stone_frame_silver";
			} else if (rankRank == 3) {
				sprRankIdxBack.spriteName = "ribbon_on_stone_frame_bronze";
			} else {
				// 4등 이후로는 폰트 그라데이션 색상도 바꿔야 한다
				lblRankIdx.applyGradient = false;
			}

		// Checks run in order, so a sign containing both "art" and "mask" gets signature; a sign
		// with none of the three keeps its current sprite.
		if(sign.Contains("art")){
			sprRankSign.spriteName = "signature";
		}
		else if(sign.Contains("mask")){
			sprRankSign.spriteName = "signature_mask";
		}
		else if(sign.Contains("hell")){
			sprRankSign.spriteName = "hell";
		}

        sprRankCharFace.spriteName = RzConst.CharFace[int.Parse(charIdx)];
        lblRankIdx.text = string.Format("{0}등", rankRank);
        lblRankNickname.text = RankNickname;
        // rankLv 120 shows as "Lv.120".
        lblRankLv.text = string.Format("Lv.{0}", rankLv);
    }
    #endregion
}
