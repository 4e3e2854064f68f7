/*
 * Activates child i only when unlockedIds holds i, so {0, 4} shows children 0 and 4.
 */
using UnityEngine;

public class WeaponManager : MonoBehaviour {

	void ArrangeWeaponsInUse(int[] unlockedIds){
		for(int i = 0; i < transform.childCount; i++){
			transform.GetChild(i).gameObject.SetActive(System.Array.IndexOf(unlockedIds, i) != -1);
		}
	}
}
