/*
 * Calls BarScript and Panel methods directly after a first wait and checks the results: the
 * end-of-day message and the health it takes, the morning update, the ending thresholds, the bar's
 * clamping and draining, and Panel anchoring.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the day rests on, called on the game scene's own BarScript and Panel.</summary>
public class RuleTests : Play
{
    [Fact]
    public void TheMessageListsAtMostFiveChoresAndThePlantsByDay()
    {
        Start(1, "wait 1");
        Bar.MessageCompose();
        string[] lines = Bar.EndDayText.text.Split("\n\n");
        Assert.Equal(7, lines.Length);
        Assert.StartsWith("Your stomach", lines[0]);
        Assert.Contains("you shouldn't forget", lines[1]);
        Assert.StartsWith("You feel filthy", lines[4]);
        Assert.StartsWith("You woke up", lines[5]);
        // Composing the message also lowers health, here to 55.
        Assert.Equal(55, Bar.Health);

        Bar.Health = 0;
        Bar.AteFood = true;
        Bar.DaysPassed = 2;
        Bar.MessageCompose();
        // On day 2 the unwatered plants wilt, eating without washing up adds the dishes line, and
        // the message closes with the weekend line.
        Assert.Contains("They are starting to wilt.", Bar.EndDayText.text);
        Assert.Contains("unwashed dishes", Bar.EndDayText.text);
        Assert.EndsWith("the weekend's over...\n\n", Bar.EndDayText.text);

        Bar.WateredPlants = true;
        Bar.ResetEvents();
        Bar.AteFood = false;
        Bar.MessageCompose();
        Assert.Contains("barely hanging on", Bar.EndDayText.text);
        Assert.DoesNotContain("unwashed dishes", Bar.EndDayText.text);
        // After ResetEvents, with the plants watered, the dishes line is gone and health stays at
        // 0 rather than going below.
        Assert.Equal(0, Bar.Health);
    }

    [Fact]
    public void EachMorningTakesTheMealAndSecondDayPenalties()
    {
        Start(1, "wait 1");
        Bar.EndFade();
        // Without a meal, EndFade sets energy to 50; with one, energy is 100, AteFood is cleared
        // and the calendar moves on to Monday.
        Assert.Equal((50f, 50f, 50f, 55f), (Bar.currentFillAmount, Bar.fillAmount, Bar.tempFillAmount, Bar.Health));
        Bar.AteFood = true;
        Bar.EndFade();
        Assert.Equal((100f, 0f, 55f, false), (Bar.currentFillAmount, Bar.tempFillAmount, Bar.Health, Bar.AteFood));
        Assert.Equal("Monday", Bar.Calendar.sprite.name);
    }

    [Theory]
    [InlineData(49, 10, 5)]
    [InlineData(50, 49, 3)]
    [InlineData(50, 50, 4)]
    public void PickEndingLoadsOneOfThreeEndings(float happiness, float health, int ending)
    {
        Start(1, "wait 1");
        Bar.Happiness = happiness;
        Bar.Health = health;
        Bar.PickEnding();
        Do("wait 1");
        Assert.EndsWith("Load scene " + ending + "\n", Output.Replace("\r", ""));
    }

    [Fact]
    public void TheBarIsClampedAndDrainsOneAFrame()
    {
        Start(1, "wait 1");
        Bar.currentFillAmount = 120;
        Bar.tempFillAmount = -5;
        Do("wait 1");
        // Out-of-range values are clamped within one wait; the shown amount then drains one per
        // wait, 100 to 97 in three waits, and does not climb back when current returns to 100.
        Assert.Equal((100f, 0f, 100f), (Bar.currentFillAmount, Bar.tempFillAmount, Bar.fillAmount));
        Bar.currentFillAmount = 90;
        Do("wait 3");
        Assert.Equal(97, Bar.fillAmount);
        Bar.currentFillAmount = 100;
        Do("wait 3");
        Assert.Equal(97, Bar.fillAmount);
    }

    [Fact]
    public void PanelPlacesItsAnchorOnItsParentsAnchor()
    {
        Start(1, "wait 1");
        Panel panel = GameObject.Find("EndDayBox").GetComponent<Panel>();
        panel.AddPosition(new Position("Corner", TextAnchor.UpperLeft, TextAnchor.UpperLeft));
        panel.AddPosition(new Position("Edge", TextAnchor.MiddleLeft, TextAnchor.MiddleRight));
        Assert.Null(panel.SetPosition("Corner", false));
        // SetPosition without animation returns null. The anchoredPosition is the centre offset:
        // matching upper-left corners gives (-560, 290), and the middle-left placed on the
        // middle-right gives 1360, which puts the parent at 1920 by 1080 and the panel at 800 by
        // 500.
        Assert.Equal(new Vector2(-560, 290), ((RectTransform)panel.transform).anchoredPosition);
        panel.SetPosition("Edge", false);
        Assert.Equal(new Vector2(1360, 0), ((RectTransform)panel.transform).anchoredPosition);
    }
}
