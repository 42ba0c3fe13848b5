/*
 * Drives one shared modal dialog found lazily under the top canvas. Each Show* method first calls
 * Show, which activates the dialog, turns on the blur on the GS canvas and clears old button
 * listeners, then sets the text, chooses which buttons are visible and wires new listeners. Every
 * listener runs the caller's callback and then Hide, which deactivates the dialog, switches the
 * blur off, clears listeners again, re-enables the sure button and stops the network reconnect
 * count. ShowQuestionTimeOut also keeps a sure-button label that updateBtnInfo can rewrite with a
 * seconds counter.
 */
using NorvaBex.GameClient;
using NorvaBex.GameClient.Network;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
/// <summary>
/// 提示框系统
/// </summary>
public static class AlertDialog
{
    /// <summary>
    /// Stays null until the first Show or Hide runs Init, which sets it and ui together.
    /// </summary>
    static RectTransform inst = null;
    /// <summary>
    /// Caches the dialog's buttons and labels so the Find lookups run only once, when Init builds
    /// it.
    /// </summary>
    class AlertUI
    {
        public Button btnSure;
        public Button btnCancel;
        public Button btnConfirm;
        public Text textInfo;
        public Text textBtnSure;
        public Text textBtnCancel;
        public Text textBtnConfirm;
        /// <summary>
        /// Plain sure-button label, kept so updateBtnInfo can rebuild the text with or without the
        /// seconds suffix.
        /// </summary>
        public string sureText;
        public AlertUI(RectTransform inst)
        {
            this.btnSure = inst.Find("Bg/btnSure").GetComponent<Button>();
            this.btnCancel = inst.Find("Bg/btnCancel").GetComponent<Button>();
            // The confirm button is looked up as btnComfirm, so the scene object must keep that
            // exact name or Find returns null and GetComponent throws.
            this.btnConfirm = inst.Find("Bg/btnComfirm").GetComponent<Button>();
            this.textInfo = inst.Find("Bg/InfoText").GetComponent<Text>();
            this.textBtnSure = inst.Find("Bg/btnSure/Text").GetComponent<Text>();
            this.textBtnCancel = inst.Find("Bg/btnCancel/Text").GetComponent<Text>();
            this.textBtnConfirm = inst.Find("Bg/btnComfirm/Text").GetComponent<Text>();
        }
    }

    static AlertUI ui;

    static void Init()
    {
        inst = (RectTransform)CanvasTopRoot.Get().TopUIRoot.rectTransform.Find("AlertRoot/AlertDialog");
        ui = new AlertUI(inst);
    }

    public static void ShowConfirm(string content, System.Action onConfirm = null)
    {
        // Show must come before AddListener, because it removes all listeners and would drop the
        // one added below.
        Show();
        ui.textInfo.text = content;
        ui.btnCancel.gameObject.SetActive(false);
        ui.btnSure.gameObject.SetActive(false);
        ui.btnConfirm.gameObject.SetActive(true);
        ui.textBtnConfirm.text = "确定";
        // onConfirm may be null, and the dialog still closes through Hide.
        ui.btnConfirm.onClick.AddListener(() =>
        {
            if (onConfirm != null)
            {
                onConfirm();
            }
            Hide();
        });
    }

    public static void ShowCommonQuestion(string content, System.Action<bool> onQuestion)
    {
        Show();
        ui.textInfo.text = content;
        ui.btnCancel.gameObject.SetActive(true);
        ui.btnSure.gameObject.SetActive(true);
        ui.btnConfirm.gameObject.SetActive(false);
        ui.textBtnSure.text = "确定";
        ui.textBtnCancel.text = "取消";
        // Sure reports true and cancel reports false. Both close the dialog after the callback
        // returns, so anything the callback shows in this same dialog is closed again.
        ui.btnSure.onClick.AddListener(() =>
        {
            if (onQuestion != null)
            {
                onQuestion(true);
            }
            Hide();
        });
        ui.btnCancel.onClick.AddListener(() =>
        {
            if (onQuestion != null)
            {
                onQuestion(false);
            }
            Hide();
        });
    }

    public static void ShowQuestionTimeOut(string content, string sureText, string cancleText, System.Action<bool> onQuestion, int timeOut = 0)
    {
        Transform tempHolder = CanvasTopRoot.Get().TopUIRoot.rectTransform.Find("AlertRoot");
        // On the very first call inst is still null, so the move under AlertRoot is skipped and
        // Show then builds the dialog where Init finds it.
        if (tempHolder != null && inst != null)
        {
            inst.parent = tempHolder.transform;
        }
        Show();
        ui.textInfo.text = content;
        ui.btnCancel.gameObject.SetActive(true);
        ui.btnSure.gameObject.SetActive(true);
        ui.btnConfirm.gameObject.SetActive(false);
        ui.sureText = sureText;
        // Runs after Show so the dialog is active and the guard in updateBtnInfo lets it through.
        // A timeOut of 0 gives the plain label and an enabled button.
        updateBtnInfo(true, timeOut);
        ui.textBtnCancel.text = cancleText;
        ui.btnSure.onClick.AddListener(() =>
        {
            if (onQuestion != null)
            {
                onQuestion(true);
            }
            Hide();
        });
        ui.btnCancel.onClick.AddListener(() =>
        {
            if (onQuestion != null)
            {
                onQuestion(false);
            }
            Hide();
        });
    }


    public static void updateBtnInfo(bool interactable, int curTime)
    {
        // Does nothing before the first Show or while the dialog is hidden, so a late countdown
        // call cannot relabel a closed dialog.
        if (ui == null || !inst.gameObject.activeInHierarchy)
        {
            return;
        }
        // The interactable argument takes effect only here, when the count is zero or below.
        if (curTime <= 0)
        {
            ui.btnSure.interactable = interactable;
            ui.textBtnSure.text = ui.sureText;
        }
        else
        {
            // For sureText "OK" and curTime 5 the label becomes "OK（5S）", with full-width
            // brackets.
            ui.textBtnSure.text = ui.sureText + "（" + curTime + "S）";
        }
    }

    public static void Show()
    {
        if (inst == null)
        {
            Init();
        }
        inst.gameObject.SetActive(true);
        // The blur stays on for as long as the dialog is shown, and Hide turns it off.
        CanvasGSRoot.Get().gaussianBlur.enabled = true;
        ui.btnSure.onClick.RemoveAllListeners();
        ui.btnCancel.onClick.RemoveAllListeners();
        ui.btnConfirm.onClick.RemoveAllListeners();
    }
    public static void Hide()
    {
        if (inst == null)
        {
            Init();
        }
        inst.gameObject.SetActive(false);
        CanvasGSRoot.Get().gaussianBlur.enabled = false;
        ui.btnSure.onClick.RemoveAllListeners();
        ui.btnCancel.onClick.RemoveAllListeners();
        ui.btnConfirm.onClick.RemoveAllListeners();
        // Undoes any disabling done by updateBtnInfo so the next dialog starts with a usable sure
        // button.
        ui.btnSure.interactable = true;
        // Every close stops the reconnect count, whichever button caused it.
        NetManager.Get().StopReconnectCount();
    }
}
