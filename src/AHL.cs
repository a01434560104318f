/*
 * Spawns short-lived combat and reward feedback, such as floating damage and critical numbers,
 * currency and material gains, skill unlock banners, totems, masks and skill effects. Every
 * spawned object is made from a prefab and reparented under panelTopMost with worldPositionStays
 * false, so the position it was given is read as panel-local pixels. Start caches half of the UI
 * root's manual height, along with the character and monster world positions. The combatant
 * methods scale those cached positions by that factor to place effects over each fighter. Start
 * must run before any combatant method, or the factor is still zero and everything lands at the
 * panel origin.
 */
using System;
using UnityEngine;
using DG.Tweening;


public class AHL : MonoBehaviour
{
	/// <summary>
	/// Parent for every object spawned here; because SetParent is called with false, the prefab's
	/// local offset is kept relative to this panel.
	/// </summary>
	public GameObject 		panelTopMost = null;
	public GameObject		goCritical = null;						//크리티컬 출력을 위함
	public GameObject		goAttackDMG = null;						//공격처리 데미지 출력을 위함
	public GameObject		goGoldPlus = null;						//출력용
	public GameObject		goGemPlus = null;						//출력용
	public GameObject		goMonsterDied = null;					//몬스터가 죽을 대 흩날릴 분진을 위함
	public GameObject 		goSkillUnlock = null;					//업적 달성을 위한 출력시 쓰일 레이블
	public GameObject 		goQuestReward = null;					//퀘스트 출력
	public GameObject 		goQuestAura = null;						//퀘스트 별 효과 출력
	public GameObject		goGearLevelUp = null;					//장비 강화 성공 시 출력
	public GameObject		goCurse = null;							//상태이상 출력용
	public GameObject		goLevelUp = null;						//레벨업
	public GameObject 		goLevelUpLabel = null;					//레벨업 라벨
	public GameObject		goJobTemLight = null;					//승급 특수 연출
	public GameObject 		goMaterial = null;						//재료 획득 알림
	public GameObject 		goExplosion = null;						//1타에 대박 뜰 시 
	public GameObject 		goTotem = null;							//1타 월드보스 알림
	public GameObject		goMask = null;							//1타 년도별 표식
	public GameObject 		goEventLetter = null;					//15일 이벤트 한글자씩
	public GameObject		goWorldBossClassUp = null;				//월드보스 30여명 승급알림

	public UILabel			lblSkillUnlockName = null;				//스킬 이름
	public UILabel			lblSkillUnlockLv = null;				//스킬 레벨
	public UILabel			lblQuestRewardXP = null;				//퀘스트 경험치
	public UILabel			lblQuestTitle = null;					//퀘스트 이름
	public UISprite			sprskillUnlockIcon = null;				//스킬 아이콘 제작

	/// <summary>
	/// Indexed directly by (int)RzConst.SKILL_CODE, and showFX_EquipUpgSuccess reads slot 34, so
	/// the array order must follow the enum and hold at least 35 entries.
	/// </summary>
	public GameObject[]		goFX = null;
	private UIRoot			uiroot = null;
	/// <summary>
	/// Scale from cached world coordinates to panel pixels; it stays 0 until Start has run.
	/// </summary>
	private float			multiplier = 0f;



	public GameObject 		goCharacter = null;						//주인공 정보
	public GameObject 		goMonster = null;						//몬스터 정보



	/// <summary>
	/// Captured once in Start, so effects keep using this spot even if the character or monster
	/// moves later.
	/// </summary>
	private	Vector3			posCharacter;
	private Vector3			posMonster;



	void Start()
	{

		// Lookup is by exact object name; if no object has this name, Find returns null and the
		// GetComponent call throws.
		uiroot = GameObject.Find ("2.UI Root").GetComponent<UIRoot>();
		// With a manualHeight of 720 the factor is 360, so a cached x of 1.5 ends up at 540 in
		// panel space.
		multiplier = uiroot.manualHeight / 2f;					// 포지션의 정확도를 높이기 위해 곱셈을 함


		posCharacter	= goCharacter.transform.position;
		posMonster		= goMonster.transform.position;



		
	}
	// ============================================================================================================	PERSONAL
	
	
	
	public void showTotem(int totemIdx = 0)				//1타에 나오는 월드보스토템
	{
		GameObject			temItem = GameObjectUtil.Instantiate(goTotem, Vector3.zero);
		
		// Each of indices 0, 1 and 2 picks a sprite and parents the instance. Any other index
		// still creates the instance, but it keeps its prefab sprite and is never moved under the
		// panel.
		switch(totemIdx)
		{
		case 0:		//가시적 변화
			temItem.GetComponentInChildren<UISprite>().spriteName = "mask_t_01";
			temItem.transform.SetParent( panelTopMost.transform, false);
			
			break;
		case 1:		//재화적 가치
			temItem.GetComponentInChildren<UISprite>().spriteName = "totem_key";
			temItem.transform.SetParent( panelTopMost.transform, false);
			
			break;
		case 2:		//상징적 의미
			temItem.GetComponentInChildren<UISprite>().spriteName = "totem_bone";
			temItem.transform.SetParent( panelTopMost.transform, false);
			
			break;
		}
	}
	
	
	public void showSpecialMask(int maskIdx = 0)		//1타에 나오는 가면표시
	{
		GameObject			temItem = GameObjectUtil.Instantiate(goMask, Vector3.zero);
		
		// Index 0 yields "mask_01" and index 9 yields "mask_10", because the name is one-based and
		// padded to two digits.
		temItem.GetComponentInChildren<UISprite>().spriteName = string.Format("mask_{0:00}" , maskIdx + 1 );
		temItem.transform.SetParent( panelTopMost.transform, false);
		
	}
	
	public void showMaterial(int idx, int amount = 1)		//재료 획득시 donut 만들어내는것
	{
		GameObject			goMaterialTemp	=	null;
		
		
		
		goMaterialTemp		= GameObjectUtil.Instantiate(goMaterial, Vector3.zero);
		
		goMaterialTemp.transform.SetParent( panelTopMost.transform, false);
		
		// idx must be a valid index into RzConst.material_spritename, or the lookup throws after
		// the instance already exists.
		goMaterialTemp.GetComponentInChildren<UISprite>().spriteName = RzConst.material_spritename[idx];
		goMaterialTemp.GetComponentInChildren<UILabel>().text = string.Format("+{0}", amount);
		
		
	}
	
	public void showGoldPlus(long amount)		//골드 잉여되는걸 더해서 보여줌 줄여서 보여줌
	{
		GameObject		goGoldPlusTemp	=	null;
		
		
		
		goGoldPlusTemp = GameObjectUtil.Instantiate(goGoldPlus, Vector3.zero);
		
		goGoldPlusTemp.transform.SetParent( panelTopMost.transform, false);
		
		// N0 adds group separators following the current culture, so 1234567 shows as "+1,234,567"
		// under an English culture.
		goGoldPlusTemp.GetComponent<UILabel>().text = "+" + amount.ToString("N0");
		
	}
	
	public void showGemPlus(int amount = 1)		//젬 증감되는걸 더해서 보여줌 줄여서 보여줌
	{
		GameObject		goGemPlusTemp	=	null;
		
		
		
		goGemPlusTemp = GameObjectUtil.Instantiate(goGemPlus, Vector3.zero);
		
		goGemPlusTemp.transform.SetParent( panelTopMost.transform, false);
		
		goGemPlusTemp.GetComponent<UILabel>().text = "+" + amount.ToString("N0");
		
	}
	
	public void showEventLetter(int idx)		//연속 15일 이벤트 버튼
	{
		GameObject		goEventLetterTemp	=	null;
		
		goEventLetterTemp	= GameObjectUtil.Instantiate(goEventLetter, Vector3.zero);
		
		goEventLetterTemp.transform.SetParent( panelTopMost.transform, false);
		
		// Indices 0 to 6 each set one letter sprite; any other value leaves the prefab's own
		// sprite.
		switch(idx)
		{
			
		case 0:
			goEventLetterTemp.GetComponentInChildren<UISprite>().spriteName = "letter_t";
			break;
		case 1:
			goEventLetterTemp.GetComponentInChildren<UISprite>().spriteName = "letter_h";
			break;
		case 2:
			goEventLetterTemp.GetComponentInChildren<UISprite>().spriteName = "letter_e";
			break;
		case 3:
			goEventLetterTemp.GetComponentInChildren<UISprite>().spriteName = "letter_d";
			break;
		case 4:
			goEventLetterTemp.GetComponentInChildren<UISprite>().spriteName = "letter_a";
			break;
		case 5:
			goEventLetterTemp.GetComponentInChildren<UISprite>().spriteName = "letter_r";
			break;
		case 6:
			goEventLetterTemp.GetComponentInChildren<UISprite>().spriteName = "letter_k";
			break;
		}
		
		
		
	}

	
	public void showWorldBossClassUp(int rankIdx)		//월드보스 승급 알림
	{
		// Only ranks 20 or lower get a notice; rank 7 becomes "rank_007" through three-digit
		// padding.
		if(rankIdx <= 20)
		{
			GameObject		goWorldBossClassUpTemp	=	null;
			
			goWorldBossClassUpTemp	= GameObjectUtil.Instantiate(goWorldBossClassUp, Vector3.zero);
			
			goWorldBossClassUpTemp.transform.SetParent( panelTopMost.transform, false);
			
			
			goWorldBossClassUpTemp.GetComponent<UISprite>().spriteName = string.Format ("rank_{0:000}", rankIdx );
			
			
			
		}
	}
	
	public void showQuestComplete(int idx)
	{
		// Plays only the completion sound and spawns nothing.
		Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EVENT2, false);			//quest complete SFX 교체
	}
	
	public void showGearLevelUp()				//장비 uplevel 출력
	{
		Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.UPGRADE_SUCCESS, false);			//upgrade success SFX 교체
		GameObject		goGearLevelUpTemp	=	null;
		// The position is a fixed panel-local spot rather than one derived from a combatant.
		goGearLevelUpTemp = GameObjectUtil.Instantiate(goGearLevelUp, new Vector3(-930f, -80f, -3f));
		
		goGearLevelUpTemp.transform.SetParent( panelTopMost.transform, false);
		
		
	}
	
	public void showCurse()				//상태이상 출력용
	{
		GameObject		goCurseTemp	=	null;
		goCurseTemp = GameObjectUtil.Instantiate(goCurse, new Vector3(0f, 200f, -3f));
		
		goCurseTemp.transform.SetParent( panelTopMost.transform, false);
		
		
	}
	
	public void showSkillUnlock(int skillIdx, int skillLv, int iconIdx)				//스킬 언락되었을때 출력
	{
		
		GameObject		goSkillUnlockTemp	=	null;
		
		// Level 1 shows a localized "unlocked" word; any higher level shows "Lv." plus the number,
		// e.g. "Lv.3".
		if(skillLv == 1)
		{
			if(Application.systemLanguage == SystemLanguage.Thai)
			{
				lblSkillUnlockLv.text = "ปลดล็อค";
			}
			else if(Application.systemLanguage == SystemLanguage.Indonesian)
			{
				lblSkillUnlockLv.text = "membuka kunci";
			}
			else if(Application.systemLanguage == SystemLanguage.ChineseTraditional)
			{
				lblSkillUnlockLv.text = "開鎖";
			}
			else
			{
				lblSkillUnlockLv.text = "Unlocked";
			}
		}
		else
		{
			lblSkillUnlockLv.text = "Lv." + skillLv.ToString();
		}
		
		// The same skillIdx selects from a per-language name table, with English as the fallback,
		// so all four tables must share one index order.
		if(Application.systemLanguage == SystemLanguage.Thai)
		{
			lblSkillUnlockName.text = RzConst.SKILL_NAME_TH[skillIdx];
		}
		else if(Application.systemLanguage == SystemLanguage.Indonesian)
		{
			lblSkillUnlockName.text = RzConst.SKILL_NAME_IND[skillIdx];
		}
		else if(Application.systemLanguage == SystemLanguage.ChineseTraditional)
		{
			lblSkillUnlockName.text = RzConst.SKILL_NAME_TW[skillIdx];
		}
		else
		{
			lblSkillUnlockName.text = RzConst.SKILL_NAME_ENG[skillIdx];
		}
		
		// iconIdx % 5 picks the icon family (passive, blue, green, purple, red) and iconIdx / 5 +
		// 1 picks the tier. For example, 12 gives "skill_green3" and 15 gives "passive_4". Values
		// outside 0 to 19 leave the sprite name as the previous call set it.
		switch(iconIdx)
		{
		case 0:
		case 5:
		case 10:
		case 15:
			sprskillUnlockIcon.spriteName = string.Format("passive_{0}", iconIdx / 5 + 1);
			break;
		case 1:
		case 6:
		case 11:
		case 16:
			sprskillUnlockIcon.spriteName = string.Format("skill_blue{0}", iconIdx / 5 + 1);
			break;
		case 2:
		case 7:
		case 12:
		case 17:
			sprskillUnlockIcon.spriteName = string.Format("skill_green{0}", iconIdx / 5 + 1);
			break;
		case 3:
		case 8:
		case 13:
		case 18:
			sprskillUnlockIcon.spriteName = string.Format("skill_purple{0}", iconIdx / 5 + 1);
			break;
		case 4:
		case 9:
		case 14:
		case 19:
			sprskillUnlockIcon.spriteName = string.Format("skill_red{0}", iconIdx / 5 + 1);
			break;
		}
		
		// The labels and icon above are written before this instantiation, so they must be set
		// first for the same call.
		goSkillUnlockTemp = GameObjectUtil.Instantiate(goSkillUnlock, new Vector3(0f, -400f, 0f));
		
		goSkillUnlockTemp.transform.SetParent( panelTopMost.transform, false);
		
		
	}
	
	
	
	public void showCritical_MonsterGot()
	{
		GameObject	goCriticalTemp	=	null;
		Vector3		localPos			=	posMonster;		// 몬스터 포지션 가져옴
		
		// This nudges the critical marker up and to the right of the monster. A cached monster
		// position of (1.2, 0.3) with a factor of 360 becomes (468, 144).
		localPos.x			+=	0.1f;						// 해당 값 가공
		localPos.y			+=	0.1f;
		
		// Spawned at the panel origin, then tweened to the computed point rather than placed there
		// directly.
		goCriticalTemp = GameObjectUtil.Instantiate(goCritical, Vector3.zero);
		
		goCriticalTemp.transform.SetParent( panelTopMost.transform, false);
		
		Vector3 positemp = new Vector3(localPos.x * multiplier, localPos.y * multiplier, 0f);
		
		goCriticalTemp.GetComponent<TweenPos>().DoTweenPos(positemp);							//critical 피통통 튀어나옴
		
	}
	
	public void showCritical_CharacterGot()
	{
		GameObject	goCriticalTemp	=	null;
		Vector3		localPos			=	posCharacter;		// 캐릭터 포지션 가져옴
		
		// Mirrors the monster case: x is reduced, so the marker sits up and to the left of the
		// character.
		localPos.x			-=	0.1f;						// 해당 값 가공
		localPos.y			+=	0.1f;
		
		goCriticalTemp = GameObjectUtil.Instantiate(goCritical, Vector3.zero);
		
		goCriticalTemp.transform.SetParent( panelTopMost.transform, false);
		
		Vector3 positemp = new Vector3(localPos.x * multiplier, localPos.y * multiplier, 0f);
		
		goCriticalTemp.GetComponent<TweenPos>().DoTweenPos(positemp);							//critical 피통통 튀어나옴
	}
	
	public void showDMG_CharacterGot(long damage, int atkType = 0)
	{
		GameObject goDamageTemp	=	null;
		Vector3 		localPos			=	posCharacter;		// 캐릭터 포지션 가져옴
		
		// Random jitter of -0.1 to 0.2 world units keeps consecutive numbers from stacking
		// exactly. On the character side x leans right, while the monster version leans left.
		localPos.x			+=	UnityEngine.Random.Range(-0.1f, 0.2f);						// 해당 값 가공
		localPos.y			+=	UnityEngine.Random.Range(-0.1f, 0.2f);
		Vector3 positemp = new Vector3(localPos.x * multiplier, localPos.y * multiplier, 0f);
		goDamageTemp = GameObjectUtil.Instantiate(goAttackDMG, positemp);
		
		goDamageTemp.transform.SetParent( panelTopMost.transform, false);
		
		// Zero or negative damage shows "Miss" using an NGUI color tag. Otherwise the text is the
		// color code for atkType, then a minus sign and the grouped number, so 1500 shows as
		// "-1,500" in that color. atkType must index RzConst.AHL_TXT_COLOR_CODE.
		if(damage <= 0)
		{
			goDamageTemp.GetComponent<UILabel>().text	= "[FFCD00]Miss";
		}
		else
		{
			goDamageTemp.GetComponent<UILabel>().text	= string.Format("{0}-{1}", RzConst.AHL_TXT_COLOR_CODE[atkType], damage.ToString("N0"));
		}
	}
	
	public void showDMG_MonsterGot(long damage, int atkType = 0)
	{
		GameObject goDamageTemp	=	null;
		Vector3 		localPos			=	posMonster;		// 몬스터 포지션 가져옴
		
		localPos.x			+=	UnityEngine.Random.Range(-0.2f, 0.1f);						// 해당 값 가공
		localPos.y			+=	UnityEngine.Random.Range(-0.1f, 0.2f);
		Vector3 positemp = new Vector3(localPos.x * multiplier, localPos.y * multiplier, 0f);
		goDamageTemp = GameObjectUtil.Instantiate(goAttackDMG, positemp);
		
		goDamageTemp.transform.SetParent( panelTopMost.transform, false);
		
		if(damage <= 0)
		{
			goDamageTemp.GetComponent<UILabel>().text	= "[FFCD00]Miss";
		}
		else
		{
			goDamageTemp.GetComponent<UILabel>().text	= string.Format("{0}-{1}", RzConst.AHL_TXT_COLOR_CODE[atkType], damage.ToString("N0"));
		}
	}
	
	
	public void showFX_CharacterGot(RzConst.SKILL_CODE code)					//캐릭터 FX 적용전용
	{
		
		Vector3 		localPos			=	posCharacter;		// 캐릭터 포지션 가져옴
		Vector3 		positemp		=	new Vector3(localPos.x * multiplier, localPos.y * multiplier, 0f);
		
		// The array slot is chosen by the skill code. The "DoFX" trigger on the prefab's Animator
		// then starts the effect.
		GameObject temp = GameObjectUtil.Instantiate(goFX[(int)code], positemp);
		temp.transform.SetParent(panelTopMost.transform, false);
		temp.GetComponent<Animator>().SetTrigger("DoFX");
		
		
	}
	
	public void showFX_MonsterGot(RzConst.SKILL_CODE code)				//앞단에서 n번 스킬 임을 알려주면 스킬 불러냄
	{
		
		Vector3 		localPos			=	posMonster;		// 몬스터 포지션 가져옴
		Vector3 		positemp		=	new Vector3(localPos.x * multiplier, localPos.y * multiplier, 0f);
		
		GameObject temp = GameObjectUtil.Instantiate(goFX[(int)code], positemp);
		temp.transform.SetParent(panelTopMost.transform, false);
		temp.GetComponent<Animator>().SetTrigger("DoFX");


	}
	
	public void showFX_MonsterGot_SET(RzConst.SKILL_CODE code)				//SET 단발성으로 끝나는 특수효과용
	{
		
		Vector3 		localPos			=	posMonster;		// 몬스터 포지션 가져옴
		Vector3 		positemp		=	new Vector3(localPos.x * multiplier, localPos.y * multiplier, 0f);
		
		// Unlike the other FX methods, this one sets no trigger, so the prefab's Animator or
		// particle setup plays on its own.
		GameObject temp = GameObjectUtil.Instantiate(goFX[(int)code], positemp);
		temp.transform.SetParent(panelTopMost.transform, false);


	}
	
	public void showExplosionMonsterGot()
	{
		
		Vector3 		localPos			=	posMonster;		// 몬스터 포지션 가져옴
		// z is 1 here while the other spawns use 0, which places the explosion at a different
		// depth in the panel.
		Vector3 		positemp		=	new Vector3(localPos.x * multiplier, localPos.y * multiplier, 1f);
		
		GameObject temp = GameObjectUtil.Instantiate(goExplosion, positemp);
		temp.transform.SetParent(panelTopMost.transform, false);
		temp.GetComponent<Animator>().SetTrigger("DoFX");


	}
	
	public void showFX_MonsterDead()												//몬스터 죽을 때 FX
	{
		
		// Uses a fixed panel-local spot instead of the cached monster position.
		GameObject temp = GameObjectUtil.Instantiate(goMonsterDied, new Vector3(378f, -76f, 0f));
		temp.transform.SetParent(panelTopMost.transform, false);


	}
	
	public void showFX_EquipUpgSuccess()												//장비 강화 완료했을 때 
	{
		// A fixed spot of the top panel, already in panel pixels.
		Vector3 		positemp		=	new Vector3(-300f, -75f, 0f);
		
		// Slot 34 of goFX is used directly at a fixed panel position instead of following a skill
		// code.
		GameObject temp = GameObjectUtil.Instantiate(goFX[34], positemp);
		temp.transform.SetParent(panelTopMost.transform, false);
		temp.GetComponent<Animator>().SetTrigger("DoFX");
		

		
	}
	
	public void showLevelUp()																//레벨업 출력
	{
		// The effect and its label are two separate prefabs, each instantiated at the panel origin
		// and parented independently.
		GameObject	goLevelUpTemp = GameObjectUtil.Instantiate(goLevelUp, Vector3.zero);
		
		goLevelUpTemp.transform.SetParent(panelTopMost.transform, false);
		
		GameObject	goLevelUpLabelTemp = GameObjectUtil.Instantiate(goLevelUpLabel, Vector3.zero);
		
		goLevelUpLabelTemp.transform.SetParent(panelTopMost.transform, false);
	}
	
	
	
	
}
