/*
 * Shows each of the three unlock dialogs by activating the object assigned to it. Hiding them
 * again is left to whoever holds those objects.
 */
using UnityEngine;

public class DialogManager : MonoBehaviour {

	public GameObject unlockDialog;
	public GameObject unlockNotAvailableDialog;
	public GameObject unlockSuccessDialog;

	public void ShowUnlockDialog(){
		unlockDialog.SetActive(true);
	}

	public void ShowUnlockNotAvailableDialog(){
		unlockNotAvailableDialog.SetActive(true);
	}

	public void ShowUnlockSuccessDialog(){
		unlockSuccessDialog.SetActive(true);
	}
}
