using UnityEngine;

/// <summary>
/// Menu button handler. Application.Quit has no effect in the editor.
/// </summary>
public class QuitButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void QuitOn()
    {

        Application.Quit();
    }
}
