using UnityEngine;

/// <summary>
/// Fires the next animation in a chain from an animation event.
/// </summary>
public class ChainAnimationScriptFridge : MonoBehaviour {


    [SerializeField]
    Animator Anim;


    // Use this for initialization
    void Start () {

    }

    //function called by different Animations, calls the other openning animations
    public void TurnItUp()
    {
        Anim.SetTrigger("MouseDown");
    }
    // Update is called once per frame
    void Update () {

    }

}
