using UnityEngine;

/// <summary>
/// Arms the dishes object for a new wash: the collider is re-enabled so it can be clicked, and the
/// animator goes back to its start state.
/// </summary>
public class ActivateDishes : MonoBehaviour {

    public Collider col;

    [SerializeField]
    public Animator Anim;
	// Use this for initialization
	void Start () {
		
	}

    /// <summary>
    /// Called by the dishes' animation event, which reaches a private method by name.
    /// </summary>
    void InitiateDishes()
    {
        col.enabled = true;
        // Initiate is set before Wash is cleared, the same pair ProcAnimation and ActionBoxMouse
        // flip the other way.
        Anim.SetBool("Initiate", true);
        Anim.SetBool("Wash", false);
    }
	
}
