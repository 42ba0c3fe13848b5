/*
 * Shows one seated player's panel in the fishing room: name, noble level, name background,
 * currency balance and a second counter, plus a popup or panel when the head frame is clicked.
 * InitObj resolves the child widgets. InitHandle picks the currency from the desk's room type and
 * subscribes property-change handlers on NetObjMgr. SetGunUserInfo binds a player object and draws
 * it once. The handlers then redraw from that object. Clear or OnDestroy removes every
 * subscription, and ChangeCoin and UpdateGoldCorrect adjust the shown gold between server updates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;

/// <summary>
/// Expects InitObj to run first, which Awake does, then InitHandle and SetGunUserInfo. The handlers
/// do nothing until SetGunUserInfo has set uidObj.
/// </summary>
public class GunUserBehaviour : MonoBehaviour {
    [HideInInspector]
    public int index = 0;
    [HideInInspector]
    public int uid;
    [HideInInspector]
    public NetObject uidObj = null;
    [HideInInspector]
    public Image goldIcon;
    [HideInInspector]
    public GameObject diamondIcon;
    [HideInInspector]
    public GameObject scoreText;
    [HideInInspector]
    public Text userGold;
    [HideInInspector]
    public Text userDiamond;
    [HideInInspector]
    public Text roleName;
    [HideInInspector]
    public Button headButton;
    [HideInInspector]
    public GameObject playerInfo;
    [HideInInspector]
    public Text playerInfoName;
    [HideInInspector]
    public Text playerInfoUerId;
    [HideInInspector]
    public Text playerInfoLevel;
    [HideInInspector]
    public long curGoldNum = 0l;
    private GameObject vip;
    private Text vipLevelText;
    private Text playerName;
    /// <summary>
    /// Holds one background per style number. Style n turns on element n-1 and style 0 turns them
    /// all off.
    /// </summary>
    public List<GameObject> userInfoStyleBgs;//用户名字背景，根据不同贵族信息切换


    /// <summary>
    /// Static, so one flag is shared by every player panel. Only the main role's panel sets it to
    /// true, in PlayTitle, and its Clear resets it.
    /// </summary>
    private static bool canOtherTitleShow = false;

    void Awake() {
        InitObj();
    }

    /// <summary>
    /// Each lookup except the score text uses its result straight away. A missing child under any
    /// other path therefore throws here rather than being skipped.
    /// </summary>
    public void InitObj() 
    {
        goldIcon = transform.Find("Currency/gold/icon").GetComponent<Image>();
        diamondIcon = transform.Find("Currency/crystal/icon").gameObject;
        Transform scoreTextTrans = transform.Find("Currency/crystal/score");
        // The score object is the only optional child. Callers test it before toggling it.
        if (scoreTextTrans != null)
        {
            scoreText = scoreTextTrans.gameObject;
        }
        userGold = transform.Find("Currency/gold/UserGold").GetComponent<Text>();
        userDiamond = transform.Find("Currency/crystal/UserDiamond").GetComponent<Text>();

        roleName = transform.Find("Name").GetComponent<Text>();
        headButton = transform.Find("Frame").GetComponent<Button>();
        // Wires the head frame once per InitObj. Calling InitObj again would add a second
        // listener.
        headButton.onClick.AddListener(OnClickHead);
        playerInfo = transform.Find("PlayerInfo").gameObject;
        playerInfoName = transform.Find("PlayerInfo/Name").GetComponent<Text>();
        playerInfoUerId = transform.Find("PlayerInfo/ID").GetComponent<Text>();
        playerInfoLevel = transform.Find("PlayerInfo/Level").GetComponent<Text>();

        vip = transform.Find("VIP").gameObject;
        vipLevelText = vip.transform.Find("Text").GetComponent<Text>();
        playerName = transform.Find("Name").GetComponent<Text>();
    }

    /// <summary>
    /// Returns without subscribing anything when no desk exists yet, so it must be called after the
    /// desk object is available.
    /// </summary>
    public void InitHandle() {
        NetObject deskObj = NetObjMgr.Instance.GetDesk();
        if (deskObj == null) {
            return;
        }
        int roomType = deskObj.GetInt("Type");
        // Room type 7 uses ArenaCoin and ArenaScore and shows the score object instead of the
        // diamond icon. Types 12 to 15 use BombCoin with Diamond. Every other type uses Gold with
        // Diamond.
        switch (roomType) {
            case 7: {
                    //比赛场
                    string goldIconName = "Assets/Art/ZZTextures/icon/ico_daibi.png";
                    goldIcon.sprite = Context.Game.Loader.LoadAsset<Sprite>(goldIconName, false);
                    diamondIcon.gameObject.SetActive(false);
                    if(scoreText)
                    scoreText.gameObject.SetActive(true);
                    NetObjMgr.Instance.RegProChanged("ArenaCoin", UpdateCoin);
                    NetObjMgr.Instance.RegProChanged("ArenaScore", UpdateScore);
                }
                break;
            case 12://炸弹蟹1200
            case 13://炸弹蟹2100
            case 14://炸弹蟹3倍
            case 15://炸弹蟹BOSS
                {
                    string goldIconName = "Assets/Art/ZZTextures/icon/ico_dantoubi_2.png";
                    goldIcon.sprite = Context.Game.Loader.LoadAsset<Sprite>(goldIconName, false);
                    diamondIcon.gameObject.SetActive(true);
                    if (scoreText)
                        scoreText.gameObject.SetActive(false);
                    NetObjMgr.Instance.RegProChanged("BombCoin", UpdateBombCoin);
                    NetObjMgr.Instance.RegProChanged("Diamond", UpdateDiamond);
                }
                break;
            default: {
                    //普通场
                    string goldIconName = "Assets/Art/ZZTextures/icon/icon_hall_jb.png";
                    goldIcon.sprite = Context.Game.Loader.LoadAsset<Sprite>(goldIconName, false);
                    diamondIcon.gameObject.SetActive(true);
                    if (scoreText)
                        scoreText.gameObject.SetActive(false);
                    NetObjMgr.Instance.RegProChanged("Gold", UpdateGold);
                    NetObjMgr.Instance.RegProChanged("Diamond", UpdateDiamond);
                }
                break;
        }

        // Registered for every room type, after the currency-specific handlers.
        NetObjMgr.Instance.RegProChanged("VipLevel", UpdateVip);
        NetObjMgr.Instance.RegProChanged("InfoBgInUse", UpdateInfoBgInUse);
        NetObjMgr.Instance.RegProChanged("TitleId", UpdateTitleUse);
        NetObjMgr.Instance.RegProChanged("Name", UpdateUserName);
    }

    /// <summary>
    /// Unregisters all nine handlers whatever InitHandle chose. It also resets the shared title
    /// flag when this panel belongs to the main role, so other players' titles stop showing.
    /// </summary>
    public void Clear() {
        // GetMainRole is checked for null first because Clear can run while no main role is
        // loaded.
        if (NetObjMgr.Instance.GetMainRole() != null && uid == NetObjMgr.Instance.GetMainRole().GetInt("Uid")) {
            canOtherTitleShow = false;
        }
        NetObjMgr.Instance.UnReg("ArenaCoin", UpdateCoin);
        NetObjMgr.Instance.UnReg("ArenaScore", UpdateScore);
        NetObjMgr.Instance.UnReg("Gold", UpdateGold);
        NetObjMgr.Instance.UnReg("BombCoin", UpdateBombCoin);
        NetObjMgr.Instance.UnReg("Diamond", UpdateDiamond);
        NetObjMgr.Instance.UnReg("VipLevel", UpdateVip);
        NetObjMgr.Instance.UnReg("InfoBgInUse", UpdateInfoBgInUse);
        NetObjMgr.Instance.UnReg("TitleId", UpdateTitleUse);
        NetObjMgr.Instance.UnReg("Name", UpdateUserName);
    }

    /// <summary>
    /// Same unsubscribe list as Clear, but it leaves the shared title flag untouched.
    /// </summary>
    void OnDestroy() {
        NetObjMgr.Instance.UnReg("ArenaCoin", UpdateCoin);
        NetObjMgr.Instance.UnReg("ArenaScore", UpdateScore);
        NetObjMgr.Instance.UnReg("Gold", UpdateGold);
        NetObjMgr.Instance.UnReg("Diamond", UpdateDiamond);
        NetObjMgr.Instance.UnReg("BombCoin", UpdateBombCoin);
        NetObjMgr.Instance.UnReg("VipLevel", UpdateVip);
        NetObjMgr.Instance.UnReg("InfoBgInUse", UpdateInfoBgInUse);
        NetObjMgr.Instance.UnReg("TitleId", UpdateTitleUse);
        NetObjMgr.Instance.UnReg("Name", UpdateUserName);
    }

    /// <summary>
    /// All update handlers read the bound uidObj, not the player argument, and return early until
    /// SetGunUserInfo has bound one.
    /// </summary>
    public void UpdateUserName(NetObject player, string cb) {
        if (uidObj == null) {
            return;
        }
        roleName.text = uidObj.GetString("Name");
    }
    /// <summary>
    /// Stores the uid and object before the desk check, so the name is drawn even when no desk
    /// exists. In that case the balance, VIP, name and background steps below are all skipped.
    /// </summary>
    public void SetGunUserInfo(int _uid, NetObject _obj) {
        uid = _uid;
        uidObj = _obj;
        string userName = uidObj.GetString("Name");
        playerName.text = userName;
        int headId = uidObj.GetInt("HeadId");
        string titleId = uidObj.GetString("TitleId");
        int vipLevel = uidObj.GetInt("VipLevel");

        NetObject deskObj = NetObjMgr.Instance.GetDesk();
        if (deskObj == null) {
            return;
        }
        int roomType = deskObj.GetInt("Type");
        switch (roomType) {
            case 7: {
                    //比赛场
                    if (uidObj.GetLong("ArenaCoin") == 0) {
                        // Zero is written directly because the "###,###" format turns 0 into an
                        // empty string. 1234567 gives "1,234,567".
                        userGold.text = "0";
                    }
                    else {
                        userGold.text = uidObj.GetLong("ArenaCoin").ToString("###,###");
                    }
                    curGoldNum = uidObj.GetLong("ArenaCoin");
                    userDiamond.text = uidObj.GetLong("ArenaScore").ToString();
                }
                break;
            case 12://炸弹蟹1200
            case 13://炸弹蟹2100
            case 14://炸弹蟹3倍
            case 15://炸弹蟹BOSS
                {
                    if (uidObj.GetLong("BombCoin") == 0) {
                        userGold.text = "0";
                    }
                    else {
                        userGold.text = uidObj.GetLong("BombCoin").ToString("###,###");
                    }
                    curGoldNum = uidObj.GetLong("BombCoin");
                    userDiamond.text = uidObj.GetLong("Diamond").ToString();
                    //показываем показываем предупреждающий тдлог,если недостаточно патронов
                    checkIfAmmoEnough();
                    // Passes the formatted text, so the bankruptcy marker reacts only to the exact
                    // string "0". A balance of 0 reaches that string through the branch above.
                    pochanShow(userGold.text);
                }
                break;
            default: {
                    //普通场
                    if (uidObj.GetLong("Gold") == 0) {
                        userGold.text = "0";
                    }
                    else {
                        userGold.text = uidObj.GetLong("Gold").ToString("###,###");
                    }
                    curGoldNum = uidObj.GetLong("Gold");
                    userDiamond.text = uidObj.GetLong("Diamond").ToString();
                    pochanShow(userGold.text);
                }
                break;
        }

        // Same rule as UpdateVip: level 3 shows the VIP badge with the prefix and "3", and level 0
        // or below hides it.
        int vip_level = uidObj.GetInt("VipLevel");
        if (vip_level > 0) {
            vip.SetActive(true);
            vipLevelText.text = "贵族" + vip_level;
        }
        else {
            vip.SetActive(false);
        }
        roleName.text = uidObj.GetString("Name");

        // Same rule as UpdateInfoBgInUse. All backgrounds are cleared first, so switching from
        // style 2 to 1 leaves only element 0 active.
        int styleNo = uidObj.GetInt("InfoBgInUse");
        for (int i = 0; i < userInfoStyleBgs.Count; i++) {
            userInfoStyleBgs[i].SetActive(false);
        }
        if (styleNo != 0) {
            userInfoStyleBgs[styleNo - 1].SetActive(true);
        }
    }

    /// <summary>
    /// Coroutine that gates title effects through the shared flag. For the main role it clears the
    /// flag, waits one second, then sets it. For another player with an effect title, it stops at
    /// once while the flag is false.
    /// </summary>
    IEnumerator PlayTitle(string titleId) {
        if (NeedShowTitleEffect(titleId)) {
            // The main role's own title takes priority: clearing the flag keeps other players'
            // titles from showing during its one-second window.
            if (uid == NetObjMgr.Instance.GetMainRole().GetInt("Uid")) {
                canOtherTitleShow = false;
            } else {
                if (!canOtherTitleShow) {
                    yield break;
                }
            }

            if (uid == NetObjMgr.Instance.GetMainRole().GetInt("Uid")) {
                yield return new WaitForSeconds(1f);
                canOtherTitleShow = true;
            }
        } else {
            // A main role without an effect title still opens the gate after one second.
            if (uid == NetObjMgr.Instance.GetMainRole().GetInt("Uid")) {
                yield return new WaitForSeconds(1f);
                canOtherTitleShow = true;
            }
        }
    }

    private void PlayScale() {

    }

    /// <summary>
    /// Maps the 23 ids "title1" to "title23" to display names. Any other id, including null,
    /// returns an empty string.
    /// </summary>
    public string FindTitleNameByTitleId(string _id) {
        switch (_id) {
            case "title1":
                return "亿万富豪";
            case "title2":
                return "核弹库";
            case "title3":
                return "爆裂狂";
            case "title4":
                return "鱼王猎人";
            case "title5":
                return "贵族12";
            case "title6":
                return "鹰眼";
            case "title7":
                return "冰封万里";
            case "title8":
                return "狂暴战士";
            case "title9":
                return "捕鱼达人";
            case "title10":
                return "小有成就";
            case "title11":
                return "成就达人";
            case "title12":
                return "名满世界";
            case "title13":
                return "贵族1";
            case "title14":
                return "贵族2";
            case "title15":
                return "贵族3";
            case "title16":
                return "贵族4";
            case "title17":
                return "贵族5";
            case "title18":
                return "贵族6";
            case "title19":
                return "贵族7";
            case "title20":
                return "贵族8";
            case "title21":
                return "贵族9";
            case "title22":
                return "贵族10";
            case "title23":
                return "贵族11";
        }
        return string.Empty;
    }
    /// <summary>
    /// True for title1 to title5 and title15 to title23, 14 ids in all. Every other id returns
    /// false.
    /// </summary>
    bool NeedShowTitleEffect(string _id) {
        bool needShowTitleEffect = false;
        switch (_id) {
            case "title1":
            case "title2":
            case "title3":
            case "title4":
            case "title5":
            case "title15":
            case "title16":
            case "title17":
            case "title18":
            case "title19":
            case "title20":
            case "title21":
            case "title22":
            case "title23":
                needShowTitleEffect = true;
                break;
            default:
                needShowTitleEffect = false;
                break;
        }
        return needShowTitleEffect;
    }
    /// <summary>
    /// Image asset path for each of the 23 title ids. The file numbers do not follow the id order,
    /// so new entries must be matched by id. Unknown ids return an empty string.
    /// </summary>
    public string FindTitleImgByTitleId(string _id) {
        switch (_id) {
            case "title1":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_00.png";
            case "title2":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_01.png";
            case "title3":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_02.png";
            case "title4":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_08.png";
            case "title5":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_112.png";
            case "title6":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_05.png";
            case "title7":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_06.png";
            case "title8":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_07.png";
            case "title9":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_09.png";
            case "title10":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_03.png";
            case "title11":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_10.png";
            case "title12":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_11.png";
            case "title13":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_101.png";
            case "title14":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_102.png";
            case "title15":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_103.png";
            case "title16":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_104.png";
            case "title17":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_105.png";
            case "title18":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_106.png";
            case "title19":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_107.png";
            case "title20":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_108.png";
            case "title21":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_109.png";
            case "title22":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_110.png";
            case "title23":
                return "Assets/Art/ZZTextures/TitlePanel/ico_Title_Icon_111.png";
        }
        return string.Empty;
    }
    /// <summary>
    /// Colour tier name for each title id, one of Red, Purple, Blue or Green. Unknown ids return an
    /// empty string.
    /// </summary>
    public string FindTitleQualityByTitleId(string _id) {
        string TitleQuality = string.Empty;
        switch (_id) {
            case "title1":
                TitleQuality = "Red";
                break;
            case "title2":
                TitleQuality = "Red";
                break;
            case "title3":
                TitleQuality = "Red";
                break;
            case "title4":
                TitleQuality = "Red";
                break;
            case "title5":
                TitleQuality = "Purple";
                break;
            case "title6":
                TitleQuality = "Blue";
                break;
            case "title7":
                TitleQuality = "Blue";
                break;
            case "title8":
                TitleQuality = "Blue";
                break;
            case "title9":
                TitleQuality = "Green";
                break;
            case "title10":
                TitleQuality = "Green";
                break;
            case "title11":
                TitleQuality = "Blue";
                break;
            case "title12":
                TitleQuality = "Purple";
                break;
            case "title13":
                TitleQuality = "Green";
                break;
            case "title14":
                TitleQuality = "Green";
                break;
            case "title15":
                TitleQuality = "Green";
                break;
            case "title16":
                TitleQuality = "Blue";
                break;
            case "title17":
                TitleQuality = "Blue";
                break;
            case "title18":
                TitleQuality = "Blue";
                break;
            case "title19":
                TitleQuality = "Purple";
                break;
            case "title20":
                TitleQuality = "Purple";
                break;
            case "title21":
                TitleQuality = "Purple";
                break;
            case "title22":
                TitleQuality = "Red";
                break;
            case "title23":
                TitleQuality = "Red";
                break;
        }
        return TitleQuality;
    }

    public void UpdateVip(NetObject player, string cb) {
        if (uidObj == null) {
            return;
        }
        int vip_level = uidObj.GetInt("VipLevel");
        if (vip_level > 0) {
            vip.SetActive(true);
            vipLevelText.text = "贵族" + vip_level;
        } else {
            vip.SetActive(false);
        }
    }

    /// <summary>
    /// styleNo is used as a 1-based index, so a value of 3 needs at least three entries in
    /// userInfoStyleBgs.
    /// </summary>
    public void UpdateInfoBgInUse(NetObject player, string cb) {
        if (uidObj == null) {
            return;
        }
        int styleNo = uidObj.GetInt("InfoBgInUse");
        for (int i = 0; i < userInfoStyleBgs.Count; i++) {
            userInfoStyleBgs[i].SetActive(false);
        }
        if (styleNo != 0) {
            userInfoStyleBgs[styleNo - 1].SetActive(true);
        }
    }

    /// <summary>
    /// Performs only the null checks on the bound player and the desk. It draws nothing.
    /// </summary>
    public void UpdateTitleUse(NetObject player, string cb) {
        if (uidObj == null) {
            return;
        }
        NetObject deskObj = NetObjMgr.Instance.GetDesk();
        if (deskObj == null) {
            return;
        }
    }

    /// <summary>
    /// Uses "#,##0", which prints 0 by itself, unlike the "###,###" used elsewhere.
    /// </summary>
    public void UpdateGold(NetObject player, string cb) {
        if (uidObj == null) {
            return;
        }
        long delt = 0;
        // For the main role, the pending difference from FishActionMgr is subtracted from the
        // display only. Gold 1000 with GoldDiff 200 shows "800", while curGoldNum stores 1000.
        if (uidObj.IsMain()) {
            delt = FishActionMgr.Get().GoldDiff;
        }
        if (uidObj.GetLong("Gold") == 0) {
            userGold.text = "0";
        }
        else {
            userGold.text = (uidObj.GetLong("Gold") - delt).ToString("#,##0");
        }
        curGoldNum = uidObj.GetLong("Gold");
        pochanShow(userGold.text);
    }

    /// <summary>
    /// Unformatted, so 12000 shows as "12000" with no group separators.
    /// </summary>
    public void UpdateDiamond(NetObject player, string cb) {
        if (uidObj == null) {
            return;
        }
        userDiamond.text = uidObj.GetLong("Diamond").ToString();
    }
    /// <summary>
    /// Arena version of the gold handler. It applies no pending difference and does not update the
    /// bankruptcy marker.
    /// </summary>
    public void UpdateCoin(NetObject player, string cb) {
        if (uidObj == null) {
            return;
        }
        if (uidObj.GetLong("ArenaCoin") == 0) {
            userGold.text = "0";
        }
        else {
            userGold.text = uidObj.GetLong("ArenaCoin").ToString("###,###");
        }
        curGoldNum = uidObj.GetLong("ArenaCoin");
    }
    /// <summary>
    /// Bomb-room version of the gold handler. It applies no pending difference but does update the
    /// bankruptcy marker.
    /// </summary>
    public void UpdateBombCoin(NetObject player, string cb) {
        if (uidObj == null) {
            return;
        }
        if (uidObj.GetLong("BombCoin") == 0) {
            userGold.text = "0";
        }
        else {
            userGold.text = uidObj.GetLong("BombCoin").ToString("###,###");
        }
        curGoldNum = uidObj.GetLong("BombCoin");
        pochanShow(userGold.text);
    }

    //проверяем достаточно ли патронов
    private void checkIfAmmoEnough()
    {
        // Called only from the bomb-room branch of SetGunUserInfo, so the check runs when a player
        // is bound, not on each BombCoin change.
        if (uidObj == null)
        {
            return;
        }
        // Opens the panel through the Lua bridge only for the main role and only when BombCoin is
        // below 1000. 999 opens it and 1000 does not.
        if (uidObj.GetInt("Uid") == NetObjMgr.Instance.GetMainRole().GetInt("Uid")
                && uidObj.GetLong("BombCoin") < 1000)
        {
            GlobalCSharpCallLua.Get().OpenUI("PropsConvertPanel", true);
        }
    }

    /// <summary>
    /// Lowers the shown balance by one shot's cost before the server confirms it. It reads uidObj
    /// without a null check, so SetGunUserInfo must have run.
    /// </summary>
    public void ChangeCoin(int curGunValue) {
        long delt = 0;
        if (uidObj.IsMain()) {
            delt = FishActionMgr.Get().GoldDiff;
        }
        // Clamped at zero. curGoldNum 500 with a cost of 200 gives 300, and 100 with a cost of 200
        // gives 0, never negative.
        long stage = Math.Max(0, (curGoldNum - curGunValue));
        // The zero test reads the server Gold, not stage; a shown balance of 0 also shows the
        // bankruptcy marker.
        if (uidObj.GetLong("Gold") == 0) {
            userGold.text = "0";
        } else {
            // Continuing the first example with GoldDiff 50: 300 - 50 shows "250". A result below
            // zero shows "0", which also raises the bankruptcy marker.
            userGold.text = (Math.Max(0, (stage - delt))).ToString("#,##0");
        }
        // Stores the predicted balance, so later shots keep subtracting from it until UpdateGold
        // resets it from the server.
        curGoldNum = stage;
        pochanShow(userGold.text);
    }

    /// <summary>
    /// Redraws from the locally tracked curGoldNum rather than the server value, still subtracting
    /// the main role's pending difference.
    /// </summary>
    public void UpdateGoldCorrect() {
        long delt = 0;
        if (uidObj.IsMain()) {
            delt = FishActionMgr.Get().GoldDiff;
        }
        if (uidObj.GetLong("Gold") == 0) {
            userGold.text = "0";
        } else {
            // Not clamped here, unlike ChangeCoin, so curGoldNum 100 with GoldDiff 150 shows
            // "-50", and the marker is hidden.
            userGold.text = (curGoldNum - delt).ToString("#,##0");
        }
        pochanShow(userGold.text);
    }
    /// <summary>
    /// Arena only: ArenaScore goes into the second counter that other rooms use for diamonds.
    /// </summary>
    public void UpdateScore(NetObject player, string cb) {
        if (uidObj == null) {
            return;
        }
        userDiamond.text = uidObj.GetLong("ArenaScore").ToString();
    }

    //点击头像
    public void OnClickHead() {
        // The main role's own panel opens the full user info UI. Desk type 16 blocks it.
        if (this.uid == NetObjMgr.Instance.GetMainRole().GetInt("Uid")) {
            int deskType = NetObjMgr.Instance.GetDesk().GetInt("Type");
            if (deskType == 16) {
                return;
            }
            GlobalCSharpCallLua.Get().OpenUI("UserInfoPanel", true);
        }
        else {
            // The popup is switched off before being switched on again, so a repeat click on
            // another player refills it in place.
            if (playerInfo.activeInHierarchy) {
                playerInfo.SetActive(false);
            }
            playerInfo.gameObject.SetActive(true);
            string userName = uidObj.GetString("Name");
            playerInfoName.text = "昵称:  " + userName;
            // A uid below zero falls back to a value taken from the name by
            // SuperUtils.getNumberFromStr.
            playerInfoUerId.text = "ID:  " + (uid >= 0 ? uid.ToString() : SuperUtils.getNumberFromStr(userName));
            playerInfoLevel.text = "等级:  " + uidObj.GetString("Level");
            // Cancelling first restarts the two-second hide timer on every click, instead of
            // stacking several hides.
            if (IsInvoking("HidePlayerInfo")) {
                CancelInvoke("HidePlayerInfo");
            }
            Invoke("HidePlayerInfo", 2f);
        }
    }

    /// <summary>
    /// Invoked by name from OnClickHead, so renaming it breaks the delayed hide without a compile
    /// error.
    /// </summary>
    void HidePlayerInfo() {
        playerInfo.gameObject.SetActive(false);
    }
    /// <summary>
    /// The "Pochan" marker is looked up under the parent, not inside this panel. It shows only for
    /// the text "0". Any other text, including a negative value, hides it.
    /// </summary>
    void pochanShow(string str) {
        // Exact text compare: "0" shows the marker, while "00" or "" would hide it.
        if (str == "0") {
            Utilss.SetActive(this.transform.parent.Find("Pochan"), true);
        }
        else {
            Utilss.SetActive(this.transform.parent.Find("Pochan"), false);
        }
    }
}
