/*
 * Runs an intro slideshow. The next button calls LoadOn to show the current slide's dialogue boxes
 * one at a time, and once a slide's dialogue is used up it hides the button and starts a fade to
 * black. Update drives FadeOut every frame. At full black FadeOut advances to the next slide
 * sprite, and at the end of the fade back in it re-enables the button and, on slides 1 and 2,
 * shows their first box. After the last slide fades out, scene 1 is loaded.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class FadeoutCall : MonoBehaviour {

    /// <summary>
    /// Slides are indexed 0 to 3 and dialogue boxes 0 to 6 are used, and the arrays are sized from
    /// these constants.
    /// </summary>
    public const int SlideAmount = 4;
    public const int DialogueAmount = 9;

    /// <summary>
    /// 0 means the panel is clear. With FadeItOut false, nothing moves until LoadOn starts a fade.
    /// </summary>
    public int alpha;
    [SerializeField]
    public Image SlidePanel;
       
    public int currentSlide = 0; //to change the slides
    public int currentDialogue = 0; //to show/hide the dialogue
    public Image DialogueBox;

    [SerializeField]
    public GameObject FadePanel;

    bool FadeItOut = false;

    public GameObject nextButton;
    [SerializeField]
    public Sprite[] slideImages = new Sprite[SlideAmount];
    public Image[] dialogueBoxes = new Image[DialogueAmount];


    // Use this for initialization
    void Start() {
      
    }
    void Update()
    {
        FadeOut();
    }



    void FadeOut()
    { 
        if (FadeItOut)//changing slides
        {
            alpha += 2 + (int)Time.deltaTime;
                if (alpha > 255)
                {
                    alpha = 255;
                    FadeItOut = false;
                    // At full black after the last slide, the object named BG Music is found and
                    // destroyed in the same frame. LoadScene takes effect only after the frame
                    // ends, so the lookup still finds it.
                    if (currentSlide == 3)
                    {
                    Debug.Log(GameObject.Find("BG Music"));
                    SceneManager.LoadScene(1);

                    GameObject.DestroyObject(GameObject.Find("BG Music"));

                }
                    if (currentSlide < 3)
                    {
                        currentSlide += 1;
                        SlidePanel.GetComponent<Image>().sprite = slideImages[currentSlide];
                    }

                }
                FadePanel.GetComponent<Image>().color = new Color32(0, 0, 0, (byte)alpha);
            
            
        }

        else if (alpha > 0)//fading out
        {
            alpha -= 2 + (int)Time.deltaTime;
                if (alpha < 0)
                {
                    nextButton.GetComponent<Image>().enabled = true;
                    nextButton.GetComponent<Button>().enabled = true;
                    alpha = 0;
                    // At the end of the fade-in for slides 1 and 2, boxes 3 and 5 are shown first.
                    // currentDialogue is left one past them, at 4 or 6, which is the value LoadOn
                    // checks for.
                    if (currentSlide == 1)
                    {
                        currentDialogue = 3;
                        dialogueBoxes[currentDialogue].enabled = true;
                        currentDialogue += 1;
                    }
                   if (currentSlide == 2)
                   {
                        currentDialogue = 5;
                        dialogueBoxes[currentDialogue].enabled = true;
                        currentDialogue += 1;
                   }


                    }
                    FadePanel.GetComponent<Image>().color = new Color32(0, 0, 0, (byte)alpha);
          
                
        }
       
    
    }
    public void LoadOn()//moving through dialogue
    {
        // On slide 0, three presses show boxes 0, 1 and 2, each hiding the one before. The fourth
        // press, with currentDialogue at 3, hides box 2 and starts the fade. Only one slide block
        // runs per call, because currentSlide changes only in FadeOut.
        if (currentSlide == 0)
        {
            if (currentDialogue < 3)
            {
                dialogueBoxes[currentDialogue].enabled = true;
                if (currentDialogue > 0)
                {
                    dialogueBoxes[currentDialogue - 1].enabled = false;
                }
                currentDialogue += 1;
            }

            else
            {
                
                nextButton.GetComponent<Image>().enabled = false;
                nextButton.GetComponent<Button>().enabled = false;
                dialogueBoxes[currentDialogue - 1].enabled = false;
                FadeItOut = true;
            }
        }
        // Slides 1 and 2 each get one more box. The first press shows box 4 or 6 and hides the
        // previous one, and the next press hides it and fades.
        if (currentSlide == 1)
        {
            if (currentDialogue == 4)
            {
                dialogueBoxes[currentDialogue].enabled = true;
                if (currentDialogue > 0)
                {
                    dialogueBoxes[currentDialogue - 1].enabled = false;
                }
                currentDialogue += 1;
            }

            else
            {
                nextButton.GetComponent<Image>().enabled = false;
                nextButton.GetComponent<Button>().enabled = false;
                dialogueBoxes[currentDialogue - 1].enabled = false;
                FadeItOut = true;
            }
        }
        if (currentSlide == 2)
        {
            if (currentDialogue == 6)
            {
                dialogueBoxes[currentDialogue].enabled = true;
                if (currentDialogue > 0)
                {
                    dialogueBoxes[currentDialogue - 1].enabled = false;
                }
                currentDialogue += 1;
            }

            else
            {
                nextButton.GetComponent<Image>().enabled = false;
                nextButton.GetComponent<Button>().enabled = false;
                dialogueBoxes[currentDialogue - 1].enabled = false;
                FadeItOut = true;
            }
        }
        // On the last slide a press only starts the fade, and FadeOut then loads the next scene.
        if (currentSlide == 3)
        {
            FadeItOut = true;
        }     

    }
   

    
  
    void FadeOutEnd()
    {
        if (FadeItOut)
        {
            alpha += 2 + (int)Time.deltaTime;
            if (alpha > 255)
            {
                alpha = 255;
                FadeItOut = false;

            }
            FadePanel.GetComponent<Image>().color = new Color32(0, 0, 0, (byte)alpha);

        }

        else if (alpha > 0)
        {
            alpha -= 2 + (int)Time.deltaTime;
            if (alpha < 0)
            {
                alpha = 0;


            }
            FadePanel.GetComponent<Image>().color = new Color32(0, 0, 0, (byte)alpha);

        }
    }
}
