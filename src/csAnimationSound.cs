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
		// Only returns early on a null name; nothing is played in either case.
		if(mSoundName == null)
		{
			return;	
		}
	}
}
