using UnityEngine;
using NatCamU.Core;
using AppodealAds.Unity.Api;
using Xunit;

public class GameTests {
	public GameTests () {
		Program.Register();
		PlayerPrefs.DeleteAll();
		Appodeal.videoLoaded = true;
	}

	/// <summary>
	/// Playing one frame after loading gives the new scene's scripts their Start call before
	/// anything is checked.
	/// </summary>
	static void Load (string scene) {
		Engine.Load(scene);
		Engine.Play(0.25f);
	}

	static bool Shown (string name) { return GameObject.Find(name) != null; }

	/// <summary>
	/// Item id of the menu grid counts as locked while its lock-icon child is active.
	/// </summary>
	static bool Locked (int id) { return UnlockManager.instance.gridViewWithChilds.transform.GetChild(id).Find("lock-icon").gameObject.activeSelf; }

	static Rect Inset () { return GameObject.Find("button").GetComponent<GUITexture>().pixelInset; }

	/// <summary>
	/// Concatenates the indexes of the active weapon children, so children 0 and 4 being active
	/// gives "04".
	/// </summary>
	static string Weapons () {
		Transform weapons = GameObject.Find("WeaponManager").transform;
		string shown = "";
		for (int i = 0; i < 6; i++) if (weapons.GetChild(i).gameObject.activeSelf) shown += i;
		return shown;
	}

	static void Tap (float x) {
		Input.touches.Add(new Touch { position = new Vector2(x, 50) });
		Engine.Play(0.25f);
	}

	[Fact]
	public void TapOnTheButtonOpensTheWeaponMenu () {
		Load("mobileAR");
		Tap(300);
		Assert.Equal("mobileAR", Application.loadedLevelName);
		Tap(100);
		Assert.Equal("weaponmenu", Application.loadedLevelName);
	}

	[Fact]
	public void ExitReturnsToTheARScene () {
		Load("weaponmenu");
		GameObject.Find("SceneManagerWeaponMenu").GetComponent<SceneManagerWeaponMenu>().OnExitWeaponMenu();
		Engine.Play(0.25f);
		Assert.Equal("mobileAR", Application.loadedLevelName);
	}

	[Fact]
	public void WatchingTheVideoUnlocksAnItem () {
		Load("weaponmenu");
		UnlockManager.instance.requestUnlockItem(3);
		Assert.True(Shown("unlockDialog") && Locked(3));
		GameObject.Find("unlockDialog").SetActive(false);
		UnlockManager.instance.PrepairQuest();
		Assert.True(Shown("unlockSuccessDialog") && !Locked(3));
		GameObject.Find("unlockSuccessDialog").SetActive(false);
		UnlockManager.instance.requestUnlockItem(3);
		Assert.False(Shown("unlockSuccessDialog"));
		// Once one video has been watched, the test expects item 4 to unlock at once, with no
		// unlock dialog.
		UnlockManager.instance.requestUnlockItem(4);
		Assert.True(!Shown("unlockDialog") && !Locked(4));
		Assert.Equal(new int[] { 3, 4 }, PlayerPrefsX.GetIntArray("unlockedIds"));
		Load("weaponmenu");
		Assert.True(Locked(2) && !Locked(3) && !Locked(4));
	}

	[Fact]
	public void NoVideoLoadedKeepsTheItemLocked () {
		Appodeal.videoLoaded = false;
		Load("weaponmenu");
		UnlockManager.instance.requestUnlockItem(3);
		Assert.True(Shown("unlockNotAvailableDialog") && Locked(3) && !PlayerPrefs.HasKey("unlockedIds"));
	}

	[Fact]
	public void TurningTheDeviceRescalesTheButton () {
		Load("mobileAR");
		GameObject.Find("button").GetComponent<ScaleToScreenSize>().scale();
		Rect landscape = Inset();
		// This is on the default 800 by 480 screen. x and y are 5 percent of each side, giving 40
		// and 24. Width 240 is 30 percent of 800, and the height is half the width, as in the 200
		// by 100 texture.
		Assert.Equal(new Rect(40, 24, 240, 120), landscape);
		Screen.width = 480;
		Screen.height = 800;
		Input.deviceOrientation = DeviceOrientation.Portrait;
		Engine.Play(1.5f);
		Assert.Equal(landscape, Inset());
		Engine.Play(0.5f);
		// In portrait at 480 by 800 the inset becomes 24, 40 and 192 by 96, where 192 is 40
		// percent of 480.
		Assert.Equal(new Rect(24, 40, 192, 96), Inset());
	}

	[Fact]
	public void OnlyUnlockedWeaponsAreInUse () {
		Load("mobileAR");
		Assert.Equal(new int[] { 0, 1, 2 }, PlayerPrefsX.GetIntArray("unlockedIds"));
		Assert.Equal("012", Weapons());
		PlayerPrefsX.SetIntArray("unlockedIds", new int[] { 0, 4 });
		Load("mobileAR");
		Assert.Equal("04", Weapons());
	}
}
