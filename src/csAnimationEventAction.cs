using UnityEngine;

public class csAnimationEventAction : MonoBehaviour
{
	/// <summary>
	/// Can stay unset; the animation event is then dropped.
	/// </summary>
	public csEventReceiver mNotifyObject;
	
	// Use this for initialization
	void Start ()
	{
		Animator anim = gameObject.GetComponent<Animator>();
		// Fires the "default" trigger once at start, and throws if this object has no Animator.
		anim.SetTrigger("default");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Called from an animation event and passed on as the tag "DispatchAnimationEvent".
	/// </summary>
	public void AnimationEventAction()
	{
		if (mNotifyObject != null)
		{
			mNotifyObject.Listener("DispatchAnimationEvent");
		}		
	}
}
