/*
 * Same relay as the game-over dialog but with its own static events, so a listener must subscribe
 * to this class separately to hear it.
 */
using System;
using UnityEngine;

public class PauseDialouge : MonoBehaviour {
	
	public static event Action resetGameEvent;
	public static event Action MainMenuEvent;
	
	public void resetGame(){
		if(resetGameEvent!=null)
			resetGameEvent();
	}
	public void MainMenu(){
		if(MainMenuEvent!=null)
			MainMenuEvent();
	}
}
