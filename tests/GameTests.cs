/*
 * Plays the game scene (build index 1) through hovers, clicks, animation events, keys and scrolls,
 * then reads the BarScript on Energybar and other components by name. The tests cover a chore's
 * energy cost and the tooltips that refuse a chore, animation events reaching their scripts, the
 * bed ending one day and resetting the next, and the third night choosing an ending scene. They
 * also cover how the screen reflects energy, the room's turning, the camera's zoom and the hover
 * outlines. Play's Chores and Sleep helpers stand in for the repeated click-and-event and
 * bed-and-continue sequences.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Play
{
    [Fact]
    public void ChoresSpendEnergyOnceAndSayWhyNot()
    {
        Start(1, "wait 1", "hover Food");
        Image tooltip = Get<Image>("Tooltip");
        // Hovering Food previews its cost of 20 in tempFillAmount before any click, and the
        // tooltip sits on the hovered object; leaving clears both.
        Assert.Equal(20, Bar.tempFillAmount);
        Assert.Equal(("FoodTip", true), (tooltip.sprite.name, tooltip.enabled));
        Assert.Equal(GameObject.Find("Food").transform.position, tooltip.transform.position);
        Do("leave");
        Assert.Equal(0, Bar.tempFillAmount);
        Assert.False(tooltip.enabled);

        Do("click Food");
        // After eating, the test expects energy 80 with the cost 20 still previewed, happiness 40
        // and health 65. Food's collider goes off so it cannot be chosen again, and its animator
        // gets MouseDown.
        Assert.Equal((80f, 20f, 40f, 65f), (Bar.currentFillAmount, Bar.tempFillAmount, Bar.Happiness, Bar.Health));
        Assert.True(Bar.AteFood);
        Assert.False(Get<Collider>("Food").enabled);
        Assert.True(Get<Animator>("Food").parameters["MouseDown"]);

        // While Food's animation still runs, another chore is refused with the Doing tooltip and
        // sets no flag.
        Do("hover Robin", "click Robin");
        Assert.Equal("Doing", tooltip.sprite.name);
        Assert.False(Bar.FedRobin);

        // Food's AnimationEnd event clears AnimationOngoing, so the next chore goes through.
        Do("event Food AnimationEnd", "click Clothes");
        Assert.True(Bar.PickedClothes);
        Assert.False(Get<MeshRenderer>("Clothes").enabled);
        Assert.False(Bar.AnimationOngoing);

        Chores("Work", "ReadBook", "Shower");
        // Work, ReadBook and Shower leave only 5 energy, so the laptop is refused as Tired, no
        // flag is set and its animator receives no parameter.
        Do("hover Laptop", "click Laptop");
        Assert.Equal(5, Bar.currentFillAmount);
        Assert.Equal("Tired", tooltip.sprite.name);
        Assert.False(Bar.BrowsedInternet);
        Assert.Empty(Get<Animator>("Laptop").parameters);
    }

    [Fact]
    public void AnimationEventsReachTheirScripts()
    {
        // Animation events go by name to the named object's scripts: TurnItUp sets MouseDown on
        // Food, and PlaySound prints the clip it plays.
        Start(1, "wait 1", "event Food TurnItUp");
        Assert.True(Get<Animator>("Food").parameters["MouseDown"]);
        Do("event Robin PlaySound");
        Assert.Contains("Play clip: RobinSound", Output);
        Do("click Dishes");
        Assert.True(Bar.AnimationOngoing);
        Do("event Dishes AnimationEnd");
        Assert.False(Bar.AnimationOngoing);
        // AnimationEnd leaves the dishes' collider off; InitiateDishes turns it back on and sets
        // Initiate without Wash.
        Assert.False(Get<Collider>("Dishes").enabled);
        Do("event Dishes InitiateDishes");
        Assert.True(Get<Collider>("Dishes").enabled);
        Animator dishes = Get<Animator>("Dishes");
        Assert.Equal((true, false), (dishes.parameters["Initiate"], dishes.parameters["Wash"]));
    }

    [Fact]
    public void BedEndsTheDayAndTheNextBegins()
    {
        Start(1, "wait 1");
        Chores("Work", "ReadBook", "Dishes", "Robin");
        Do("event Dishes InitiateDishes", "click Clothes", "wait 80");
        Assert.Equal(20, Bar.currentFillAmount);
        Do("hover Bed", "click Bed");
        // These chores leave 20 energy, but the bed is refused as TooEarly until Plants is done,
        // and the refusal costs nothing.
        Assert.Equal("TooEarly", Get<Image>("Tooltip").sprite.name);
        Assert.Equal(20, Bar.currentFillAmount);

        Chores("Plants");
        Do("wait 20", "click Bed");
        // Once accepted, the bed sets current energy to 0 at once, while the shown fillAmount lags
        // behind and reads 5 after four more waits.
        Assert.Equal(0, Bar.currentFillAmount);
        Do("wait 4");
        Assert.Equal(5, Bar.fillAmount);
        Do("wait 140");
        Assert.True(Bar.FadeEv);
        Assert.Equal(1, Get<Image>("FadePanel").color.a);
        // The end-of-day text separates its parts with blank lines; here there are five, the first
        // being the hunger line, since Food was not eaten.
        string[] message = Get<Text>("EndDayText").text.Split("\n\n");
        Assert.Equal(5, message.Length);
        Assert.StartsWith("Your stomach rumbling", message[0]);
        Assert.Equal("You woke up feeling even more exhausted than usual...", message[3]);
        Do("wait 60");
        Assert.Equal(new Vector2(0, 0), ((RectTransform)GameObject.Find("EndDayBox").transform).anchoredPosition);
        // The box slides in to the centre with EaseInOutBack.
        Assert.Equal(EasingEquations.EaseInOutBack, GameObject.Find("EndDayBox").GetComponent<Tweener>().easingControl.equation);

        Do("click Continue", "wait 60");
        // Continue slides the box back up to 790, counts the day, clears the chore flags and sets
        // Reset on Work with its collider off until the morning.
        Assert.Equal(new Vector2(0, 790), ((RectTransform)GameObject.Find("EndDayBox").transform).anchoredPosition);
        Assert.Equal((1, 50f, 60f), (Bar.DaysPassed, Bar.currentFillAmount, Bar.Health));
        Assert.Equal("Sunday", Get<Image>("Calendar").sprite.name);
        Assert.False(Bar.DidWork || Bar.WateredPlants || Bar.PickedClothes);
        Assert.True(Get<Animator>("Work").parameters["Reset"]);
        Assert.False(Get<Collider>("Work").enabled);

        Do("wait 70");
        // Once the fade has cleared, the colliders reopen, Reset is cleared, the dishes move on to
        // Wash with their collider off, and the clothes show again.
        Assert.Equal(0, Get<Image>("FadePanel").color.a);
        Assert.Equal("Face2", Get<Image>("FaceImage").sprite.name);
        Assert.True(Get<Collider>("Work").enabled && Get<Collider>("Plants").enabled);
        Assert.False(Get<Animator>("Work").parameters["Reset"]);
        Assert.True(Get<Animator>("Dishes").parameters["Wash"]);
        Assert.False(Get<Collider>("Dishes").enabled);
        Assert.True(Get<MeshRenderer>("Clothes").enabled);
        Assert.False(Bar.AnimationOngoing);
    }

    [Fact]
    public void TheThirdNightPicksTheEnding()
    {
        Start(1, "wait 1");
        Chores("Work", "ReadBook", "Shower", "Plants", "Robin");
        Sleep();
        Chores("Work", "Robin");
        Sleep();
        Chores("Work", "ReadBook", "Shower");
        // Three days of chores end with the third bed; Continue then loads the ending chosen from
        // happiness 75 and health 45, here scene 3.
        Do("click Bed", "wait 250");
        Assert.Equal((75f, 45f), (Bar.Happiness, Bar.Health));
        Do("click Continue");
        Assert.Contains("Load scene 3", Output);
        Assert.NotNull(GameObject.Find("Ending"));
    }

    [Fact]
    public void TheScreenShowsTheEnergy()
    {
        Start(1, "wait 1");
        Assert.Equal("Face1", Get<Image>("FaceImage").sprite.name);
        Chores("Work");
        Do("wait 40");
        // Energy shows as the Content fill (0.7 after Work) beside the Temp fill (0.3), and the
        // day panel and the sun's colour change with it; key R resets the fills to 1 and 0.
        Assert.Equal((0.7f, 0.3f), (Get<Image>("Content").fillAmount, Get<Image>("Temp").fillAmount));
        Assert.Equal(30 / 255f, Get<Image>("DayPanel").color.a);
        Assert.Equal((50 + 70 * 2) / 255f, Get<Light>("Sun").color.r);
        Do("key R", "wait 1");
        Assert.Equal((1f, 0f), (Get<Image>("Content").fillAmount, Get<Image>("Temp").fillAmount));
    }

    [Fact]
    public void QAndETurnTheRoomOneStepEachWay()
    {
        Start(1, "key Q", "wait 40");
        Transform room = GameObject.Find("Room").transform;
        // Each key turns the room 35 degrees, but only one step from the start either way: a
        // second Q stays at 35, two Es reach 325, and a third E stays there.
        Assert.Equal(35, room.rotation.eulerAngles.y, 3);
        Do("key Q", "wait 40");
        Assert.Equal(35, room.rotation.eulerAngles.y, 3);
        Do("key E", "wait 40", "key E", "wait 40");
        Assert.Equal(325, room.rotation.eulerAngles.y, 3);
        Do("key E", "wait 40");
        Assert.Equal(325, room.rotation.eulerAngles.y, 3);
        Do("key Q", "wait 40");
        Assert.False(room.GetComponent<RotateRoom>().rotating);
        // Q from 325 brings the room back to its start, with w at ±1 and rotating cleared.
        Assert.Equal(1, System.Math.Abs(room.rotation.w), 5);

        // A room left at its own turnangle turns the same step.
        Transform plain = new GameObject("Plain room").AddComponent<RotateRoom>().transform;
        Do("key E", "wait 40");
        Assert.Equal(325, plain.rotation.eulerAngles.y, 3);
        Do("key Q", "wait 40");
        Assert.False(plain.GetComponent<RotateRoom>().rotating);
    }

    [Fact]
    public void TheWheelZoomsWithinLimits()
    {
        Start(1, "scroll 0.1");
        Camera camera = Get<Camera>("Main Camera");
        // A scroll of 0.1 gives a field of view of 62, and scrolls of 10 and -10 stop at the
        // limits 90 and 15.
        Assert.Equal(62, camera.fieldOfView, 3);
        Do("scroll 10");
        Assert.Equal(90, camera.fieldOfView);
        Do("scroll -10");
        Assert.Equal(15, camera.fieldOfView);
    }

    [Fact]
    public void HoverGlowsAndExitRestores()
    {
        Start(1, "wait 1", "hover Shower");
        // Hovering sets every material of the hovered object to Glow, and hovering another object
        // turns them back to Plain.
        Assert.Equal(new[] { "Glow", "Glow" }, System.Array.ConvertAll(Get<Renderer>("Shower").materials, m => m.name));
        Do("hover Food");
        Assert.Equal(new[] { "Plain", "Plain" }, System.Array.ConvertAll(Get<Renderer>("Shower").materials, m => m.name));
        foreach (string part in new[] { "Food", "FridgeDoor", "FridgeHandle" })
        {
            Material m = Get<Renderer>(part).materials[0];
            // Food's fridge parts get glowing instances with the outline shader, and leaving
            // restores Standard instances.
            Assert.Equal(("Glow (Instance)", "Outlined/Silhouetted Diffuse"), (m.name, m.shader.name));
        }
        Do("leave");
        Material plain = Get<Renderer>("FridgeDoor").materials[0];
        Assert.Equal(("Plain (Instance)", "Standard"), (plain.name, plain.shader.name));
        Assert.Equal("Standard", Get<Renderer>("Robin").materials[0].shader.name);
    }
}
