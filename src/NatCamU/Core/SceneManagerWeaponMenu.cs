/*
 * Logs and then loads the mobileAR scene when OnExitWeaponMenu is called, leaving the weapon menu.
 */
using UnityEngine;

namespace NatCamU.Core {
    public class SceneManagerWeaponMenu : MonoBehaviour {

		// Use this for initialization
		void Start () {

		
		}
		
		public void OnExitWeaponMenu() {
			Debug.Log("Exit Weaponmenu fired");
			Application.LoadLevel("mobileAR");
		}
	}
}
