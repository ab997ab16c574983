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
    /// No code shown calls this; Unity can reach a private method through an animation event or
    /// SendMessage by name.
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
