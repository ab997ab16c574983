/*
 * Tracks an energy bar, Health and Happiness over a three-day run, and drives the end-of-day fade.
 * Each frame, Update clamps the fill values and lets the displayed fill sink toward the current
 * fill. It then redraws the bar images and tints the day panel. Once the displayed fill drops
 * below 1, the fade panel darkens; when its alpha passes 255, FadeOutEvent writes the day's
 * summary, clears the task flags and slides the end box to the centre. EndFade, when called,
 * advances the day, applies the overnight penalties and, from the third day on, loads an ending
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class BarScript : MonoBehaviour
{
    private const string Show = "Show";
    private const string Hide = "Hide";
    private const string Center = "Center";

    [SerializeField] private Animator PaperCheck;
    [SerializeField] public Image Calendar;

    public bool AnimationOngoing;
    public Panel EndDayBox;
    public Text EndDayText;

    public bool FadeEv = false;
    public int DaysPassed = 0;
    public float Happiness;
    public float Health;
    /// <summary>
    /// The three fill values are kept in 0–100 by RegulateFills. fillAmount is the bar that is
    /// drawn, and it trails currentFillAmount. tempFillAmount drives the Temp image.
    /// </summary>
    public float currentFillAmount;
    public float fillAmount;
    public float tempFillAmount;
    public bool AteFood = false;
    public bool WillPlantsDie = true;
    public bool WashedTheDishes = false;
    public bool WateredPlants = false;
    public bool FedRobin = false;
    public bool ReadBook = false;
    public bool DidWork = false;
    public bool BrowsedInternet = false;
    public bool TookShower = false;
    public bool PickedClothes = false;
    [SerializeField] public Image Temp;
    public Image Content;
    public GameObject DayPanel;
    public GameObject FadePanel;

    public int alpha;
    /// <summary>
    /// Indexed by DaysPassed. EndFade assigns a sprite only while DaysPassed is below 3, so only
    /// indices 1 and 2 are set when a day advances.
    /// </summary>
    public Sprite[] days = new Sprite[3];


    private void Awake()
    {
    }

    /// <summary>
    /// The order of checks decides ties: Happiness below 50 wins over Health. Only when both are at
    /// least 50 does scene 4 load. For example, Happiness 40 and Health 30 loads scene 5.
    /// </summary>
    public void PickEnding()
    {
        if (Happiness < 50)
        {
            Debug.Log("HealthEnding");
            SceneManager.LoadScene(5);
        }
        else if (Health < 50)
        {
            Debug.Log("HappinessEnding");
            SceneManager.LoadScene(3);
        }
        else
        {
            Debug.Log("BalancedEnding");
            SceneManager.LoadScene(4);
        }
    }

    /// <summary>
    /// Restores a full bar with an empty temp fill. Update also calls this while R is held.
    /// </summary>
    public void ResetFills()
    {
        currentFillAmount = 100;
        tempFillAmount = 0;
        fillAmount = 100;
    }

    void Start()
    {
        // Registers the "Center" position on EndDayBox so that FadeOutEvent can later tween to it
        // by name.
        Position end = new Position(Center, TextAnchor.MiddleCenter, TextAnchor.MiddleCenter);

        EndDayBox.AddPosition(end);
        ResetFills();
    }

    /// <summary>
    /// Rebuilds the fills from full each morning. On day 1 without food: 100 − 20 − 30 gives a
    /// current and displayed fill of 50, and temp becomes 50. Here Health loses 5 on top of the 5
    /// that MessageCompose may already have taken. AteFood is cleared only here.
    /// </summary>
    public void EndFade()
    {
        DaysPassed++;
        if (DaysPassed < 3)
        {
            Calendar.sprite = days[DaysPassed];
        }

        FadeEv = false;
        currentFillAmount = 100;
        tempFillAmount = 0;
        fillAmount = 100;
        if (!AteFood)
        {
            currentFillAmount -= 20;
            tempFillAmount += 20;
            fillAmount -= 20;
            Health -= 5;
        }
        else
        {
            AteFood = false;
        }

        if (DaysPassed == 1)
        {
            currentFillAmount -= 30;
            tempFillAmount += 30;
            fillAmount -= 30;
        }

        // Reaching the third day ends the run, so the calendar sprite is not changed for it.
        if (DaysPassed >= 3)
        {
            PickEnding();
        }

    }

    /// <summary>
    /// Setting FadeEv stops FadeOutPanel from raising alpha and from calling this method again.
    /// MessageCompose must run before ResetEvents because it reads the flags that ResetEvents
    /// clears.
    /// </summary>
    public void FadeOutEvent()
    {
        alpha = 255;
        FadeEv = true;
        MessageCompose();
        ResetEvents();
        Tweener tween = EndDayBox.SetPosition(Center, true);
        tween.easingControl.equation = EasingEquations.EaseInOutBack;
    }

    /// <summary>
    /// While the fill is below 1, alpha rises by about 2 per frame: color.a lies in 0–1, so its int
    /// cast is 0 until the panel is fully opaque. Time.deltaTime casts to 0 for frames shorter than
    /// a second.
    /// </summary>
    void FadeOutPanel()
    {
        if (fillAmount < 1)
        {
            if (!FadeEv)
                alpha += (int)FadePanel.GetComponent<Image>().color.a + 2 + (int)Time.deltaTime;
            if (alpha > 255)
            {
                if (DidWork)
                {
                    PaperCheck.SetBool("Reset", true);
                }
                if (!FadeEv)
                {
                    FadeOutEvent();
                }
            }
            FadePanel.GetComponent<Image>().color = new Color32(0, 0, 0, (byte)alpha);
        }
        else
        {
            // Once EndFade refills the bar, the panel fades back from the 255 set in FadeOutEvent,
            // by 2 per frame down to 0.
            if (alpha > 0)
            {
                alpha -= (int)(2 + Time.deltaTime);
                if (alpha < 0)
                {
                    alpha = 0;
                }
                FadePanel.GetComponent<Image>().color = new Color32(0, 0, 0, (byte)alpha);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Clamping first means the bar and the day tint draw values that are already in range.
        RegulateFills();
        UpdateEnergyBar();
        if (Input.GetKey(KeyCode.R))
        {
            ResetFills();
        }

        FadeOutPanel();

        DayMask();
    }
    public void DayMask()
    {
        // The tint alpha is 100 − fillAmount: a full bar gives no tint and an empty bar gives
        // 100/255.
        DayPanel.GetComponent<Image>().color = new Color32(71, 82, 201, (byte)(100 - fillAmount));
    }

    public void AddToTempFill(float amount)
    {
        tempFillAmount += amount;
    }

    public void AddToHappiness(float amount)
    {
        Happiness += amount;
    }

    public void AddToHealth(float amount)
    {
        Health += amount;
    }

    public void AddToCurrentFill(float amount)
    {
        currentFillAmount += amount;
    }

    void UpdateEnergyBar()
    {
        Content.fillAmount = Map(fillAmount, 0f, 100f, 0f, 1f);
        Temp.fillAmount = Map(tempFillAmount, 0f, 100f, 0f, 1f);
    }

    /// <summary>
    /// Linear remap from one range to another. For example, 50 in 0–100 maps to 0.5 in 0–1.
    /// </summary>
    float Map(float value, float inMin, float inMax, float outMin, float outMax)
    {
        return (value - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }

    void RegulateFills()
    {
        if (currentFillAmount < 0)
        {
            currentFillAmount = 0;
        }
        if (currentFillAmount > 100)
        {
            currentFillAmount = 100;
        }
        if (tempFillAmount < 0)
        {
            tempFillAmount = 0;
        }
        if (tempFillAmount > 100)
        {
            tempFillAmount = 100;
        }
        if (fillAmount < 0)
        {
            fillAmount = 0;
        }
        if (fillAmount > 100)
        {
            fillAmount = 100;
        }
        // The displayed fill steps down by one unit per frame until it meets currentFillAmount. It
        // never steps up, so a higher current fill shows only after fillAmount itself is set.
        if (currentFillAmount < fillAmount)
        {
            fillAmount -= 1;
        }

    }

    /// <summary>
    /// Builds up to five unmet-task lines in a fixed priority order, then adds a closing line
    /// chosen by day. A skipped meal also costs 5 Health here while Health is positive. The dishes
    /// line appears only if food was eaten.
    /// </summary>
    public void MessageCompose()
    {
        int ReasonCounter = 0;
        EndDayText.text = string.Empty;
        if (!AteFood && ReasonCounter < 5)
        {
            EndDayText.text += "Your stomach rumbling kept you awake. Although exhausted, you had to make a sandwich in the night.\n\n";
            if (Health > 0)
            {
                Health -= 5;
            }
            ReasonCounter++;
        }
        // Before day 2 the plant line is a reminder. On day 2 the wording depends on
        // WillPlantsDie.
        if (!WateredPlants && ReasonCounter < 5 && DaysPassed < 2)
        {
            ReasonCounter++;
            EndDayText.text += "You looked over at your unwatered plants, you shouldn't forget to tend to them this weekend.\n\n";
        }
        else if (!WateredPlants && ReasonCounter < 5 && DaysPassed == 2 && !WillPlantsDie)
        {
            ReasonCounter++;
            EndDayText.text += "You looked over at your unwatered plants, they're barely hanging on.\n\n";
        }
        else if (!WateredPlants && ReasonCounter < 5 && DaysPassed == 2 && WillPlantsDie)
        {
            ReasonCounter++;
            EndDayText.text += "You looked over at your plants. They are starting to wilt.\n\n";
        }
        if (!FedRobin && ReasonCounter < 5)
        {
            ReasonCounter++;
            EndDayText.text += "Robin chirps in disdain at you. You didn't tend to her... She sounds upset.\n\n";
        }

        if (!WashedTheDishes && AteFood && ReasonCounter < 5)
        {
            ReasonCounter++;
            EndDayText.text += "The foul smell of unwashed dishes kept you awake. You'll have to do them soon.\n\n";
        }
        if (!BrowsedInternet && ReasonCounter < 5)
        {
            ReasonCounter++;
            EndDayText.text += "You sighed. It's been a while since you did some fun navigating on social media.\n\n";
        }
        if (!TookShower && ReasonCounter < 5)
        {
            ReasonCounter++;
            EndDayText.text += "You feel filthy - you were too tired to shower, and it feels gross.\n\n";
        }
        if (!PickedClothes && ReasonCounter < 5)
        {
            ReasonCounter++;
            EndDayText.text += "Your dirty clothes are piling up - good thing no one's visiting.\n\n";
        }
        if (!ReadBook && ReasonCounter < 5)
        {
            ReasonCounter++;
            EndDayText.text += "You glance upon your backlog of books - someday you'll get around to reading them.\n\n";
        }
        if (!DidWork && ReasonCounter < 5)
        {
            ReasonCounter++;
            EndDayText.text += "You felt very guilty - you didn't do any work on your novel.\n\n";
        }

        if (DaysPassed == 0)
        {
            EndDayText.text += "You woke up feeling even more exhausted than usual...\n\n";
        }
        else if (DaysPassed == 1)
        {
            EndDayText.text += "It was a tiring day still...\n\n";
        }
        else if (DaysPassed == 2)
        {
            EndDayText.text += "And just like that, the weekend's over...\n\n";
        }
    }

    /// <summary>
    /// Clears the day's task flags, except AteFood, which EndFade handles. WillPlantsDie becomes
    /// false for good after any day with watered plants.
    /// </summary>
    public void ResetEvents()
    {
        if (WateredPlants)
        {
            WillPlantsDie = false;
        }
        WashedTheDishes = false;
        DidWork = false;
        FedRobin = false;
        WateredPlants = false;
        BrowsedInternet = false;
        TookShower = false;
        PickedClothes = false;
        ReadBook = false;
    }

}
