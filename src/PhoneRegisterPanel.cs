/*
 * Handles registration: it checks both fields, sends RequestPhoneRegister and reacts to the result
 * code in RegisterCallBack. On success the credentials go into the same prefs keys LoginPanel.show
 * reads, and control returns to loginPanel, which opens pre-filled.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using NorvaBex.GameClient.Network;
using NorvaBex.GameClient.Protobuf3;

public class PhoneRegisterPanel : MonoBehaviour {

    InputField userNameInputField;

    InputField passwordInputField;

    Button registerBtn;
    Button cancelBtn;

    public GameObject loginPanel;

    void Awake()
    {
        userNameInputField = transform.Find("Content/Account/InputField").GetComponent<InputField>();
        passwordInputField = transform.Find("Content/Password/InputField").GetComponent<InputField>();
        registerBtn = transform.Find("Content/LoginButton").GetComponent<Button>();
        cancelBtn = transform.Find("Content/CancelButton").GetComponent<Button>();

        registerBtn.onClick.AddListener(DoRegist);
        cancelBtn.onClick.AddListener(OnCancelBtnClick);
    }
    
    /// <summary>
    /// A result of 0 is success; 2 and 6 get specific messages for a taken name and the account
    /// limit; every other code gets a generic failure message.
    /// </summary>
    public void RegisterCallBack(int result)
    {
        if (result == 0)
        {
            // Reads the input fields at callback time, so edits made while the request was pending
            // are what get stored.
            PlayerPrefs.SetString("userName", userNameInputField.text);
            SecurityUtils.SetPrefsString("password", passwordInputField.text);
            gameObject.SetActive(false);
            loginPanel.gameObject.SetActive(true);
        }
        else if(result == 2)
        {
            AlertDialog.ShowConfirm("该用户名已被注册，请重新输入！");
        }
        else if(result == 6)
        {
            AlertDialog.ShowConfirm("您注册账号数量已达到上限!");
        }
        else
        {
            AlertDialog.ShowConfirm("注册失败");
        }
    }
    
    public void DoRegist()
    {
        // Only empty fields are rejected here; any further rules on the name or password are left
        // to the server.
        if(userNameInputField.text == string.Empty)
        {
            AlertDialog.ShowConfirm("请输入用户名");
            return;
        }
        if(passwordInputField.text == string.Empty)
        {
            AlertDialog.ShowConfirm("请输入密码");
            return;
        }

        string username = userNameInputField.text;
        string pwd = passwordInputField.text;
        NetManager.Get().RequestPhoneRegister(username, pwd, RegisterCallBack);
    }

    /// <summary>
    /// Returns to the login panel without touching stored credentials.
    /// </summary>
    public void OnCancelBtnClick()
    {
        gameObject.SetActive(false);
        loginPanel.gameObject.SetActive(true);
    }
}
