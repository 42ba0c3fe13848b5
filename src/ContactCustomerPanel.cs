/*
 * Panel that hides itself in Awake and reloads its text from a contact file under App's resource
 * URL each time it is enabled. Its close button hides it again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Network;

public class ContactCustomerPanel : MonoBehaviour {

    static ContactCustomerPanel instance;
    Button closeBtn;
    Text kfTxt;

    void Awake()
    {
        instance = this;
        this.gameObject.SetActive(false);
        kfTxt = this.transform.Find("BG/Content/Text").GetComponent<Text>();
        closeBtn = this.transform.Find("BG/Closebutton").GetComponent<Button>();
        closeBtn.onClick.AddListener(OnClickClose);
    }

    public static ContactCustomerPanel Get()
    {
        return instance;
    }

    void OnEnable()
    {
        // Appending the current tick count as a query string makes every request URL different
        // each time the panel opens.
        kfTxt.text = SuperUtils.GetKeFuMessage(App.Get().resUrl + "contact/contact.txt?" + DateTime.Now.Ticks.ToString());
    }

    void OnClickClose()
    {
        this.gameObject.SetActive(false);
    }
}
