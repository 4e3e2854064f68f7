/*
 * Tracks unlocked grid items by saving their child indices as an int array under the unlockedIds
 * preference key and hiding each one's lock-icon. A request for a locked id either shows the
 * instruction dialog or plays a reward video if one is loaded. UnlockItem acts on the id stored by
 * the latest requestUnlockItem call, so the request must come first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlockManager : MonoBehaviour {

	public static UnlockManager instance = null;

	public GameObject gridViewWithChilds;

	/// <summary>
	/// Static, so every instance shares the pending id and UnlockItem reads whatever the last
	/// request stored.
	/// </summary>
	private static int currentUnlockID;

	private DialogManager dialogManager;

	/// <summary>
	/// Static, so within one run the instruction dialog appears once and later requests go straight
	/// to the reward video.
	/// </summary>
	static bool showedInstruction = false;

	void Awake(){
		instance = this;

		dialogManager = GameObject.Find("AlertDialogManager").GetComponent<DialogManager>();
	}

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("unlockedIds")){
			unlockItemsWithIds(PlayerPrefsX.GetIntArray("unlockedIds"));
						
		}

	}

	/// <summary>
	/// Ids already stored do nothing: with [0,1,2] saved, id 1 shows no dialog, while id 4 does.
	/// </summary>
	public void requestUnlockItem(int id){
		currentUnlockID =id;

		if(PlayerPrefs.HasKey("unlockedIds")){
			List<int> tmp = new List<int>(PlayerPrefsX.GetIntArray("unlockedIds"));
			if(tmp.Contains(currentUnlockID) == false){
				requestUnlockDialogs();
			}
		} 
		else {
			requestUnlockDialogs();
		}

	}

	void requestUnlockDialogs(){

		if(ADManager.instance.isRewardVideoLoaded()) {
						
						if (showedInstruction) {
								PrepairQuest ();
						} else {
								dialogManager.ShowUnlockDialog ();
								showedInstruction = true;
						}

				} else {
						dialogManager.ShowUnlockNotAvailableDialog ();
				}
	
	}

	public void UnlockItem () {
		Debug.Log("Unlock Item "+currentUnlockID+" fired");
		// The id is a child index of the grid, so it must be below the grid's child count.
		gridViewWithChilds.transform.GetChild(currentUnlockID).Find("lock-icon").gameObject.SetActive(false);

		List<int> tmp ;

		if(PlayerPrefs.HasKey("unlockedIds")){
			tmp = new List<int>(PlayerPrefsX.GetIntArray("unlockedIds"));
			
		} 
		else {
			tmp = new List<int>();
		}

		tmp.Add(currentUnlockID);

		PlayerPrefsX.SetIntArray("unlockedIds", tmp.ToArray());
		dialogManager.ShowUnlockSuccessDialog();

	}

   public void PrepairQuest(){
		Debug.Log("Prepair Quest");

		ADManager.instance.showRewardVideo();
	}
	

	void unlockItemsWithIds(int[] unlockedids){

		// Each stored id is a child index, so every one must be below the grid's child count.
		foreach (int unlockID in unlockedids) { 
						gridViewWithChilds.transform.GetChild (unlockID).Find ("lock-icon").gameObject.SetActive (false);
				} 

	}



}
