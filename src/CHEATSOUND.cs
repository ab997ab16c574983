using UnityEngine;

/// <summary>
/// Hooks for animation events: plays a one-shot clip and tells BarScript an animation has finished.
/// </summary>
public class CHEATSOUND : MonoBehaviour {
    AudioSource al;
    [SerializeField]
    AudioClip audio;
    public GameObject Bar;

    // Use this for initialization
    void Start () {
        // Needs an AudioSource on the camera tagged MainCamera at Start, or PlaySound fails.
        al = Camera.main.GetComponent<AudioSource>();
    }
	
	//function called by the animations
    public void PlaySound()
    {
        al.PlayOneShot(audio);
        

    }
     //another function for the animations
    public void AnimationEnd()
    {
        // Clearing AnimationOngoing is what lets ActionBoxMouse accept clicks on chores again.
        Bar.GetComponent<BarScript>().AnimationOngoing = false;

    }

}
