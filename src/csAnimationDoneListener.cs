using UnityEngine;

public class csAnimationDoneListener : MonoBehaviour 
{
 	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Has an empty body, so an animation event that calls it does nothing.
	/// </summary>
	public void StartAnimationDone()
	{	
	}
}
