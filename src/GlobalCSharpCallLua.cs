/*
 * Holds public delegate fields that the Lua side assigns, and exposes C# wrapper methods that
 * forward game events to whatever Lua registered. These events include opening UI, audio, boss and
 * dragon arrivals, dialogs, and login and anti-indulgence steps. Every wrapper checks its delegate
 * for null first, so a call made before Lua registers is a silent no-op or returns a default
 * value. The singleton is set in Awake, and C# code reaches it through Get. A few wrappers chain
 * to others: BossCome and DragonCome play sounds or open panels through delegates of this same
 * class.
 */
using System;
using UnityEngine;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;

/// <summary>
/// 对lua提供的c#接口，用于调用lua功能
/// </summary>
public class GlobalCSharpCallLua : MB_Singleton<GlobalCSharpCallLua>
{
    void Awake()
    {
        SetInstance(this);
    }
    public float OpenAndPlayFishDieAni(int fishType, long moneyCount, int gunID)
    {
        // Returns 0.1 when no handler is registered, and otherwise whatever time the Lua handler
        // reports.
        float retTime = 0.1f;
        if (openAndPlayFishDieAnim != null)
        {
            retTime = openAndPlayFishDieAnim(fishType, moneyCount, gunID);
        }
        return retTime;
    }
    /// <summary>
    /// Returns an empty string when no sprite lookup is registered. GetItemConfig below works the
    /// same way with an item id and an info string.
    /// </summary>
    private string GetItemSpriteConfig(string spriteName)
    {
        string retCfg = string.Empty;
        if (getItemSpriteConfig != null)
        {
            retCfg = getItemSpriteConfig(spriteName);
        }
        return retCfg;
    }
    private string GetItemConfig(string itemId, string info)
    {
        string retCfg = string.Empty;
        if (getItemConfig != null)
        {
            retCfg = getItemConfig(itemId, info);
        }
        return retCfg;
    }

    public System.Action<string, bool> openUI;
    public void OpenUI(string uiName, bool showMask = true)
    {
        if (openUI != null)
        {
            openUI(uiName, showMask);
        }
    }
    /// <summary>
    /// Takes a single string. BossCome passes a JSON object serialized to text, with uiName,
    /// fishType, Rate and path keys.
    /// </summary>
    public System.Action<string> clOpenUIAsyncOfS;
    public void CLOpenUIAsyncOfS(string info)
    {
        if (clOpenUIAsyncOfS != null)
        {
            clOpenUIAsyncOfS(info);
        }
    }

    public System.Action<string> closeUI;
    public void CloseUI(string uiName)
    {
        if (closeUI != null)
        {
            closeUI(uiName);
        }
    }

    public System.Action<int, int, string, UnityEngine.Vector3> setDicePoint;
    public void SetDicePoint(int point, int bet, string pokerType, UnityEngine.Vector3 fishPos)
    {
        if (setDicePoint != null)
        {
            setDicePoint(point, bet, pokerType, fishPos);
        }
    }

    public delegate bool CheckIsAutoTest();
    public CheckIsAutoTest checkIsAutoTest = null;
    /// <summary>
    /// False unless Lua has registered checkIsAutoTest. It is evaluated on every read, not cached.
    /// </summary>
    public bool IsAutoTest
    {
        get {
            bool is_auto = false;
            if (checkIsAutoTest != null)
            {
                is_auto = checkIsAutoTest();
            }
            return is_auto;
        }
    }

    public System.Action<int, int> bossCome;
    /// <summary>
    /// Nothing happens, not even the music, unless bossCome is registered. When it is, the boss
    /// music and arrival sound play first. A fish with a comePrefab then opens BossComePanel
    /// asynchronously from a JSON config built from the arguments. A fish without one falls back to
    /// calling bossCome directly, so only one of the two paths runs.
    /// </summary>
    public void BossCome(int fishType, int bossRateIndex, FishInfo fishInfo)
    {
        if (bossCome != null)
        {
            PlayBGM("bossBgm");
            PlayAudio("bossCome");
			if( !string.IsNullOrEmpty(fishInfo.comePrefab) )
			{
				SimpleJson.JsonObject cfg = new SimpleJson.JsonObject();
				cfg["uiName"] = "BossComePanel";
				cfg["fishType"] = fishType;
				cfg["Rate"] = bossRateIndex;
				cfg["path"] = fishInfo.comePrefab;
				CLOpenUIAsyncOfS( cfg.ToString() );
			}
			else{
			    bossCome(fishType, bossRateIndex);
			}
        }
    }

    public System.Action<int, int> bossComeLeilong;
    /// <summary>
    /// Plays the same music and sound as BossCome, but always forwards to bossComeLeilong without
    /// checking for a prefab.
    /// </summary>
    public void BossComeLeilong(int fishType, int bossRateIndex)
    {
        if (bossComeLeilong != null)
        {
            PlayBGM("bossBgm");
            PlayAudio("bossCome");
            bossComeLeilong(fishType, bossRateIndex);
        }
    }

    public System.Action<int> dragonCome;
    /// <summary>
    /// dragonCome only gates the call and is never invoked itself. Instead, the fish type is mapped
    /// to a type number and sent to ShowFuncFishAppear.
    /// </summary>
    public void DragonCome(int fishType)
    {
        if (dragonCome != null)
        {
            PlayAudio("bossCome");
            // This default applies to fish types not listed below. For example, fishType 80 gives
            // 9, 120 gives 12, and any other value gives 4.
            int dragonType = 4;
            switch (fishType)
            {
                case 79:
                    dragonType = 8; break;
                case 80:
                    dragonType = 9; break;
                case 81:
                    dragonType = 10; break;
                case 119:
                    dragonType = 11; break;
                case 120:
                    dragonType = 12; break;
                case 121:
                    dragonType = 13; break;
                default:
                    break;
            }
            // Nothing appears unless showFuncFishAppear is also registered, even when dragonCome
            // is set.
            GlobalCSharpCallLua.Get().ShowFuncFishAppear(dragonType);
        }
    }

    public void ChongZhiAnNiu()
    {
        if (chongZhiAnNiu != null)
        {
            chongZhiAnNiu();
        }
    }

    public void ClickChatBtn()
    {
        if (clickChatBtn != null)
        {
            clickChatBtn();
        }
    }

    public void PaySuccess()
    {
        if (paySuccess != null)
        {
            paySuccess();
        }
    }

    public System.Action<string> playBGM;
    public void PlayBGM(string voice)
    {
        if (playBGM != null)
        {
            playBGM(voice);
        }
    }

    public System.Action<string> stopBGM;
    public void StopBGM(string voice)
    {
        if (stopBGM != null)
        {
            stopBGM(voice);
        }
    }

    public System.Action<string> playAudio;
    public void PlayAudio(string voice)
    {
        
        if (playAudio != null)
        {
            playAudio(voice);
        }
    }

    public System.Action<string> stopAudio;
    public void StopAudio(string voice)
    {
        if (stopAudio != null)
        {
            stopAudio(voice);
        }
    }

    public System.Action<int> playHitFishAudio;
    /// <summary>
    /// belongType is passed through unchanged, and the Lua handler chooses the sound.
    /// </summary>
    public void PlayHitFishAudio(int belongType)
    {
        if (playHitFishAudio != null)
        {
            playHitFishAudio(belongType);
        }
    }

    public System.Action<int> playCatchFishAudio;
    public void PlayCatchFishAudio(int belongType)
    {
        if (playCatchFishAudio != null)
        {
            playCatchFishAudio(belongType);
        }
    }

    public System.Action<int> yindao1;
    public void Yindao1(int zhiyinType)
    {
        if (yindao1 != null)
        {
            yindao1(zhiyinType);
        }
    }

    public System.Action<string> shakeScene;
    public void ShakeScene(string type)
    {
        if (shakeScene != null)
        {
            shakeScene(type);
        }
    }
    /// <summary>
    /// These parameterless callbacks are used by wrappers such as PayLeader, ChongZhiAnNiu and
    /// PaySuccess, and each stays null until Lua assigns it.
    /// </summary>
    public System.Action payLeader;
    public System.Action openSaveMoneyPanel;
    public System.Action chongZhiAnNiu;
    public System.Action clickChatBtn;
    public System.Action paySuccess;
    public System.Action<string> bindChannel;
    public System.Action setVersion;
    public System.Action setLoginBtns;
    public System.Action<int, string> setLastOpt;
    public System.Action<string> openGiftPanelWhenCoinNotEnough;
    public System.Action<int, bool> showWarAttackPanel;
    public System.Action<int, int, int, LuckyDiskInfo> openTurnPanel;
    public System.Action<string, string, int> showDropTips;
    public System.Action<string, int, int, LuckyDiskInfo> openLeilongTurnPanel;
    public System.Action<int> leilongDropTips;
    /// <summary>
    /// The delegate type for showDialog mirrors ShowDialog's parameters, so the optional callbacks
    /// and flags pass straight through.
    /// </summary>
    public delegate void ShowDialogDel(string infoStr, bool oneConfirmFlag, string sureStr, string cancelStr, System.Action sureFun, System.Action cancelFun, bool isPersist, bool isShowClose, string id);
    public System.Action<int, int> openGameFishGain;
    public System.Action<string, int> playLongFishAudio;

    public delegate string GetItemInfo(string itemId, string info);                     // 获取道具图标配置
    public GetItemInfo getItemConfig = null;
    public delegate string GetItemSprite(string spriteName);                              // 获取道具图标配置
    public GetItemSprite getItemSpriteConfig = null;

    public void BindChannel(string strRequest)
    {
        if (bindChannel != null)
        {
            bindChannel(strRequest);
        }
    }

    public void SetVersion()
    {
        if (setVersion != null)
        {
            setVersion();
        }
    }

    public void SetLoginBtns()
    {
        if (setLoginBtns != null)
        {
            setLoginBtns();
        }
    }

    public void SetLastOpt(int type, string value)
    {
        if (setLastOpt != null)
        {
            setLastOpt(type, value);
        }
    }

    public void OpenGiftPanelWhenCoinNotEnough(string giftType)
    {
        if (openGiftPanelWhenCoinNotEnough != null)
        {
            openGiftPanelWhenCoinNotEnough(giftType);
        }
    }

    public void ShowWarAttackPanel(int seatID, bool isSelf)
    {
        if (showWarAttackPanel != null)
        {
            showWarAttackPanel(seatID, isSelf);
        }
    }

    public void OpenGameFishGain(int type, int gold)
    {
        if (openGameFishGain != null)
        {
            openGameFishGain(type, gold);
        }
    }

    public void PlayLongFishAudio(string audioName, int type)
    {
        if (playLongFishAudio != null)
        {
            playLongFishAudio(audioName, type);
        }
    }

    public void OpenSaveMoneyPanel()
    {
        if (openSaveMoneyPanel != null)
        {
            openSaveMoneyPanel();
        }
    }

    public void PayLeader()
    {
        if (payLeader != null)
        {
            payLeader();
        }
    }

    public ShowDialogDel showDialog;
    /// <summary>
    /// Logs every call at error level before forwarding, even when no handler is registered. The
    /// optional callbacks default to null and the flags to false, and both are passed on unchanged.
    /// </summary>
    public void ShowDialog(string infoStr, bool oneConfirmFlag, string sureStr, string cancelStr, Action sureFun = null, Action cancelFun = null, bool isPersist = false, bool isShowClose = false, string id = null)
    {
        //DialogMgr 在lua中注册会报错
        Debug.LogError("c#showDialog " + infoStr);
        if (showDialog != null)
        {
            showDialog(infoStr, oneConfirmFlag, sureStr, cancelStr, sureFun, cancelFun, isPersist, isShowClose, id);
        }
    }

    public System.Action<string> AppendLoginServerListItem;
    /// <summary>
    /// The delegate field has the PascalCase name, so the wrapper uses a Call prefix to keep the
    /// two names apart.
    /// </summary>
    public void CallAppendLoginServerListItem(string InChannelName)
    {
        if (AppendLoginServerListItem != null)
        {
            AppendLoginServerListItem(InChannelName);
        }
    }

    public void OpenTurnPanel(int bet, int point, int setid, LuckyDiskInfo info)
    {
        if (openTurnPanel != null)
        {
            openTurnPanel(bet, point, setid, info);
        }
    }

    public void ShowDropTips(string itemid, string tip, int count)
    {
        if (showDropTips != null)
        {
            showDropTips(itemid, tip, count);
        }
    }

    public void ShowLeilongDropTips(int count)
    {
        if(leilongDropTips!=null)
        {
            leilongDropTips(count);
        }
    }

    /// <summary>
    /// The bet arrives here as a string, unlike the int bet in OpenTurnPanel.
    /// </summary>
    public void OpenLeilongTurnPanel(string bet, int point, int setid, LuckyDiskInfo info)
    {
        if (openLeilongTurnPanel != null)
        {
            openLeilongTurnPanel(bet, point, setid, info);
        }
    }
    public System.Action notifyServeAge;
    public void NotifyServeAge()
    {
        if(notifyServeAge!=null)
        {
            notifyServeAge();
        }
    }

    public System.Action<int> showAntiIndulgenceDialog;
    public void ShowAntiIndulgenceDialog(int type)
    {
        if(showAntiIndulgenceDialog!=null)
        {
            showAntiIndulgenceDialog(type);
        }
    }

    public System.Action<int> judgeAntiIndulgenceType;
    public void JudgeAntiIndulgenceType(int age)
    {
        if (judgeAntiIndulgenceType != null)
        {
            judgeAntiIndulgenceType(age);
        }
    }

    public System.Action<LoginTypeInfo> loginBtnBck;
    public void DoLoginBtnBck(LoginTypeInfo info)
    {
        if (loginBtnBck != null)
        {
            loginBtnBck(info);
        }
    }

    public System.Action<string> onChangeScene;
    public void TryToChangeScene(string sceneName)
    {
        if (onChangeScene != null)
        {
            onChangeScene(sceneName);
        }
    }

    public System.Action<int> showFuncFishAppear;
    public void ShowFuncFishAppear(int type)
    {
        if (showFuncFishAppear != null)
        {
            showFuncFishAppear(type);
        }
    }

    public System.Action setCrazyCoolDownSuccess;
    public void SetCrazyCoolDownSuccess()
    {
        if (setCrazyCoolDownSuccess != null)
        {
            setCrazyCoolDownSuccess();
        }
    }

    public System.Action showQuit;

    public System.Action goBackLogin;
    public void ShowQuit()
    {
        if(showQuit!=null)
        {
            showQuit();
        }
    }
    public void GoBackLogin()
    {
        if(goBackLogin!=null)
        {
            goBackLogin();
        }
    }

	/// <summary>
	/// Unlike the Action fields, this delegate returns a float, which OpenAndPlayFishDieAni hands
	/// back to its caller.
	/// </summary>
	public delegate float openAndPlayFishDieAnimAction(int fishType, long moneyCount, int gunID);		// 打开并播放鱼死亡动画
	public openAndPlayFishDieAnimAction openAndPlayFishDieAnim;

	public System.Action<int> frozenEffect;
	public void SetFrozenEffect(int type)
	{
		if( frozenEffect != null )
		{
			frozenEffect(type);
		}
	}

	public System.Action<string> openDownloadFrame;
	/// <summary>
	/// Forwards the tip text when openDownloadFrame is registered, and otherwise drops the request.
	/// </summary>
	public void OpenDownloadFrame(string tips)
	{
		if( openDownloadFrame != null )
		{
			openDownloadFrame(tips);
		}
	}

}
