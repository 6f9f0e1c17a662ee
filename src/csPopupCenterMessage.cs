using UnityEngine;

/// <summary>
/// Holds only the label and background references; no behavior of its own.
/// </summary>
public class csPopupCenterMessage : MonoBehaviour {

	public UILabel mMessageLabel;
	public UISprite mBackGroundSprite;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
