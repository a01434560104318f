using System.Collections;
using GameServices;
using UnityEngine;

/// <summary>
/// The lobby's panels: character select with its name, settings, rank, coupon and quit, the toast,
/// and the on-screen keypad that types either a coupon code or a character name.
/// </summary>
public class SceneLobbyUI : Singleton<SceneLobbyUI>
{
    public GameObject panelCharSelect;
    public GameObject panelSetting;
    public GameObject panelRank;
    public GameObject panelCoupon;
    public GameObject panelQuit;
    public GameObject goKeypad;
    public GameObject goToast;
    public UILabel lblToast;
    public UILabel lblCouponCode;
    public UILabel lblCharName;
    public UIToggle togSoundOn, togSoundOff, togBGMOn, togBGMOff, togJoystickOn, togJoystickOff;

    /// <summary>
    /// True while the keypad types a coupon code, false while it types a character name.
    /// </summary>
    public bool isCouponCode;

    private string couponCode = string.Empty;
    private string charName = string.Empty;

    // Stat type of each character: CatLady DEX, Knight STR, Wizard INT, Noble STR.
    public static readonly int[] charStatType = { 1, 0, 2, 0 };

    // Loaded before any Start of the lobby, since the lobby music reads the settings there.
    private void Awake()
    {
        Singleton<RzPlayerPrefs>.Instance.LoadPrefs();
        Singleton<RzkCommon>.Instance.Load();
        Singleton<RzkSlot>.Instance.Load(SlotKey());
    }

    private void Update()
    {
        // The device's back key asks before leaving the game.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            TogglePanelQuit(true);
        }
    }

    private string SlotKey()
    {
        return "TH3D4RK_SLOT_" + Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT;
    }

    public void TogglePanelCharSelect(bool flag)
    {
        NGUITools.SetActive(panelCharSelect, flag);
        if (flag)
        {
            CharacterSelect(Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_IDX);
        }
    }

    public void TogglePanelCharacterDO()
    {
        panelCharSelect.GetComponent<DtMove_Bottom_Character>().Shutdown();
    }

    /// <summary>
    /// Each character plays its own slot, 1 to 4, which is loaded here and saved when play starts.
    /// </summary>
    public void CharacterSelect(int charIdx)
    {
        RzPlayerPrefs prefs = Singleton<RzPlayerPrefs>.Instance;
        prefs.CURRENT_CHAR_IDX = charIdx;
        prefs.CURRENT_SLOT = charIdx + 1;
        prefs.CURRENT_CHAR_STAT_TYPE = charStatType[charIdx];
        prefs.SavePrefs();
        Singleton<RzkSlot>.Instance.Load(SlotKey());
        charName = Singleton<RzkSlot>.Instance.NAME;
        lblCharName.text = charName;
    }

    public void DoCharNameOK()
    {
        NGUITools.SetActive(goKeypad, false);
        if (charName.Length > 0)
        {
            Singleton<RzkSlot>.Instance.NAME = charName;
            Singleton<RzkSlot>.Instance.Save(SlotKey());
        }
    }

    public void TogglePanelSetting(bool flag)
    {
        NGUITools.SetActive(panelSetting, flag);
        RzPlayerPrefs prefs = Singleton<RzPlayerPrefs>.Instance;
        if (flag)
        {
            togSoundOn.value = prefs.IS_SFX_ON;
            togSoundOff.value = !prefs.IS_SFX_ON;
            togBGMOn.value = prefs.IS_BGM_ON;
            togBGMOff.value = !prefs.IS_BGM_ON;
            togJoystickOn.value = prefs.IS_JOYSTICK;
            togJoystickOff.value = !prefs.IS_JOYSTICK;
        }
        else
        {
            prefs.SavePrefs();
        }
    }

    public void TogglePanelRank(bool flag)
    {
        NGUITools.SetActive(panelRank, flag);
    }

    public void TogglePanelQuit(bool flag)
    {
        NGUITools.SetActive(panelQuit, flag);
    }

    public void TogglePanelCoupon(bool flag)
    {
        NGUITools.SetActive(panelCoupon, flag);
        if (!flag)
        {
            isCouponCode = false;
            NGUITools.SetActive(goKeypad, false);
        }
        couponCode = string.Empty;
        lblCouponCode.text = couponCode;
    }

    public void TogglePanelCouponDO()
    {
        panelCoupon.GetComponent<DtMove_Bottom_Coupon>().Shutdown();
    }

    public void ShowTouchScreenKeyboard()
    {
        NGUITools.SetActive(goKeypad, true);
    }

    /// <summary>
    /// Adds one key to the coupon code or the name, or removes the last one on backspace.
    /// </summary>
    public void CouponKeyInput(string key, bool isDelete = false)
    {
        string input = isCouponCode ? couponCode : charName;
        if (isDelete)
        {
            input = input.Length > 0 ? input.Substring(0, input.Length - 1) : input;
        }
        else
        {
            input += key;
        }

        if (isCouponCode)
        {
            couponCode = input;
            lblCouponCode.text = input;
        }
        else
        {
            charName = input;
            lblCharName.text = input;
        }
    }

    /// <summary>
    /// Sends the typed code to the coupon server; gold (type 1) and rubies (type 2) are added to
    /// the common data, as the postbox counts them.
    /// </summary>
    public void CouponEnter()
    {
        NGUITools.SetActive(goKeypad, false);
        if (couponCode.Length == 0)
        {
            TogglePanelToast(true, "쿠폰 번호를 입력하세요", "Enter a coupon code", "กรุณาใส่รหัสคูปอง", "Masukkan kode kupon", "請輸入優惠券代碼", 2f);
            return;
        }
        CouponService.Redeem(couponCode, (success, itemType, amount) =>
        {
            if (!success)
            {
                TogglePanelToast(true, "유효하지 않은 쿠폰입니다", "Invalid coupon", "คูปองไม่ถูกต้อง", "Kupon tidak valid", "無效的優惠券", 2f);
                return;
            }
            if (itemType == 1)
            {
                Singleton<RzkCommon>.Instance.GOLD += amount;
            }
            else if (itemType == 2)
            {
                Singleton<RzkCommon>.Instance.GEMSTONE += amount;
            }
            Singleton<RzkCommon>.Instance.Save();
            TogglePanelToast(true, "쿠폰이 적용되었습니다", "Coupon accepted", "ใช้คูปองแล้ว", "Kupon diterima", "優惠券已兌換", 2f);
        });
        couponCode = string.Empty;
        lblCouponCode.text = couponCode;
    }

    /// <summary>
    /// Shows the message of the device language for the given seconds.
    /// </summary>
    public void TogglePanelToast(bool flag, string messageKor = "", string messageEng = "", string messageTh = "", string messageInd = "",
        string messageTw = "", float second = 1.5f)
    {
        NGUITools.SetActive(goToast, flag);
        if (flag)
        {
            if (Application.systemLanguage == SystemLanguage.Thai)
            {
                lblToast.text = messageTh;
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                lblToast.text = messageInd;
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                lblToast.text = messageTw;
            }
            else
            {
                lblToast.text = messageEng;
            }
            StartCoroutine(HideInSeconds(second));
        }
    }

    private IEnumerator HideInSeconds(float second)
    {
        yield return new WaitForSeconds(second);
        TogglePanelToast(false);
    }
}
