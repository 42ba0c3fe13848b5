/*
 * Runs the password-reset panel in the same way as registration. Get Code requests an SMS code of
 * the reset type and starts a 60-second resend countdown kept in fields, so reopening the panel
 * resumes it. Confirm checks the phone number, a 6 to 16 character new password and the code, then
 * a coroutine posts them as JSON to the forget-password endpoint and shows an alert for each
 * result code. On success the alert shows and the panel returns to loginPanel.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJson;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Network;
using System.Collections;

public class RetrievePanel : MonoBehaviour
{
    private InputField m_inputPhoneNumber;
    private InputField m_inputPassword;
    private InputField m_inputSmsCode;
    private Button m_btnGetCode;
    private Text m_txtGetCodeSend;
    private Text m_txtGetCodeCutdown;
    private Button m_btnConfirm;
    private Button m_btnClose;
    public GameObject loginPanel;

    /// <summary>
    /// Setting this swaps the Text and Resend labels on the code button, and turning it on restarts
    /// the one-second accumulator from 0.
    /// </summary>
    private bool IsInResendCutdown
    {
        get
        {
            return m_isInResendCutdown;
        }
        set
        {
            m_isInResendCutdown = value;
            m_txtGetCodeSend.gameObject.SetActive(!m_isInResendCutdown);
            m_txtGetCodeCutdown.gameObject.SetActive(m_isInResendCutdown);
            if (m_isInResendCutdown)
            {
                m_second = 0.0f;
            }
        }
    }
    private bool m_isInResendCutdown;
    private const int RESEND_CUTDOWN = 60;
    private float m_second;
    /// <summary>
    /// Time.time of the last code request; 0 means none yet, which keeps OnEnable from resuming a
    /// countdown.
    /// </summary>
    private float m_startTime;
    private int m_leftSecond;

    private string phoneNumber = string.Empty;
    private string password = string.Empty;
    private string code = string.Empty;


    void Awake()
    {
        m_inputPhoneNumber = transform.Find("Content/PhoneNumber").GetComponent<InputField>();
        m_inputPassword = transform.Find("Content/Password").GetComponent<InputField>();
        m_inputSmsCode = transform.Find("Content/SmsCode").GetComponent<InputField>();
        m_btnGetCode = transform.Find("Content/GetSmsCode").GetComponent<Button>();
        m_txtGetCodeSend = transform.Find("Content/GetSmsCode/Text").GetComponent<Text>();
        m_txtGetCodeCutdown = transform.Find("Content/GetSmsCode/Resend").GetComponent<Text>();
        m_btnConfirm = transform.Find("Content/Confirm").GetComponent<Button>();
        m_btnClose = transform.Find("Baseplate/Close").GetComponent<Button>();

        m_btnGetCode.onClick.AddListener(GetMessageCode);
        m_btnConfirm.onClick.AddListener(DoConfirm);
        m_btnClose.onClick.AddListener(OnClose);
    }

    void OnEnable()
    {
        m_inputPhoneNumber.text = string.Empty;
        m_inputPassword.text = string.Empty;
        m_inputSmsCode.text = string.Empty;

        // Example: a request at t=50 and a reopen at t=95 leave diffTime 45 < 60, so the countdown
        // resumes at 15.
        var diffTime = Time.time - m_startTime;
        IsInResendCutdown = (m_startTime != 0) && (diffTime < RESEND_CUTDOWN);
        if (IsInResendCutdown)
        {
            UpdateResendCutdown((int)(RESEND_CUTDOWN - diffTime));
        }
    }

    void GetMessageCode()
    {
        // A press during the countdown does nothing.
        if (IsInResendCutdown)
        {
            return;
        }

        this.phoneNumber = m_inputPhoneNumber.text;
        if (string.IsNullOrEmpty(phoneNumber))
        {
            AlertDialog.ShowConfirm("请输入手机号");
            return;
        }

        // The lockout starts before the SMS request goes out.
        StartResendCutdown();
        NetManager.Get().GetSmsCode(phoneNumber, NotifyType.PHONE_RESETPASSWORD);
    }

    void StartResendCutdown()
    {
        // The flag is set before m_startTime and the label, because its setter resets m_second.
        IsInResendCutdown = true;
        m_startTime = Time.time;
        UpdateResendCutdown(RESEND_CUTDOWN);
    }



    void UpdateResendCutdown(int second)
    {
        m_leftSecond = second;
        m_txtGetCodeCutdown.text = "重发(" + m_leftSecond.ToString() + ")";
    }

    void Update()
    {
        if (!IsInResendCutdown)
        {
            return;
        }

        // Frame time accumulates until a full second has passed, then one tick is taken off.
        m_second += Time.deltaTime * 1f;
        if (m_second >= 1f)
        {
            m_second = 0.0f;
            UpdateResendCutdown(--m_leftSecond);
        }

        // Reaching -1 ends the countdown and brings back the Text label.
        if (m_leftSecond < 0)
        {
            IsInResendCutdown = false;
        }
    }


    /// <summary>
    /// 确定
    /// </summary>
    void DoConfirm()
    {
        // The inputs are read fresh on every press; the checks stop at the first empty or invalid
        // field.
        this.phoneNumber = m_inputPhoneNumber.text;
        this.password = m_inputPassword.text;
        this.code = m_inputSmsCode.text;


        if (string.IsNullOrEmpty(phoneNumber))
        {
            AlertDialog.ShowConfirm("请输入手机号");
            return;
        }

        if (string.IsNullOrEmpty(password))
        {
            AlertDialog.ShowConfirm("请输入新密码");
            return;
        }

        // The new password must be 6 to 16 characters inclusive.
        if (password.Length < 6 || password.Length > 16)
        {
            AlertDialog.ShowConfirm("请输入6~16位新密码");
            return;
        }

        if (string.IsNullOrEmpty(code))
        {
            AlertDialog.ShowConfirm("请输入验证码");
            return;
        }

        StartCoroutine(RequestPasswordRetrieve());
    }

    IEnumerator RequestPasswordRetrieve()
    {
        // The keys here are password and sdkType, not the PW and CH used by the registration
        // request.
        var args = SimpleJson.SimpleJson.SerializeObject(new JsonObject
        {
            {"phone",phoneNumber},
            {"password",password},
            {"messageCode",code},
            {"sdkType",SDKManager.Instance().GAME_SDK_TYPE}
        });
        var form = new WWWForm();
        form.AddField("data", args);
        using var www = new WWW(URLManager.Get().GetLoginUrl() + "/forgetPassword", form);
        yield return www;
        // A transport error shows the generic failure alert without parsing a response.
        if (www.error != null)
        {
            AlertDialog.ShowConfirm("找回密码失败，请稍后重试");
            yield break;
        }

        var response = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(www.text);
        var result = int.Parse(response["result"].ToString());
        // Status codes: -1 phone not bound, 0 success, 5 wrong code, 7 code expired; 6 and any
        // other value show the generic failure alert.
        switch (result)
        {
            case -1:
                AlertDialog.ShowConfirm("手机号未绑定");
                break;
            case 0:
                AlertDialog.ShowConfirm("找回密码成功");
                OnClose();
                break;
            case 5:
                AlertDialog.ShowConfirm("验证码错误");
                break;
            case 6:
                AlertDialog.ShowConfirm("找回密码失败，请稍后重试");
                break;
            case 7:
                AlertDialog.ShowConfirm("验证码过期");
                break;
            default:
                AlertDialog.ShowConfirm("找回密码失败，请稍后重试");
                break;
        }
    }

    /// <summary>
    /// loginPanel is shown before this panel is hidden, so loginPanel must be assigned.
    /// </summary>
    void OnClose()
    {
        loginPanel.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
}
