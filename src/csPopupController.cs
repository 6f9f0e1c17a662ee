using UnityEngine;

public class csPopupController : MonoBehaviour {

	/// <summary>
	/// Only holds this reference; Start and Update do nothing.
	/// </summary>
	public csPopupMessage mMessageController;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
