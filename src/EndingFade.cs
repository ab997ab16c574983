/*
 * Fades the ending screen in from black while the speech bubble appears, then shows the next
 * button. MainMenu hides the button and fades back to black before loading scene 0. Both passes
 * change alpha by 2 per frame, because (int)Time.deltaTime is 0 for any frame shorter than a
 * second.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class EndingFade : MonoBehaviour {

    [SerializeField]
    public GameObject FadePanel;


    public GameObject nextButton;
    public GameObject SpeechBubble;

    /// <summary>
    /// Starts at 255 with FadeItOut set, so the first frame overshoots to 257, is clamped, and
    /// switches straight to the fade-in, which takes about 128 frames.
    /// </summary>
    int alpha = 255; //fade
    bool FadeItOut = true; //fade
    bool EndGame;

    // Use this for initialization
    void Start()
    {
        nextButton.GetComponent<Image>().enabled = false;
        nextButton.GetComponent<Button>().enabled = false;
    }

    void Update()
    {
        //fade implementation
        if (FadeItOut)
        { 
            alpha += 2 + (int)Time.deltaTime;
            if (alpha > 255)
            {
                alpha = 255;
                FadeItOut = false;
                if (EndGame)
                {
                    SceneManager.LoadScene(0);

                }
            }
            FadePanel.GetComponent<Image>().color = new Color32(0, 0, 0, (byte)alpha);
            // The bubble uses the inverse alpha, so it is fully opaque when the panel is clear.
            SpeechBubble.GetComponent<Image>().color = new Color32(255, 255, 255, (byte)(255-alpha));

        }

        else if (alpha > 0)
        {
            alpha -= 2 + (int)Time.deltaTime;

            if (alpha < 0)
            {
                alpha = 0;
                nextButton.GetComponent<Image>().enabled = true;
                nextButton.GetComponent<Button>().enabled = true;
            }
            FadePanel.GetComponent<Image>().color = new Color32(0, 0, 0, (byte)alpha);
            SpeechBubble.GetComponent<Image>().color = new Color32(255, 255, 255, (byte)(255 - alpha));

        }
    }

    public void MainMenu()
    {
        nextButton.GetComponent<Image>().enabled = false;
        nextButton.GetComponent<Button>().enabled = false;
        EndGame = true;
        FadeItOut = true;
        
    }
}
