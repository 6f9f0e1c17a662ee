using UnityEngine;

public class csAnimationSound : MonoBehaviour {
	
	public string mSoundName;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SoundPlay()
	{
		// Plays nothing for a null name.
		if(mSoundName == null)
		{
			return;	
		}
		csBGMManager.PlayEffect(mSoundName);
	}
}
