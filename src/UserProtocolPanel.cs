/*
 * Shows the user agreement in an embedded UniWebView. Awake records the static instance and hides
 * the panel. Start points the web view at proto/proto.html under App's resource URL. Show and the
 * close button toggle both the panel and the web view, and they touch the web view only when the
 * SDK reports support for it.
 */
using UnityEngine;
using UnityEngine.UI;
using NorvaBex.GameClient;

public class UserProtocolPanel : MonoBehaviour
{
    Button closeBtn;
    UniWebView uniVebView;
    static UserProtocolPanel instance;
    void Awake()
    {
        instance = this;
        uniVebView = transform.Find("Scroll View/Viewport/UniWebView").GetComponent<UniWebView>();
        this.gameObject.SetActive(false);
    }
    void Start()
    {
        closeBtn = transform.Find("CloseButton").GetComponent<Button>();
        if (SDKManager.Instance().UniWebViewSupported)
        {
            // Appending the current tick count gives each launch a distinct URL, so a cached copy
            // of the page is not reused.
            uniVebView.urlOnStart = App.Get().resUrl + "proto/proto.html?" + System.DateTime.Now.Ticks;
        }


        closeBtn.onClick.AddListener(OnClickClose);


    }

    public static UserProtocolPanel Get()
    {
        return instance;
    }

    public void Show()
    {
        gameObject.SetActive(true);

        if (SDKManager.Instance().UniWebViewSupported)
        {
            uniVebView.Show();
        }
    }

    void OnClickClose()
    {
        gameObject.SetActive(false);
        if (SDKManager.Instance().UniWebViewSupported)
        {
            uniVebView.Hide();
        }
    }
}
