/*
 * Drives the login screen: it fetches which login methods the server enables, handles the account,
 * quick, QQ and WX buttons, and posts password-retrieval and phone-registration forms. Each button
 * stores its type under the "LoginType" pref and reports a one-time analytics event guarded by its
 * own pref flag. It then checks agreement and connectivity before showing the progress circle and
 * handing off to NetManager. CheckNextLogin reads the stored type to fall back to another enabled
 * method, so tryToInitLoginType must have stored a JSON result first. A successful phone
 * registration saves the credentials, sets isFirstLogin and re-enters OnClickAcountBtn so the new
 * account can log in at once.
 */
using System;
using System.Collections;
using NorvaBex.GameClient;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using SimpleJson;
using NorvaBex.GameClient.Network;


public class LandPanel : MB_Singleton<LandPanel> {
	
	/// <summary>
	/// Keys for a numbered list of registered accounts: the count key holds how many records exist,
	/// and the name and password prefixes take a 1-based index suffix, so the third record uses the
	/// name prefix followed by 3.
	/// </summary>
	public const string ACCOUNTRECORD_COUNT = "AccountRecordCount";
	public const string ACCOUNTRECORD_NAME = "AccountRecordName_";
	public const string ACCOUNTRECORD_PWD = "AccountRecordPwd_";

	/// <summary>
	/// Mirrors the agreement toggle; every login path stops with a prompt while this is false.
	/// </summary>
	private bool isAgreed;

    
    /// <summary>
    /// Assigned even when the fetch returns null, so CheckNextLogin does nothing until a usable
    /// result has arrived.
    /// </summary>
    private JsonObject jsonLogintype;

    private void Awake(){
		SetInstance(this, false);
	}

	public void tryToInitLoginType(){
		Debug.Log("------------------tryToInitLoginType-------------------");
        // The result is stored before the null check, so a failed fetch also clears any earlier
        // settings and nothing is passed to Lua.
        URLManager.Get().GetLoginType((JsonObject json)=>{

        	jsonLogintype = json;

            if(json == null){
                return;
            }else{
                LoginTypeInfo info = new LoginTypeInfo();

                info.account = Utilss.GetBool(json, "account");
                info.quick = Utilss.GetBool(json, "quick");
                info.qq = Utilss.GetBool(json, "qq");
                info.wx = Utilss.GetBool(json, "wx");

                // Hands the four enabled flags to the Lua side.
                GlobalCSharpCallLua.Get().DoLoginBtnBck(info);
            }
        });
    }

    /// <summary>
    /// Picks a fallback after the previous attempt, rotating account or quick to wx, wx to qq, and
    /// qq to quick. noneWX and noneQQ let the caller skip a method even when the server enables it.
    /// For example, last type "wx" with qq enabled and noneQQ false calls OnClickQQBtn; with qq
    /// disabled it tries quick, and if quick is disabled too, only the spinner is hidden. An empty
    /// or unknown last type leaves nextType empty and goes straight to hiding.
    /// </summary>
    public void CheckNextLogin(bool noneWX, bool noneQQ){

    	Debug.Log("CheckNextLogin noneWX = " + noneWX + " noneQQ = " + noneQQ);

    	if(jsonLogintype == null){
    		return;
    	}

    	string lastType = PlayerPrefs.GetString("LoginType", string.Empty);
    	string nextType = string.Empty;
    	

    	bool account = Utilss.GetBool(jsonLogintype, "account");
        bool quick = Utilss.GetBool(jsonLogintype, "quick");
        bool qq = Utilss.GetBool(jsonLogintype, "qq");
        bool wx = Utilss.GetBool(jsonLogintype, "wx");

        if(lastType.Equals("account")){
        	nextType = "wx";
        }else if(lastType.Equals("quick")){
        	nextType = "wx";
        }
        else if(lastType.Equals("wx")){
        	nextType = "qq";
        }else if(lastType.Equals("qq")){
        	nextType = "quick";
        }
        Debug.Log("lastType = " + lastType + " nextType = " + nextType);

        // The three blocks fall through in order: a rejected method rewrites nextType to the next
        // one, so the following block is tried.
        if(nextType.Equals("wx")){
        	if(wx == true && noneWX == false){
        		lastType = "wx";
        		Debug.Log("do next login wx");
        		OnClickWXBtn();
        		return;
        	}else{
        		nextType = "qq";
        	}
        }

        if(nextType.Equals("qq")){
        	if(qq == true && noneQQ == false){
        		lastType = "qq";
        		Debug.Log("do next login qq");
        		OnClickQQBtn();
        		return;
        	}else{
        		nextType = "quick";
        	}
        }

        if(nextType.Equals("quick")){
        	if(quick == true){
        		lastType = "quick";
        		Debug.Log("do next login quick");
				OnClickQuickStartGame();
        		return;
        	}
        }
        // Reached when no fallback is usable, so the spinner from the failed attempt is dismissed.
        PanelProgressCircle.Get().Hide();
    }

	private void OnEnable()
	{
		
		// Defaults to 1, so a fresh install counts as agreed; reread on each enable so it reflects
		// the last saved toggle.
		isAgreed = PlayerPrefs.GetInt("PlayerPrefs_AgreeMent", 1) == 1;

		
	}

	public void OnClickAcountBtn()
	{

		// Stored before any check, so CheckNextLogin sees this type even when the login is
		// blocked.
		PlayerPrefs.SetString("LoginType", "account");

		// The pref flag limits the analytics event and server notify to the first click ever, not
		// every click.
		if(PlayerPrefs.GetInt("t_OnClickAcountBtn",0) == 0)
		{
			//上报
			GameAnalytics.GetInstance().Event("登录流程3-点击账号登录按钮");
			//记录登录打点
			NetManager.Get().PostNotifyToServer(NotifyType.APP_LOGIN_START.ToString(),"登录流程3-点击账号登录按钮","LandPanel.OnClickAcountBtn");

			PlayerPrefs.SetInt("t_OnClickAcountBtn",1);
		}

		// For one particular server name, the account path logs in directly with saved
		// credentials; every other server goes through StartGame.
		if (SDKManager.Instance().GAME_SERVER_NAME == "wanmei")
		{
			if (!isAgreed) 
			{
				AlertDialog.ShowConfirm("请阅读并同意用户协议", null);
				return;
			}
			PlayerPrefs.Save();
			string userName = PlayerPrefs.GetString("userName");
			string pwd = SecurityUtils.GetPrefsString("password");
			// Auto-login needs isFirstLogin, which only a successful registration sets, plus a
			// non-empty saved name and password; otherwise the Lua LoginPanel opens for manual
			// entry.
			if(isFirstLogin && !string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(pwd))
			{
				if(!CheckConnection())
					return;


				if(PlayerPrefs.GetInt("t_dianjilogin",0) == 0)
				{
					//上报
					GameAnalytics.GetInstance().Event("登录流程3-点击登录按钮");
		
					NetManager.Get().PostNotifyToServer(NotifyType.APP_LOGIN_START.ToString(),"登录流程3-点击登录按钮","LoginPanel.OnClickLoginBtn");
					PlayerPrefs.SetInt("t_dianjilogin",1);
				}

				PanelProgressCircle.Get().Show();
				NetManager.Get().Login(userName, pwd);
				// Cleared so later clicks open the login panel instead of reusing the saved
				// credentials.
				isFirstLogin = false;
			}
			else
			{
				GlobalCSharpCallLua.Get().OpenUI("LoginPanel");
			}
		}
		else
		{
			PlayerPrefs.Save();
			StartGame();
		}
	}

	/// <summary>
	/// Shared gate for the quick path and the non-matching-server account path: agreement first,
	/// then connectivity, each reported once, and only then StartLogin with isquick.
	/// </summary>
	private void StartGame(bool isquick = false){
		if (!isAgreed) 
		{
			if(PlayerPrefs.GetInt("t_isAgreed",0) == 0)
			{
				//上报
				GameAnalytics.GetInstance().Event("登录流程3-请阅读并同意用户协议");
				//记录登录打点
				NetManager.Get().PostNotifyToServer(NotifyType.APP_LOGIN_START.ToString(),"登录流程3-请阅读并同意用户协议","LandPanel.isAgreed");

				PlayerPrefs.SetInt("t_isAgreed",1);
			}
			AlertDialog.ShowConfirm("请阅读并同意用户协议", null);
			return;
		}
		
		if (!CheckConnection()){

			if(PlayerPrefs.GetInt("t_CheckConnection",0) == 0)
			{
				//上报
				GameAnalytics.GetInstance().Event("登录流程3-无网路链接");
				//记录登录打点
				NetManager.Get().PostNotifyToServer(NotifyType.APP_LOGIN_START.ToString(),"登录流程3-无网路链接","LandPanel.CheckConnection");

				PlayerPrefs.SetInt("t_CheckConnection",1);
			}

			return;
		}
		
		PanelProgressCircle.Get().Show ();			
		NetManager.Get().StartLogin (isquick,false);

	}

	

	public void OnClickQuickStartGame()
	{
		PlayerPrefs.SetString("LoginType", "quick");
		if(PlayerPrefs.GetInt("t_OnClickQuickStartGame",0) == 0)
		{
			//上报
			GameAnalytics.GetInstance().Event("登录流程3-点击快速登录按钮");
			//记录登录打点
			NetManager.Get().PostNotifyToServer(NotifyType.APP_LOGIN_START.ToString(),"登录流程3-点击快速登录按钮","LandPanel.OnClickQuickStartGame");

			PlayerPrefs.SetInt("t_OnClickQuickStartGame",1);
		}

		// Saved before StartGame so the stored LoginType persists even if the agreement or
		// connection check stops the login.
		PlayerPrefs.Save();

		StartGame(true);
	}

	public void OnClickQQBtn()
	{
		PlayerPrefs.SetString("LoginType", "qq");
		// The click is reported before the agreement and connection checks, so it is logged even
		// when the login is then blocked.
		if(PlayerPrefs.GetInt("t_OnClickQQBtn",0) == 0)
		{
			//上报
			GameAnalytics.GetInstance().Event("登录流程3-点击QQ登录按钮");
			//记录登录打点
			NetManager.Get().PostNotifyToServer(NotifyType.APP_LOGIN_START.ToString(),"登录流程3-点击QQ登录按钮","LandPanel.OnClickQQBtn");

			PlayerPrefs.SetInt("t_OnClickQQBtn",1);
		}


		if (!isAgreed) 
		{
			AlertDialog.ShowConfirm("请阅读并同意用户协议", null);
			return;
		}
		
		if (!CheckConnection())
			return ;
		
		PlayerPrefs.Save();

		PanelProgressCircle.Get().Show ();			
		// QQ and WX differ only in the first argument passed to StartLoginEx, 1 here and 2 for WX.
		NetManager.Get().StartLoginEx(1,false,false);

	}

     
	public void OnClickWXBtn()
	{
		PlayerPrefs.SetString("LoginType", "wx");
		if(PlayerPrefs.GetInt("t_OnClickWXBtn",0) == 0)
		{
			//上报
			GameAnalytics.GetInstance().Event("登录流程3-点击WX登录按钮");
			//记录登录打点
			NetManager.Get().PostNotifyToServer(NotifyType.APP_LOGIN_START.ToString(),"登录流程3-点击WX登录按钮","LandPanel.OnClickWXBtn");

			PlayerPrefs.SetInt("t_OnClickWXBtn",1);
		}

		if (!isAgreed) 
		{
			AlertDialog.ShowConfirm("请阅读并同意用户协议", null);
			return;
		}
		
		if (!CheckConnection())
			return ;
		
		PlayerPrefs.Save();

		PanelProgressCircle.Get().Show ();			
		NetManager.Get().StartLoginEx(2,false,false);

	}
	
	/// <summary>
	/// Always passes in the editor; elsewhere only carrier data or LAN reachability counts, so any
	/// other state shows the alert and returns false.
	/// </summary>
	private bool CheckConnection()
	{
		if (SuperUtils.GetRunEnviroment() == RunEnviromentType.Editor)
			return true;
		
		if (Application.internetReachability != NetworkReachability.ReachableViaCarrierDataNetwork && Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			AlertDialog.ShowConfirm("网络已中断，检查您的网络是否已连接上！");
			return false;
		}
		return true;
	}

    
	public void OnAgreeToggleChanged(bool flag)
	{
		isAgreed = flag;	
		// Persisted at once so OnEnable restores the same choice next time.
		PlayerPrefs.SetInt("PlayerPrefs_AgreeMent", isAgreed ? 1 : 0);
	}

	public void StartRequestPasswordRetrieve(string phoneNumber,string password, string code)
	{
		StartCoroutine(RequestPasswordRetrieve(phoneNumber,password,code));
	}
	
	/// <summary>
	/// Sends the JSON arguments as a single "data" form field to the /forgetPassword endpoint. A
	/// transport error shows the generic failure message. Result 0 closes RetrievePanel; -1, 5 and
	/// 7 get specific messages; 6 and any unlisted code get the generic one.
	/// </summary>
	private IEnumerator RequestPasswordRetrieve(string accountNumber,string password, string code)
	{
		var argMap = new JsonObject ();
		argMap["accountNumber"] = accountNumber;
		argMap["password"] = password;
		argMap["messageCode"] = code;
		argMap["sdkType"] = SDKManager.Instance().GAME_SDK_TYPE;
		var args = SimpleJson.SimpleJson.SerializeObject (argMap);
		var form = new WWWForm();
		form.AddField("data", args);

		using WWW www = new WWW(URLManager.Get().GetLoginUrl() + "/forgetPassword",form);
		yield return www;
		if (www.error != null) {
			AlertDialog.ShowConfirm("找回密码失败，请稍后重试",null);
			yield break;
		}

		JsonObject json = (JsonObject)SimpleJson.SimpleJson.DeserializeObject (www.text);
		int result = int.Parse (json ["result"].ToString ());
		switch (result) {
		case 0:
			AlertDialog.ShowConfirm("找回密码成功");
			GlobalCSharpCallLua.Get().CloseUI("RetrievePanel");
			break;
		case -1:
			AlertDialog.ShowConfirm("手机号未绑定");
			break;
		case 5:
			AlertDialog.ShowConfirm("验证码错误");
			break;
		case 6:		
			AlertDialog.ShowConfirm("找回密码失败，请稍后重试",null);
			break;
		case 7:
			AlertDialog.ShowConfirm("验证码过期");
			break;
		default:
			AlertDialog.ShowConfirm("找回密码失败，请稍后重试",null);
			break;
		}
	}
	
	public void StartRequestPhoneRegister(string accountNumber,string phoneNumber,string password, string code)
	{
		StartCoroutine(RequestPhoneRegister(accountNumber,phoneNumber,password,code));
	}
	
	/// <summary>
	/// Posts the same way to /phoneRegByAuthCode, using the keys PW and CH as they stand. Results
	/// 2, 3, 5, 6 and 7 each get their own message, and anything unlisted gets the generic
	/// registration failure.
	/// </summary>
	private IEnumerator RequestPhoneRegister(string accountNumber,string phoneNumber,string password, string code)
	{
		var argMap = new JsonObject ();
		argMap["phone"] = phoneNumber;
		argMap["messageCode"] = code;
		argMap["PW"] = password;
		argMap["CH"] = SDKManager.Instance().GAME_SDK_TYPE;
		argMap["accountNumber"] = accountNumber;
		var args = SimpleJson.SimpleJson.SerializeObject (argMap);
		var form = new WWWForm();
		form.AddField("data", args);

		using WWW www = new WWW(URLManager.Get().GetLoginUrl() + "/phoneRegByAuthCode",form);
		yield return www;
		if (www.error != null) {
			AlertDialog.ShowConfirm("注册失败，请稍后重试",null);
			yield break;
		}

		JsonObject json = (JsonObject)SimpleJson.SimpleJson.DeserializeObject (www.text);
		int result = int.Parse (json ["result"].ToString ());
		switch (result) {
		case 0:
			// Makes the new account the current saved login before appending it to the record
			// list. With a count of 2, total becomes 3 and the account is stored under index 3.
			PlayerPrefs.SetString ("userName", accountNumber);
			SecurityUtils.SetPrefsString ("password", password);
			isFirstLogin = true;
			int total = PlayerPrefs.GetInt(ACCOUNTRECORD_COUNT,0) + 1;
			PlayerPrefs.SetInt(ACCOUNTRECORD_COUNT,total);
			PlayerPrefs.SetString(ACCOUNTRECORD_NAME + total,accountNumber);
			SecurityUtils.SetPrefsString(ACCOUNTRECORD_PWD + total,password);
			SDKManager.Instance().logAction("REGISTER", string.Empty);

			// Re-enters the account flow, which, with isFirstLogin now set, logs in with the saved
			// credentials on the matching server.
			OnClickAcountBtn();
			break;
		case 2:
			AlertDialog.ShowConfirm("该账号已被注册");
			break;
		case 5:
			AlertDialog.ShowConfirm("验证码错误");
			break;
		case 6:
			AlertDialog.ShowConfirm("您注册账号数量已达到上限");
			break;
		case 7:
			AlertDialog.ShowConfirm("验证码过期");
			break;
		case 3:
			AlertDialog.ShowConfirm("该手机号已达绑定上限！");
			break;

		default:
			AlertDialog.ShowConfirm("注册失败，请稍后重试",null);
			break;
		}
	}

	/// <summary>
	/// Static, so the flag survives the panel being destroyed and recreated; only a successful
	/// registration sets it.
	/// </summary>
	private static bool isFirstLogin = false;
}
