/*
 * Xunit tests that drive the game's scripts through the Unity stub: each builds bare GameObjects,
 * sets the stub's static inputs (PlayerPrefs, Screen size, Input.keyDown, internetReachability),
 * sends messages such as Start or calls methods directly, then checks activeSelf flags, positions,
 * parents and destroyedAfter. The dialogs reach SceneManager only through their static events, so
 * the screen test depends on the manager having subscribed to them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {

	/// <summary>
	/// Flags are compared in the order MainMenu, LevelSelection, GamePlay, so Shows(m, true, false,
	/// false) means only the main menu is active.
	/// </summary>
	static void Shows(SceneManager manager, params bool[] shown){
		Assert.Equal(shown, new[] { manager.MainMenu.activeSelf, manager.LevelSelection.activeSelf, manager.GamePlay.activeSelf });
	}

	/// <summary>
	/// Builds an object already in a given state, so a test can seed the opposite of what it
	/// expects.
	/// </summary>
	static GameObject Shown(bool shown){
		var gameObject = new GameObject();
		gameObject.SetActive(shown);
		return gameObject;
	}

	[Fact]
	public void ScreensFollowTheButtonsAndDialogs(){
		var manager = new GameObject().AddComponent<SceneManager>();
		manager.MainMenu = new GameObject();
		manager.LevelSelection = new GameObject();
		var gamePlay = manager.GamePlay = new GameObject();
		manager.GamePlayObject = Shown(false);
		// TRUCK starts inactive, so the check below that TRUCKMAIN is active tests what Start
		// does, not the starting state.
		manager.TRUCK = Shown(false);
		manager.truckposition = new GameObject();
		manager.truckposition.transform.position = new Vector3(2, 1, 0);
		manager.gameObject.SendMessage("Start");
		Shows(manager, true, false, false);
		// TRUCKMAIN is expected at truckposition's (2, 1, 0) and parented to the main menu's
		// transform.
		var truck = manager.TRUCKMAIN;
		Assert.True(truck.activeSelf);
		Assert.Equal(new Vector3(2, 1, 0), truck.transform.position);
		Assert.Same(manager.MainMenu.transform, truck.transform.parent);
		manager.LoadGamePlay();
		Shows(manager, false, false, true);
		// The old GamePlay reference is kept to check that LoadGamePlay destroys it with no delay.
		Assert.Equal(0f, gamePlay.destroyedAfter);
		gamePlay = manager.GamePlay;
		new PauseDialouge().resetGame();
		// Arguments run left to right: the old reference is read first, then the assignment
		// fetches the new GamePlay, so one line checks the replacement and keeps the new one for
		// the next check.
		Assert.NotSame(gamePlay, gamePlay = manager.GamePlay);
		new GameOverDialouge().resetGame();
		Assert.NotSame(gamePlay, manager.GamePlay);
		new GameOverDialouge().MainMenu();
		Shows(manager, false, true, false);
		manager.LoadGamePlay();
		Shows(manager, false, false, true);
		new PauseDialouge().MainMenu();
		Shows(manager, true, false, false);
		// Going to the main menu from pause is expected to destroy the truck captured after Start
		// with no delay.
		Assert.Equal(0f, truck.destroyedAfter);
		manager.LoadLevelSelection();
		Shows(manager, false, true, false);
	}

	[Fact]
	public void AnalyticsFollowsTheApp(){
		var app = new GameObject().AddComponent<SceneManager>().gameObject;
		var output = new StringWriter();
		// Debug.Log in the stub writes to Console, so redirecting it captures the analytics lines.
		Console.SetOut(output);
		app.SendMessage("OnApplicationPause", true);
		app.SendMessage("OnApplicationPause", false);
		app.SendMessage("OnApplicationQuit");
		// The whole output must be four lines in this order: closed on pausing, opened on
		// resuming, a line with "called", closed on quitting; ^ and $ allow nothing before or
		// after.
		Assert.Matches(@"^.*closed\s+.*opened\s+.*called\s+.*closed\s+$", output.ToString());
	}

	[Theory]
	[InlineData(5, false, true, true)]
	[InlineData(4, true, false, false)]
	[InlineData(9, true, true, false)]
	[InlineData(10, false, false, true)]
	[InlineData(0, true, false, true)]
	public void TruckCargoFollowsTheSavedLevel(int level, bool box, bool rain, bool pipes){
		PlayerPrefs.SetInt("level", level);
		var truck = new GameObject().AddComponent<TruckObejcts>();
		// For a numbered level each part starts opposite its expected flag; for level 0 it starts
		// equal. So for level 5 (false, true, true) box starts true and rain and pipes start
		// false.
		bool unnamed = level == 0;
		truck.box = Shown(box == unnamed);
		truck.rain = Shown(rain == unnamed);
		truck.pipes = Shown(pipes == unnamed);
		truck.gameObject.SendMessage("Start");
		Assert.Equal(new[] { box, rain, pipes }, new[] { truck.box.activeSelf, truck.rain.activeSelf, truck.pipes.activeSelf });
	}

	[Fact]
	public void DestroyRemovesItsObjectAfterSevenSeconds(){
		var shot = new GameObject();
		// Start is called directly rather than sent as a message.
		shot.AddComponent<destroy>().Start();
		Assert.Equal(7f, shot.destroyedAfter);
	}

	[Fact]
	public void UtilsScaleToTheScreen(){
		Screen.width = 1200;
		Screen.height = 600;
		// At 1200 by 600, getX and percX scale by 1.25 (480 to 600, 240 to 300) and getY and percY
		// by 0.9375 (320 to 300, 160 to 150).
		Assert.Equal(600f, Utils.getX(480));
		Assert.Equal(300f, Utils.getY(320));
		Assert.Equal(300f, Utils.percX(240));
		Assert.Equal(150f, Utils.percY(160));
		// Only x changes, 3 to 4; getMultiObjPosX also scales 9 to 12, a factor of 4/3 rather than
		// 1.25.
		Assert.Equal(new Vector3(4, 5, 7), Utils.getVector3(new Vector3(3, 5, 7)));
		Assert.Equal(12f, Utils.getMultiObjPosX(9));
		var ban = new GameObject().transform;
		ban.localScale = new Vector3(3, 2, 1);
		ban.localPosition = new Vector3(6, 1, 2);
		// Scale x 3 gives 4. Afterwards the scale x becomes 4 and the local x goes from 6 to 8,
		// while y and z stay.
		Assert.Equal(4f, Utils.getMultiObjectX(ban));
		Assert.Equal(6f, Utils.getMultiObjectY(ban));
		Utils.makeMultiresObject(ban);
		Assert.Equal(new Vector3(4, 2, 1), ban.localScale);
		Assert.Equal(new Vector3(8, 1, 2), ban.localPosition);
	}

	[Fact]
	public void BackKeyAndInternetFollowTheDevice(){
		Input.keyDown = KeyCode.Escape;
		// isBackKeyPressed is an instance method, hence the new Utils.
		Assert.True(new Utils().isBackKeyPressed());
		Input.keyDown = null;
		Assert.False(new Utils().isBackKeyPressed());
		// Every enum value is tried, so only NotReachable may count as offline.
		foreach(NetworkReachability reachability in Enum.GetValues<NetworkReachability>()){
			Application.internetReachability = reachability;
			Assert.Equal(reachability != NetworkReachability.NotReachable, Utils.isInternetConnected());
		}
	}
}
