/*
 * Drives one loading screen (a slider, a message text and a splash object) reached through a
 * static instance set in Awake. Callers raise a target with SetProgress, and Update moves the
 * slider toward it each frame, invoking the stored callback once the bar reaches 1. StartProgress
 * instead fills to a value over a given time with a coroutine. ResetProssValue reactivates and
 * zeroes the panel, and disabling it stops coroutines and clears the slider.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CommonLoadingPanel : MonoBehaviour
{
    /// <summary>
    /// Overwritten by every Awake, so Get returns the most recently awakened panel, or null before
    /// any panel has awakened.
    /// </summary>
    private static CommonLoadingPanel instance;
    [SerializeField]
    private Text _textContent;
    
    [SerializeField]
    private Slider _slider;
 
    private float tempProcess;
    private bool showFlag;
    public GameObject splash;

    private Action _onComplete =null;
    private Tweener _tweener = null;
    public float _fillSpeed = 0.15f;
    
    private float completeDelay = 0.1f;

    void Awake()
    {
        instance = this;
        splash.SetActive(!SDKManager.Instance().GAME_HAS_SDK_SPLASH);
    }

    void Start()
    {
    }


    public static CommonLoadingPanel Get()
    {
        return instance;
    }

    private void ShiPei()
    {
        if(Screen.width == 2160)
        {
            transform.localScale = new Vector3(1, 0.9f, 1);
        }
    }
    public void ResetProssValue()
    {
        gameObject.SetActive(true);
        showFlag = true;
        _slider.value = 0;
        tempProcess = 0;
    }

    public bool ProssOver()
    {
        tempProcess = 0;
        showFlag = false;
        return _slider.value == 1;
    }

    public void SetProgress(float value,Action onComplete = null)
    {
        // Targets at or below the current one are ignored, callback included, so progress never
        // moves backward; e.g. after SetProgress(0.45), SetProgress(0.3) does nothing.
        if (tempProcess >= value)
        {
            return;
        }
        // Replaces any earlier callback, so only the callback of the last accepted call runs when
        // the bar fills.
        _onComplete = onComplete;
        tempProcess = value;

        tempProcess = tempProcess > 1 ? 1 : tempProcess;

        showFlag = true;
    }

    public void SetProgressChangeRoom(float value,Action onComplete = null)
    {
        StartProgress(value,1f,onComplete);
    }
    

    IEnumerator IE_DelayComplete(Action onComplete)
    {
        yield return new WaitForSeconds(completeDelay);
        onComplete?.Invoke();
    }

    public void ShowMsg(string msg)
    {
        _textContent.text = msg;
    }

    public void ShowSplash(bool bl)
    {
        if (SDKManager.Instance().GAME_HAS_SDK_SPLASH) {
            SDKManager.Instance().HideSplashView();
            return;
        }
        splash.SetActive(bl);
    }

    /// <summary>
    /// 开始进度条
    /// </summary>
    /// <param name="value">本次过度到的进度</param>
    /// <param name="time">到达此进度需要的时间</param>
    /// <param name="onComplete">结束时的回调</param>
    public void StartProgress(float value,float time,Action onComplete = null)
    {
        // On an inactive panel no coroutine starts and onComplete is not invoked.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(Progressing(value,time,onComplete));    
        }
    }

    IEnumerator Progressing(float value,float time,Action onComplete = null)
    {
        float step = value / time * Time.deltaTime;

        while (_slider.value < value)
        {
            _slider.value += step;
            yield return new WaitForSeconds(Time.deltaTime);
        }
        
        onComplete?.Invoke();
    }
    

    void OnDisable()
    {
        StopAllCoroutines();
        _slider.value = 0f;
    }
    void Update()
    {

        if (showFlag)
        {
            if (_slider.value < tempProcess)
            {
                // Fills at one full bar per second of frame time and is clamped so it never passes
                // the target; e.g. going from 0.15 to 0.45 at 60 fps takes about 18 frames.
                _slider.value += Time.deltaTime ;
                _slider.value = _slider.value>tempProcess?tempProcess:_slider.value;
            }
            

            // Only a target of 1 completes the run, since the clamp lands the value exactly on 1.
            if (_slider.value == 1)
            {
                _slider.value = 1;
                _onComplete?.Invoke();
                showFlag = false;
            }
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
