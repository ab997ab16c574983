using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu that swaps canvases instead of loading scenes, keeps the music alive, and opens
/// external links.
/// </summary>
public class MenuScript : MonoBehaviour {


    public Canvas MainCanvas;

    public Canvas AboutCanvas;
    public Canvas CreditsCanvas;

    public GameObject PopSound;

    public GameObject BGMusic;

    // Use this for initialization
    void Awake () {
            AboutCanvas.enabled = false;
            //don't destroy on load, destroyed in a new object in the Game Scene
            DontDestroyOnLoad(BGMusic);
           
       
	}

    public void AboutOn()
    {
        //on/off because i dont really have to go to another scene for that. if it was a bigger project I would.
        MainCanvas.enabled = false;
        AboutCanvas.enabled = true;
    }

    public void CreditsOn()
    {
        CreditsCanvas.enabled = true;
        MainCanvas.enabled = false;
    }

    public void QuitOn()
    {

        Application.Quit();
    }

    public void AboutBackOn()
    {
        
        MainCanvas.enabled = true;
        AboutCanvas.enabled = false;
    }
    //uses the back button from the credits section to go back to the main menu
    public void CreditsBackOn()
    {

        MainCanvas.enabled = true;
        CreditsCanvas.enabled = false;
    }
    //same as the last one
    public void ReturnOn()
    {

        AboutCanvas.enabled = false;
        MainCanvas.enabled = true;
    }

    public void LoadOn()
    {

        Debug.Log("test");
        // Build index 2. The intro slideshow loads 1 and the end returns to 0, so the build order
        // must match.
        SceneManager.LoadScene(2);
        
    }
  

    public void DestroyMusic()
    {
        GameObject.DestroyObject(BGMusic);
    }
    //self explanatory i think from here on out

    public void LinkOn()
    {

        Application.OpenURL("http://www.cdc.gov/cfs/symptoms/");
 
    }
    public void Galviza()
    {

        Application.OpenURL("https://social.example/artist-one");

    }
    public void Jose()
    {

        Application.OpenURL("https://social.example/artist-two");

    }
    public void Poppy()
    {

        Application.OpenURL("https://social.example/artist-three");

    }
    public void Renvivo()
    {

        Application.OpenURL("https://social.example/artist-four");

    }
    public void SAF()
    {

        Application.OpenURL("http://games.example/writer/game");

    }
    public void SelbeniaWelmenia()
    {

        Application.OpenURL("http://essays.example/articles/spoon-theory/");

    }

    public void MainMenu()
    {
        SceneManager.LoadScene(0);
    }

    
}
