/*
 * Drives the account login panel: it checks reachability and input, stores the last-used
 * credentials, adds them to a saved account list and sends the login request through NetManager.
 * Saved accounts live in PlayerPrefs as numbered entries, 1 to m_accountRecordCount, under
 * ACCOUNTRECORD_NAME and ACCOUNTRECORD_PWD plus the index. The count is kept under
 * ACCOUNTRECORD_COUNT. A toggled dropdown lists these entries; picking one fills the inputs, and
 * deleting one shifts the later entries down. Login, register, password retrieval and close all
 * hide this panel.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using NorvaBex.GameClient.Network;
using Google.Protobuf;
using AssetBundles;

public class LoginPanel : MonoBehaviour
{
    Button m_LoginBtn;
    Button m_CancelBtn;
    Button m_PhoneRegisterBtn;
    Button m_btnRetrievePassword;
    InputField m_UserNameInput;
    InputField m_PasswordInput;
    Button m_btnSwitchRecords;
    Transform m_svRecords;
    Transform m_gridRecords;
    Transform m_goRecordItem;

    public GameObject phoneRegister;
    public GameObject RetrievePassword;

    /// <summary>
    /// Cached copy of the stored count, reloaded on every enable so edits made while the panel was
    /// hidden are picked up; AddAccountRecord and OnRecordItemDelete keep it and the stored value
    /// equal.
    /// </summary>
    private int m_accountRecordCount;
    /// <summary>
    /// Record keys are 1-based, so with a count of 2 the names sit under AccountRecordName_1 and
    /// AccountRecordName_2.
    /// </summary>
    public const string ACCOUNTRECORD_COUNT = "AccountRecordCount";
    public const string ACCOUNTRECORD_NAME = "AccountRecordName_";
    public const string ACCOUNTRECORD_PWD = "AccountRecordPwd_";

    void Awake()
    {
        // Every lookup assumes this child layout exists; a missing path leaves a null that fails
        // on the AddListener calls below.
        m_LoginBtn = transform.Find("Content/Login").GetComponent<Button>();
        m_CancelBtn = transform.Find("Baseplate/Close").GetComponent<Button>();
        m_UserNameInput = transform.Find("Content/Account/InputField").GetComponent<InputField>();
        m_PasswordInput = transform.Find("Content/Password/InputField").GetComponent<InputField>();
        m_PhoneRegisterBtn = transform.Find("Content/Register").GetComponent<Button>();
        m_btnRetrievePassword = transform.Find("Content/ForgetPwd").GetComponent<Button>();
        m_btnSwitchRecords = transform.Find("Content/Account/SwitchRecords").GetComponent<Button>();
        m_svRecords = transform.Find("Content/AccountRecords");
        m_gridRecords = transform.Find("Content/AccountRecords/ViewPort/Content");
        m_goRecordItem = transform.Find("Content/AccountRecords/ViewPort/Go/RecordItem");

        m_LoginBtn.onClick.AddListener(onClickLogin);
        m_CancelBtn.onClick.AddListener(onCancelBtnClick);
        m_PhoneRegisterBtn.onClick.AddListener(onClickPhoneRegister);
        m_btnRetrievePassword.onClick.AddListener(OnClickRetrievePassword);
        m_btnSwitchRecords.onClick.AddListener(OnSwitchRecords);
        m_accountRecordCount = PlayerPrefs.GetInt(ACCOUNTRECORD_COUNT);
    }

    void OnEnable()
    {
        m_accountRecordCount = PlayerPrefs.GetInt(ACCOUNTRECORD_COUNT);
        show();
    }

    /// <summary>
    /// Pre-fills the inputs from the last successful attempt and leaves a field untouched when
    /// nothing is stored, so typed text survives.
    /// </summary>
    void show()
    {
        string userName = PlayerPrefs.GetString("userName");
        string password = SecurityUtils.GetPrefsString("password");
        if (userName != string.Empty)
        {
            m_UserNameInput.text = userName;
        }

        if (password != string.Empty)
        {
            m_PasswordInput.text = password;
        }
        // OnSwitchRecords toggles, so calling it while the list is open closes it, and the panel
        // always reopens with the list collapsed.
        if (m_svRecords.gameObject.activeInHierarchy)
        {
            OnSwitchRecords();
        }
    }

    bool checkInput(string username,string pwd)
    {
        if (username == string.Empty)
        {
            AlertDialog.ShowConfirm("用户名不能为空");
            return false;
        }

        if (pwd == string.Empty)
        {
            AlertDialog.ShowConfirm("密码不能为空");
            return false;
        }

        return true;
    }

    /// <summary>
    /// In the Editor the check is skipped. Elsewhere it fails only when neither LAN nor carrier
    /// data is reachable, which leaves NotReachable as the one blocking state.
    /// </summary>
    bool CheckConnection()
    {
        if(SuperUtils.GetRunEnviroment() != RunEnviromentType.Editor && Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork  && 
           Application.internetReachability != NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            AlertDialog.ShowConfirm("网络已中断，检查您的网络是否已连接上！");
            return false;
        }
        return true;
    }

    void onClickLogin()
    {
        if (!CheckConnection())
            return;

        // The prefs flag makes this analytics event and server notice fire once per install rather
        // than on every click.
        if(PlayerPrefs.GetInt("t_dianjilogin",0) == 0)
        {
            GameAnalytics.GetInstance().Event("登录流程3-点击登录按钮");
            NetManager.Get().PostNotifyToServer(NotifyType.APP_LOGIN_START.ToString(), "登录流程3-点击登录按钮", "LoginPanel.OnClickLoginBtn");
            PlayerPrefs.SetInt("t_dianjilogin", 1);
        }

        string username = m_UserNameInput.text;
        string pwd = m_PasswordInput.text;

        if (!checkInput(username, pwd))
            return;

        // The credentials are saved before the request and without waiting for its result, so a
        // failed login still becomes the pre-filled account and a saved record.
        PlayerPrefs.SetString("userName", username);
        SecurityUtils.SetPrefsString("password", pwd);

        AddAccountRecord(username, pwd);

        NetManager.Get().Login(username, pwd);

        // Hiding right after Login means any response to the request is handled outside this
        // panel.
        gameObject.SetActive(false);
    }

    void onClickPhoneRegister()
    {
        gameObject.SetActive(false);

        phoneRegister.SetActive(true);
    }

    void OnClickRetrievePassword()
    {
        gameObject.SetActive(false);

        RetrievePassword.SetActive(true);
    }

    void onCancelBtnClick()
    {
        gameObject.SetActive(false);
    }

    #region 账号记录
    void OnSwitchRecords()
    {
        // Spins the toggle button 180 degrees about the z axis on each press, so its arrow flips
        // between the open and closed states.
        m_btnSwitchRecords.transform.Rotate(new Vector3(0, 0, -90f), 180f);
        m_svRecords.SetActive(!m_svRecords.gameObject.activeInHierarchy);
        if (m_svRecords.gameObject.activeInHierarchy)
        {
            RefreshRecordItem();
        }
    }

    /// <summary>
    /// Hides every row, then shows one row per non-empty record: child i-1 is reused when it
    /// exists, otherwise a new row is cloned from the template. Empty names are skipped and the
    /// stored count is rewritten to the number shown.
    /// </summary>
    void RefreshRecordItem()
    {
        for (int i = 0; i < m_gridRecords.childCount; i++)
        {
            m_gridRecords.GetChild(i).SetActive(false);
        }
        int cnt = 0;
        for (int i = 1; i <= m_accountRecordCount; i++)
        {
            if (string.IsNullOrEmpty(PlayerPrefs.GetString(ACCOUNTRECORD_NAME + i.ToString())))
            {
                continue;
            }
            Transform item = null;
            if (i > m_gridRecords.childCount)
            {
                item = Instantiate<Transform>(m_goRecordItem, m_gridRecords);
            }
            else
            {
                item = m_gridRecords.GetChild(i - 1);
            }
            RefreshRecordItem(item, i);
            cnt++;
        }
        
        if (cnt != m_accountRecordCount)
        {
            m_accountRecordCount = cnt;
            PlayerPrefs.SetInt(ACCOUNTRECORD_COUNT, m_accountRecordCount);
        }
    }

    /// <summary>
    /// Rows are reused, so the old listeners are removed before new ones are added; each lambda
    /// captures its own index.
    /// </summary>
    void RefreshRecordItem(Transform item, int index)
    {
        item.GetComponent<Text>().text = PlayerPrefs.GetString(ACCOUNTRECORD_NAME + index.ToString());
        item.GetComponent<Button>().onClick.RemoveAllListeners();
        item.GetComponent<Button>().onClick.AddListener(() => {
            OnRecordItemSelect(index);
        });
        item.Find("Delete").GetComponent<Button>().onClick.RemoveAllListeners();
        item.Find("Delete").GetComponent<Button>().onClick.AddListener(() => {
            OnRecordItemDelete(index);
        });
        item.SetActive(true);
    }

    void OnRecordItemSelect(int index)
    {
        // Reading the password goes through SecurityUtils, matching how AddAccountRecord wrote it.
        m_UserNameInput.text = PlayerPrefs.GetString(ACCOUNTRECORD_NAME + index.ToString());
        m_PasswordInput.text = SecurityUtils.GetPrefsString(ACCOUNTRECORD_PWD + index.ToString());
        OnSwitchRecords();
    }

    void OnRecordItemDelete(int index)
    {
        AlertDialog.ShowCommonQuestion("确定要删除账号[" + PlayerPrefs.GetString(ACCOUNTRECORD_NAME + index.ToString()) + "]吗？", (isConfirm) => {
            if (!isConfirm)
            {
                return;
            }
            // The index is checked again inside the callback because the count can change while
            // the question dialog is open.
            if (index < 1 || index > m_accountRecordCount)
            {
                return;
            }
            // Closes the gap by copying each later entry down one slot. With 3 records, deleting 2
            // copies entry 3 into 2, deletes the keys for 3 and stores a count of 2.
            for (int i = index; i < m_accountRecordCount; i++)
            {
                PlayerPrefs.SetString(ACCOUNTRECORD_NAME + i.ToString(), PlayerPrefs.GetString(ACCOUNTRECORD_NAME + (i + 1).ToString()));
                PlayerPrefs.SetString(ACCOUNTRECORD_PWD + i.ToString(), PlayerPrefs.GetString(ACCOUNTRECORD_PWD + (i + 1).ToString()));
            }
            PlayerPrefs.DeleteKey(ACCOUNTRECORD_NAME + m_accountRecordCount);
            PlayerPrefs.DeleteKey(ACCOUNTRECORD_PWD + m_accountRecordCount);
            PlayerPrefs.SetInt(ACCOUNTRECORD_COUNT, --m_accountRecordCount);
            PlayerPrefs.Save();
            RefreshRecordItem();
        });
    }

    /// <summary>
    /// Matches an existing record by exact name and only updates its password; otherwise it appends
    /// at count+1. So logging in twice as the same user never adds a duplicate entry.
    /// </summary>
    void AddAccountRecord(string name,string password)
    {
        bool find = false;
        for (int i = 1; i <= m_accountRecordCount; i++)
        {
            if(PlayerPrefs.GetString(ACCOUNTRECORD_NAME + i.ToString()).Equals(name))
            {
                SecurityUtils.SetPrefsString(ACCOUNTRECORD_PWD + i.ToString(), password);
                find = true;
                break;
            }
        }
        if (!find)
        {
            PlayerPrefs.SetInt(ACCOUNTRECORD_COUNT, ++m_accountRecordCount);
            PlayerPrefs.SetString(ACCOUNTRECORD_NAME + m_accountRecordCount.ToString(), name);
            SecurityUtils.SetPrefsString(ACCOUNTRECORD_PWD + m_accountRecordCount.ToString(), password);
        }
        PlayerPrefs.Save();

    }
    #endregion
}
