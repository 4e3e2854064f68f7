/*
 * Connects the rewarded video ad to unlocking. Awake publishes the instance and registers it for
 * ad callbacks, and a finished video calls UnlockManager.instance.UnlockItem, so that manager must
 * already exist.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class ADManager : MonoBehaviour, IRewardedVideoAdListener {

	public static ADManager instance = null;

	void Awake(){
		instance = this;
		Appodeal.setRewardedVideoCallbacks(this);
	}

	public bool isRewardVideoLoaded(){
		return Appodeal.isLoaded(Appodeal.REWARDED_VIDEO);
	}

	public void showRewardVideo(){
		Appodeal.show(Appodeal.REWARDED_VIDEO);
	}

	public void onRewardedVideoFinished(){
		UnlockManager.instance.UnlockItem();
	}
}
