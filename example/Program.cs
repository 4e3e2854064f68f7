using System;
using System.Linq;
using UnityEngine;
using NatCamU.Core;
using AppodealAds.Unity.Api;

public static class Program {
	public static void Register () {
		Engine.levels["mobileAR"] = () => {
			GameObject button = new GameObject("button");
			button.AddComponent<GUITexture>().texture = new Texture { width = 200, height = 100 };
			button.AddComponent<SceneManagerMobileAR>();
			ScaleToScreenSize scale = button.AddComponent<ScaleToScreenSize>();
			scale.xPosPercent = 5;
			scale.yPosPercent = 5;
			scale.minWidthPercent = 30;
			scale.maxWidthPercent = 40;
			new GameObject("OrientationChange").AddComponent<OrientationChange>();
			UnlockWeapons unlock = new GameObject("UnlockWeapons").AddComponent<UnlockWeapons>();
			// The weapon grid gets no lock icons, unlike the menu grid. The tests expect its first
			// three children to be active on a fresh start.
			unlock.weaponManager = Grid("WeaponManager", "weapon", null);
			unlock.weaponManager.AddComponent<WeaponManager>();
			unlock.weaponAvailableAtStart = 3;
		};
		Engine.levels["weaponmenu"] = () => {
			DialogManager dialogs = new GameObject("AlertDialogManager").AddComponent<DialogManager>();
			dialogs.unlockDialog = Hidden("unlockDialog");
			dialogs.unlockNotAvailableDialog = Hidden("unlockNotAvailableDialog");
			dialogs.unlockSuccessDialog = Hidden("unlockSuccessDialog");
			new GameObject("ADManager").AddComponent<ADManager>();
			new GameObject("UnlockManager").AddComponent<UnlockManager>().gridViewWithChilds = Grid("grid", "item", "lock-icon");
			new GameObject("SceneManagerWeaponMenu").AddComponent<SceneManagerWeaponMenu>();
		};
	}

	static GameObject Hidden (string name) {
		GameObject dialog = new GameObject(name);
		dialog.SetActive(false);
		return dialog;
	}

	/// <summary>
	/// Makes six children named child plus their index, for example item0 to item5. When icon is
	/// not null, each child also holds one object named icon.
	/// </summary>
	static GameObject Grid (string name, string child, string icon) {
		GameObject grid = new GameObject(name);
		for (int i = 0; i < 6; i++) {
			GameObject item = new GameObject(child + i);
			item.transform.SetParent(grid.transform);
			if (icon != null) new GameObject(icon).transform.SetParent(item.transform);
		}
		return grid;
	}

	static void Step (string what, float seconds = 0.25f) {
		Engine.Play(seconds);
		Console.WriteLine("> " + what + "\n  " + Application.loadedLevelName + ": " + string.Join(", ", Engine.scene.Where(o => o.activeSelf).Select(o => o.name)));
		GameObject button = GameObject.Find("button");
		if (button != null) Console.WriteLine("  button pixelInset " + button.GetComponent<GUITexture>().pixelInset);
	}

	static void Unlock (int id, string what) {
		UnlockManager.instance.requestUnlockItem(id);
		Step("unlock item " + id + what);
	}

	static void Main () {
		Register();
		Engine.Load("mobileAR");
		Step("start");
		// The touch at (100, 50) lies inside the inset the tests expect on the default 800 by 480
		// screen, which spans 40 to 280 across and 24 to 144 up. Half a second is two frames, so
		// the scripts of the newly loaded scene also get their Start call.
		Input.touches.Add(new Touch { position = new Vector2(100, 50) });
		Step("tap the button", 0.5f);
		Unlock(0, ", unlocked already");
		Unlock(3, "");
		GameObject.Find("unlockDialog").SetActive(false);
		UnlockManager.instance.PrepairQuest();
		Step("OK");
		Appodeal.videoLoaded = false;
		Unlock(4, ", no video loaded");
		Appodeal.videoLoaded = true;
		Unlock(5, "");
		GameObject.Find("SceneManagerWeaponMenu").GetComponent<SceneManagerWeaponMenu>().OnExitWeaponMenu();
		Step("exit the weapon menu", 0.5f);
		Screen.width = 480;
		Screen.height = 800;
		Input.deviceOrientation = DeviceOrientation.Portrait;
		// The tests expect the inset to keep its landscape size for at least 1.5 seconds after the
		// turn. So this step prints the old inset and the next step prints the new one.
		Step("turn the device", 1);
		Step("1 s later", 1);
	}
}
