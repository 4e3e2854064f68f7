/*
 * On start, sends the saved unlocked ids to weaponManager's ArrangeWeaponsInUse. On first run, it
 * builds ids from zero up to weaponAvailableAtStart and saves them first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnlockWeapons : MonoBehaviour {
	public GameObject weaponManager;
	public int weaponAvailableAtStart;

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("unlockedIds")){
			Debug.Log("has unlockedIds");
			weaponManager.SendMessage("ArrangeWeaponsInUse", PlayerPrefsX.GetIntArray("unlockedIds"));
		} else {

			//ID number start from 0
			List<int> initUnlockedIds = new List<int>();
			// For example, 3 gives [0,1,2], and zero or a negative value gives an empty list.
			for(int i=0;i<weaponAvailableAtStart;i++)
			{
				initUnlockedIds.Add(i);
			}
			PlayerPrefsX.SetIntArray("unlockedIds", initUnlockedIds.ToArray());
			weaponManager.SendMessage("ArrangeWeaponsInUse", initUnlockedIds.ToArray());
			

		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
