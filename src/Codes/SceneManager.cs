/*
 * Switches the game between three screen roots (main menu, level selection and gameplay) by
 * setting which one is active, and rebuilds the gameplay root and the menu's truck from their
 * prefabs when they are shown. Start opens the main menu and subscribes to the pause and game-over
 * dialog events: restart rebuilds gameplay, the pause dialog's menu event returns to the main
 * menu, and the game-over dialog's menu event goes to level selection. Analytics is closed on quit
 * or pause and started again on resume.
 */
using UnityEngine;



public class SceneManager : MonoBehaviour {
	
	public GameObject truckposition;
	
	public GameObject MainMenu;
	public GameObject LevelSelection;
	public GameObject GamePlay;
	public GameObject TRUCKMAIN;
	
	
	public UnityEngine.Object GamePlayObject;
	public UnityEngine.Object TRUCK;
	
	void OnApplicationQuit() {	
		Debug.Log ("   *****   Unity3D :     OnApplicationQuit()    called" );	
		AGameUtils.closeAnalytics();
	
	}
	
	void OnApplicationPause( bool pauseStatus ) 
	{
		if( pauseStatus == true )
			AGameUtils.closeAnalytics();
		else
			AGameUtils.initAnalytics();		
	}
	
	// Use this for initialization
	void Start () {
		
	
		LoadMainMenu ();
		
		PauseDialouge.resetGameEvent+=resetGameScene;
		PauseDialouge.MainMenuEvent+=LoadMainMenu;
		
		GameOverDialouge.resetGameEvent+=resetGameScene;
		GameOverDialouge.MainMenuEvent+=LoadLevelSelection;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void resetGameScene(){
		
		Destroy(GamePlay );
		// Unity destroys the old root later in the frame, so the field must point to the new copy
		// for later SetActive calls to act on it.
		GamePlay = (GameObject)Instantiate(GamePlayObject);
		GamePlay.SetActive(true);
	}
	public void LoadMainMenu(){
		MainMenu.SetActive(true);
		LevelSelection.SetActive(false);
		GamePlay.SetActive(false);
		
		
		// Each visit to the main menu replaces the previous truck. The new one is placed at the
		// marker and parented under the menu, so it hides when the menu does.
		Destroy(TRUCKMAIN );
		TRUCKMAIN = (GameObject)Instantiate(TRUCK);
		TRUCKMAIN.SetActive(true);
		TRUCKMAIN.transform.position=truckposition.transform.position;
		TRUCKMAIN.transform.SetParent(MainMenu.transform);
		
	}
	public void LoadLevelSelection(){
		
		MainMenu.SetActive(false);
		LevelSelection.SetActive(true);
		GamePlay.SetActive(false);
		
	}
	
	public void LoadGamePlay(){
		MainMenu.SetActive(false);
		LevelSelection.SetActive(false);
		resetGameScene();
	}
	
}
