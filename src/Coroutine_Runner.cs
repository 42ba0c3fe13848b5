/*
 * Runs coroutines that wait and then invoke a callback. Awake publishes the object as a static
 * instance; OnDestroy stops pending coroutines, so their callbacks never fire, and clears the
 * instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Coroutine_Runner : MonoBehaviour
{

    private static Coroutine_Runner _instance;

    public static Coroutine_Runner GetInstance()
    {
        return _instance;
    }

    void Awake()
    {
        _instance = this;
    }

    void OnDestroy()
    {
        StopAllCoroutines();
        _instance = null;
    }

    public void YieldAndCallback(object to_yield, Action callback)
    {
        StartCoroutine(CoBody(to_yield, callback));
    }

    /// <summary>
    /// An IEnumerator is started as a nested coroutine so the callback waits until it finishes.
    /// </summary>
    IEnumerator CoBody(object to_yield, Action callback)
    {
        if (to_yield is IEnumerator)
            yield return StartCoroutine((IEnumerator)to_yield);
        else
            yield return to_yield;
        if (callback != null)
        {
            callback();
        }
    }
}
