/*
 * Forwards a button press to the assigned event receiver as a "ButtonClickAction" event that
 * carries this item's index string under the "INDEX" key.
 */
using UnityEngine;
using System.Collections.Generic;


public class csActionButtonItem : MonoBehaviour {

    public csEventReceiver mEventReceiver;
    public UILabel mDescLabel;
    public string mCurrentIndex = "0";

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ButtonAction()
	{
		// With no receiver assigned, the press is ignored.
		if(mEventReceiver != null)
		{
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add("INDEX", mCurrentIndex);
			mEventReceiver.Listener("ButtonClickAction", parameters);
		}
	}
}
