/*
 * Shows one shared dialog made from the "WifiConfirmDialog" resource prefab and kept across scene
 * loads. Its two choices go to static callbacks, and each registration call replaces the one
 * before.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Script;
using NorvaBex.GameClient;
using System;

public class WifiConfirmDialog:MonoBehaviour
{
	public static WifiConfirmDialog _instance = null;
 
	private static Action acLater;
	private static Action acImmediately;

	public static void show(){
		// The prefab is instantiated only the first time; later calls just reactivate that object.
		if (_instance == null)
		{
			GameObject prefab = UnityEngine.Resources.Load<GameObject>("WifiConfirmDialog");
			GameObject obj = GameObject.Instantiate(prefab);
			_instance = obj.GetComponent<WifiConfirmDialog>();
		}
		_instance.gameObject.SetActive(true);
		UnityEngine.Debug.Log(string.Format(" _instance.gameObject"));
		DontDestroyOnLoad(_instance.gameObject);
	}

	/// <summary>
	/// Hides the dialog, then runs the registered callback, which must have been set before the
	/// button is used.
	/// </summary>
	public void downLoadLater(){
		_instance.gameObject.SetActive(false);
		acLater.Invoke ();
	}

	public void downLoadImmediately(){
		_instance.gameObject.SetActive (false);
		acImmediately.Invoke ();
	}

	public static void adddownLoadLater(Action ac){
		acLater = ac;
	}

	public static void adddownLoadImmediately(Action ac){
		acImmediately = ac;
	}
}
