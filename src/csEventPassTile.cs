/*
 * Relays mTileMessage to the receiver held in mTileController. This happens either through a
 * direct StartCustomEvent call, which is skipped when no receiver is set, or when Listener gets
 * the "PASSTILE" tag; any other tag is ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public class csEventPassTile : csEventReceiver
{
	public csEventReceiver mTileController;
	
	public string mTileMessage;
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	public void StartCustomEvent()
	{	
		if (mTileController != null)
		{
			mTileController.Listener(mTileMessage);
		}
	}

	public override void Listener(string _tag = "", Dictionary<string, string> _info = null)
	{
		if(_tag == "PASSTILE")
		{
			mTileController.Listener(mTileMessage);
		}		
	}
}
