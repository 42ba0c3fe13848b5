/*
 * Reports whether the device is on a local area network connection, and queues a one-time callback
 * on the UpdateManager singleton.
 */
using UnityEngine;
using System;
using Script;
using NorvaBex.GameClient;

public class WifiAble : MonoBehaviour {

	public static bool isWifiAble(){
		string str = string.Empty;
		bool able = false;

		switch(Application.internetReachability){
		case NetworkReachability.ReachableViaLocalAreaNetwork:
			str = "网路不可用";
			break;
		case NetworkReachability.NotReachable:
			str = "网路不可用";
			break;
		case NetworkReachability.ReachableViaCarrierDataNetwork:
			str = "网路不可用";
			break;
		}

		// Only ReachableViaLocalAreaNetwork gives true. Carrier data and no connection both give
		// false.
		able = Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;

		return able;
	}

	public static void addContinueHandle(Action ac){
		Singleton<UpdateManager>.GetInstance ().AddHandlerOnce (ac, null);
	} 
}
