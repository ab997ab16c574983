/*
 * Fires the Animator's MouseDown trigger on click and, for the dishes, sets Wash and clears
 * Initiate. ActionBoxMouse switches this component off when its activity is unavailable, and the
 * enabled check makes clicks do nothing then.
 */
using UnityEngine;

public class ProcAnimation : MonoBehaviour {
    
    [SerializeField]
    Animator Anim;


    // Use this for initialization
    void Start () {

    }

    void OnMouseDown()
    {
        if(this.enabled == false)
        {
            return;
        }
        Anim.SetTrigger("MouseDown");

        if (this.gameObject.tag == "Dishes")
        {
            Anim.SetBool("Wash", true);
            Anim.SetBool("Initiate", false);
        }

        if (this.gameObject.tag == "Clothes")
        {
            
        }
    }
    // Update is called once per frame
    void Update () {

    }

}
