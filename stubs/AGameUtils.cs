// Stand-in for the analytics plug-in: it only says when its session opens and closes.
using UnityEngine;

public class AGameUtils {

	public static void initAnalytics(){
		Debug.Log ("analytics session opened");
	}
	public static void closeAnalytics(){
		Debug.Log ("analytics session closed");
	}
}
