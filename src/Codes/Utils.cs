/*
 * Static helpers that scale values laid out for a 960×640 reference screen to the current screen,
 * correct horizontal sizes and positions for aspect ratio, and read the back key and network
 * reachability.
 */
using UnityEngine;

public class Utils  {

	//-------------------get percentage from screen width and height--------------------
	public static float getX(float valX)
	{
		// The value becomes a share of the 960 reference width, then that share of the real width;
		// 480 on a 1920-wide screen gives 50%, or 960. percX and percY repeat this math.
		float percentageX=(valX/960)*100;
		return (percentageX/100)*Screen.width;	
	}	
	public static float getY(float valY)
	{
		float percentageY=(valY/640)*100;
		return (percentageY/100)*Screen.height;	
	}
	//---------------------------------------------------------------------------------
	
	
	
	//--------------hittest for mobile back key event--------------
		public bool isBackKeyPressed() 
	{
		return Input.GetKeyDown (KeyCode.Escape);	
	}
	//-------------------------------------------------------------
	
	
	
	
	
	
	
	//----------------------------------
	public static float percX( float valX)
	{
		float percentageX=(valX/960)*100;
		return (percentageX/100)*Screen.width;	
	}
	public static float percY( float valY)
	{
		float percentageY=(valY/640)*100;
		return (percentageY/100)*Screen.height;	
	}
	//----------------------------------
	
	
		

	
	
	
	
	//----------this method is used to get same ui on multiresulation device--------
	// used for ban images
	public static Vector3 getVector3(Vector3 vect){
		
		
			// Multiplying by 640/960 and by the screen aspect leaves x unchanged on a 3:2 screen
			// and widens it on wider ones; at 1920×1080 the factor is about 0.667 × 1.778 ≈ 1.185.
			vect.x = vect.x * 640.0f / 960.0f * Screen.width / Screen.height;

		return vect;
	}
	public static void makeMultiresObject(Transform obj){
		
		float scaleX = obj.localScale.x * 640.0f / 960.0f * Screen.width / Screen.height;
		obj.localScale=new Vector3( scaleX,obj.localScale.y,obj.localScale.z);
		
			float position = obj.localPosition.x * 640.0f / 960.0f * Screen.width / Screen.height;
			obj.localPosition = new Vector3(position,obj.localPosition.y,obj.localPosition.z);
		
	}
	public static float getMultiObjectX(Transform obj){
		
		return obj.localScale.x * 640.0f / 960.0f * Screen.width / Screen.height;
		
	}
	public static float getMultiObjectY(Transform obj){
		
		// Uses the inverse ratio 960/640 for y, so at 1920×1080 the factor is 1.5 × 1.778 ≈ 2.667.
		return obj.localScale.y * 960.0f / 640.0f * Screen.width / Screen.height;
		
	}
	public static float getMultiObjPosX(float x){
		
		return x * 640.0f / 960.0f * Screen.width / Screen.height;
		
	}
	
	
	//----------------------------------------------------------
	 
	public static bool isInternetConnected () 
	{
		// Reports reachability only; it is false just when neither the local-network nor the
		// carrier-data state is set.
		return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ;
	}
	
}
