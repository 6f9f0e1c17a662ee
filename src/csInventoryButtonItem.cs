/*
 * Drives one inventory slot: a press sends "InventoyButtonClick" with the slot's index string to
 * the controller listener, and ItemIsSelected shows or hides the highlight cover.
 */
using UnityEngine;
using System.Collections.Generic;


public class csInventoryButtonItem : MonoBehaviour {


	public GameObject mBackgroundCover;
	public UILabel mItemNameLabel;
	public UISprite mItemIcon;

	public csEventReceiver mControllerListener;
	public PlayerItemInfo mItemInfo;
	public UILabel mCountLabel;
	public string mCurrentIndex = "0";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ButtonAction()
	{
		if(mControllerListener != null)
		{
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add("INDEX", mCurrentIndex);
			mControllerListener.Listener("InventoyButtonClick", parameters);

		}
	}
	
	public void ItemIsSelected(bool _isSelected)
	{
		// The cover is shown while selected and hidden otherwise; unlike ButtonAction there is no
		// null check, so mBackgroundCover must be assigned.
		mBackgroundCover.SetActive(_isSelected);
	}
}
