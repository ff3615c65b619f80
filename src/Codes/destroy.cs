using UnityEngine;

public class destroy : MonoBehaviour {

	public destroy () {
	}
	
	public void Main () 
	{

    }
	public void Start () 
	{

        // Removes this object seven seconds after it starts.
        Destroy(gameObject, 7.0f);
    }

    // Update is called once per frame
    public void Update () 
	{

    }
}
