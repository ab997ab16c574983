/*
 * Turns a clickable scene object into an activity that spends energy from the BarScript on
 * Energybar and adds its happiness and health bonuses. Each frame Update rereads the bar to decide
 * whether the activity is available, which tooltip sprite FollowMouse shows and whether
 * ProcAnimation may play, and it reopens the collider once a new day has begun. Hovering previews
 * the cost through the bar's temp fill, and clicking commits it and records the activity through
 * ActionMade. Leaving removes the preview. The object's tag selects the special cases for Bed,
 * Dishes, Clothes and Work.
 */
using UnityEngine;

public class ActionBoxMouse : MonoBehaviour {

    [SerializeField]
    Animator DishesCheck;

    [SerializeField]
    Animator PaperCheck;

    public bool canSleep;

    //bool to see if the cursor entered the action box
    public bool entered;

    public float currentDay;

    //link to the collider to turn them off on use
    [SerializeField]
    public Collider objCollider;


    //All the energy and stat costs, numbers I imagine each activity would have
    [SerializeField]
    public float BaseEnergyCost;

    [SerializeField]
    public float EnergyCost;

    [SerializeField]
    public float HappyBonus;

    [SerializeField]
    public float HealthBonus;

    //link to the energy bar, to roll with the stats
    public GameObject Energybar;

    //setup for different tooltips
    [SerializeField]
    public Sprite TiredImage;
    public Sprite EarlyImage;
    public Sprite DoingImage;


    // Update is called once per frame
    void Update()
    {
        // The new-day work waits until the bar's alpha falls below 20. Until then currentDay stays
        // unchanged, so this check repeats on later frames, and the Clothes mesh is re-shown on
        // each of them.
        if (currentDay != Energybar.GetComponent<BarScript>().DaysPassed)
        {
            if (Energybar.GetComponent<BarScript>().alpha < 20)//time for the fade out to fully cover the screen
            {
                currentDay = Energybar.GetComponent<BarScript>().DaysPassed;
                objCollider.enabled = true;
                if (this.gameObject.tag == "Work")
                {
                    PaperCheck.SetBool("Reset", false);
                }
                //logic to make the doing dishes animation work as a full one (when beginning it and when we go to bed after washing them)
                if (this.gameObject.tag == "Dishes")
                {
                    // The collider was enabled just above, so for the dishes this branch runs on
                    // every new day. It closes the collider again, flags an animation as running
                    // and sets Wash. ActivateDishes.InitiateDishes, called from the animation,
                    // enables its collider and reverses the Wash and Initiate flags.
                    Energybar.GetComponent<BarScript>().AnimationOngoing = true;
                    if (objCollider.enabled)
                    {
                        objCollider.enabled = false;
                        DishesCheck.SetBool("Wash", true);

                    }
                    DishesCheck.SetBool("Initiate", false);
                }
                else
                {
                    Energybar.GetComponent<BarScript>().AnimationOngoing = false;
                }
            }
            //in a way i hopefully wont regret completely fixes a bug
            if (this.gameObject.tag == "Clothes")
            {
                this.gameObject.GetComponent<MeshRenderer>().enabled = true;
            }

        }

        // The activity is unavailable when current energy is below its base cost or any animation
        // is running. EnergyCost is then set to 0, and OnMouseEnter and OnMouseDown both require
        // it above 0, so hovers and clicks are ignored.
        if (Energybar.GetComponent<BarScript>().currentFillAmount < BaseEnergyCost 
            || Energybar.GetComponent<BarScript>().AnimationOngoing)
        {

            if (this.gameObject.GetComponents<ProcAnimation>().Length != 0)
            {
                this.GetComponent<ProcAnimation>().enabled = false;
            }

            // Tooltip priority: DoingImage while an animation runs, TiredImage while some energy
            // remains but not enough, and the normal text once energy is 0. Example: a base cost
            // of 15 with 10 energy left shows TiredImage.
            if (Energybar.GetComponent<BarScript>().AnimationOngoing)
            {
                GetComponent<FollowMouse>().toolTipText = DoingImage;
            }
            else if (Energybar.GetComponent<BarScript>().currentFillAmount > 0)
            {
                GetComponent<FollowMouse>().toolTipText = TiredImage;
            }
            else
            {
                GetComponent<FollowMouse>().toolTipText = GetComponent<FollowMouse>().baseToolTipText;
            }
            
            EnergyCost = 0;
           
        }
        else
        {
            if (this.gameObject.GetComponents<ProcAnimation>().Length != 0)
            {
                this.GetComponent<ProcAnimation>().enabled = true;
            }
            GetComponent<FollowMouse>().toolTipText = GetComponent<FollowMouse>().baseToolTipText;
            EnergyCost = BaseEnergyCost;

        }
        // The bed runs after the general logic and overrides it. Its cost is the bar's fillAmount,
        // and it is offered only while currentFillAmount is below 20, the same limit OnMouseDown
        // checks. At 20 or more it shows EarlyImage, unless an animation runs, and stops
        // ProcAnimation.
        if (this.gameObject.tag == "Bed")
        {
            BaseEnergyCost = Energybar.GetComponent<BarScript>().fillAmount;
            EnergyCost = Energybar.GetComponent<BarScript>().fillAmount;

            if (Energybar.GetComponent<BarScript>().currentFillAmount >= 20)
            {
                if (!Energybar.GetComponent<BarScript>().AnimationOngoing)
                {
                    GetComponent<FollowMouse>().toolTipText = EarlyImage;
                }

                if (this.gameObject.GetComponents<ProcAnimation>().Length != 0)
                {
                    this.GetComponent<ProcAnimation>().enabled = false;
                }
            }
            else
            {
                if (Energybar.GetComponent<BarScript>().AnimationOngoing)
                {
                    GetComponent<FollowMouse>().toolTipText = DoingImage;
                }
                else
                {
                    GetComponent<FollowMouse>().toolTipText = GetComponent<FollowMouse>().baseToolTipText;
                }
                if (this.gameObject.GetComponents<ProcAnimation>().Length != 0)
                {
                    this.GetComponent<ProcAnimation>().enabled = !Energybar.GetComponent<BarScript>().AnimationOngoing;
                }
            }
          
        }
    }

    private void OnMouseEnter()
    {
        // The preview starts only when the activity is available, the bar's alpha is below 1 and
        // no animation runs. entered records that temp fill was raised, so OnMouseExit removes it
        // only once.
        if (EnergyCost > 0 && Energybar.GetComponent<BarScript>().alpha < 1 && !Energybar.GetComponent<BarScript>().AnimationOngoing)
        {
            
            entered = true;

          
            Energybar.GetComponent<BarScript>().AddToTempFill(EnergyCost);

        }
    }

    private void OnMouseDown()
    {
        // For ordinary activities, Clothes hides its mesh instead of flagging an animation. Every
        // other tag sets AnimationOngoing, which blocks clicks on all boxes sharing this bar until
        // it is cleared.
        if (EnergyCost > 0 && this.gameObject.tag != "Bed" && !Energybar.GetComponent<BarScript>().AnimationOngoing)
        {
            if (this.gameObject.tag == "Clothes")
            {
                Debug.Log("ay");
                this.gameObject.GetComponent<MeshRenderer>().enabled = false;
            }
            else 
            { 
                Energybar.GetComponent<BarScript>().AnimationOngoing = true;
            }
            ActionMade();
            objCollider.enabled = false;

       
            // Example with a cost of 10 and 50 current energy after hovering: temp fill was +10
            // and becomes +20 here, current energy drops to 40, and the OnMouseExit call below
            // removes 10 and clears entered. That leaves +10 in temp fill, and the real mouse exit
            // later changes nothing.
            Energybar.GetComponent<BarScript>().AddToCurrentFill(-EnergyCost);
            Energybar.GetComponent<BarScript>().AddToTempFill(EnergyCost);

            Energybar.GetComponent<BarScript>().AddToHappiness(HappyBonus);

            Energybar.GetComponent<BarScript>().AddToHealth(HealthBonus);

        }
        else if (Energybar.GetComponent<BarScript>().currentFillAmount < 20 && this.gameObject.tag == "Bed" && !Energybar.GetComponent<BarScript>().AnimationOngoing)
        {
            Energybar.GetComponent<BarScript>().AnimationOngoing = true;
            objCollider.enabled = false;


            Energybar.GetComponent<BarScript>().AddToCurrentFill(-EnergyCost);
            Energybar.GetComponent<BarScript>().AddToTempFill(EnergyCost);

            Energybar.GetComponent<BarScript>().AddToHappiness(HappyBonus);

            Energybar.GetComponent<BarScript>().AddToHealth(HealthBonus);
        }


        // Always removes the hover preview, including when neither branch ran.
        OnMouseExit();
    }

    private void OnMouseExit()
    {
        if (EnergyCost > 0 && entered)
        {
            // Removes at most the current energy from temp fill. Example: a cost of 15 with 10
            // energy left removes 10.
            if (EnergyCost < Energybar.GetComponent<BarScript>().currentFillAmount)
            {
                Energybar.GetComponent<BarScript>().AddToTempFill(-EnergyCost);
            }
            else
            {
                Energybar.GetComponent<BarScript>().AddToTempFill(-Energybar.GetComponent<BarScript>().currentFillAmount);
            }
            entered = false;
        }    
    }

    public void ActionMade()
    {
        // Sets the BarScript flag matching the tag. Tags not listed here set nothing.
        if (this.gameObject.tag == "Food")
        {
            Energybar.GetComponent<BarScript>().AteFood = true;
        }
        if (this.gameObject.tag == "Dishes")
        {
            Energybar.GetComponent<BarScript>().WashedTheDishes = true;
        }
        if (this.gameObject.tag == "Robin")
        {
            Energybar.GetComponent<BarScript>().FedRobin = true;
        }
        if (this.gameObject.tag == "Plants")
        {
            Energybar.GetComponent<BarScript>().WateredPlants = true;
        }
        if (this.gameObject.tag == "Clothes")
        {
            Energybar.GetComponent<BarScript>().PickedClothes = true;
        }
        if (this.gameObject.tag == "Shower")
        {
            Energybar.GetComponent<BarScript>().TookShower = true;
        }
        if (this.gameObject.tag == "ReadBook")
        {
            Energybar.GetComponent<BarScript>().ReadBook = true;
        }
        if (this.gameObject.tag == "Work")
        {
            Energybar.GetComponent<BarScript>().DidWork = true;
        }
        if (this.gameObject.tag == "Laptop")
        {
            Energybar.GetComponent<BarScript>().BrowsedInternet = true;
        }
    }
}
