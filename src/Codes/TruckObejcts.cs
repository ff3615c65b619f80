/*
 * Chooses which cargo props (box, rain, pipes) appear on the truck, based on the saved "level"
 * preference, once when the object starts.
 */
using UnityEngine;

public class TruckObejcts : MonoBehaviour {
	
	public GameObject box;
	public GameObject rain;
	public GameObject pipes;
	
	// Use this for initialization
	void Start () {
		
		
		int level=PlayerPrefs.GetInt("level");
		
		// A level outside 1–10, including the default 0 when the key was never saved, matches no
		// branch and leaves each prop as authored.
		if(level==1||level==3||level==5||level==8)
		{
		
			box.SetActive(false);
			rain.SetActive(true);
			pipes.SetActive(true);
		}
		
		if(level==2||level==4||level==6)
		{
		
			box.SetActive(true);
			rain.SetActive(false);
			pipes.SetActive(false);
		}
		if(level==7||level==9)
		{
		
			box.SetActive(true);
			rain.SetActive(true);
			pipes.SetActive(false);
		}
		
		if(level==10)
		{
		
			box.SetActive(false);
			rain.SetActive(false);
			pipes.SetActive(true);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
