/*
 * Checks the menu scene (build index 0) and the intro scene reached from it. The About and Credits
 * buttons swap the canvases, and Play loads scene 2 while BG Music carries over. Link buttons
 * print the URLs they open in click order, and both quit buttons set the engine's quit flag. In
 * the intro, Next steps through dialogue images and slides until scene 1 loads without the music.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void AboutAndCreditsSwapTheCanvases()
    {
        Start(0, "wait 1");
        Canvas main = Get<Canvas>("MainCanvas"), about = Get<Canvas>("AboutCanvas"), credits = Get<Canvas>("CreditsCanvas");
        Assert.False(about.enabled);
        Do("click AboutOn");
        Assert.Equal((false, true), (main.enabled, about.enabled));
        Do("click AboutBackOn");
        Assert.Equal((true, false), (main.enabled, about.enabled));
        Do("click AboutOn", "click ReturnOn");
        // ReturnOn also leaves About for the main canvas.
        Assert.Equal((true, false), (main.enabled, about.enabled));
        Do("click CreditsOn");
        Assert.Equal((false, true), (main.enabled, credits.enabled));
        Do("click CreditsBackOn");
        Assert.Equal((true, false), (main.enabled, credits.enabled));
    }

    [Fact]
    public void PlayLoadsTheIntroAndKeepsTheMusic()
    {
        Start(0, "click LoadOn");
        // Loading prints the scene index and replaces the scene's objects, except BG Music, which
        // carries over.
        Assert.Contains("Load scene 2", Output);
        Assert.NotNull(GameObject.Find("Intro"));
        Assert.NotNull(GameObject.Find("BG Music"));
        Assert.Null(GameObject.Find("Menu"));

        // Start builds a new engine, but Output keeps every line printed since the test began, so
        // the later check reads only its end.
        Start(0, "click DestroyMusic");
        Assert.Null(GameObject.Find("BG Music"));
        Do("click MainMenu");
        Assert.EndsWith("Load scene 0\n", Output.Replace("\r", ""));
    }

    [Fact]
    public void LinksOpenTheirUrlsAsWritten()
    {
        Start(0, "click LinkOn", "click Galviza", "click Jose", "click Poppy", "click Renvivo", "click SAF", "click SelbeniaWelmenia");
        // The slice skips the first printed line and keeps indices 1 to 7, the seven links in
        // click order.
        Assert.Equal(new[]
        {
            "Open URL: http://www.cdc.gov/cfs/symptoms/",
            "Open URL: https://social.example/artist-one",
            "Open URL: https://social.example/artist-two",
            "Open URL: https://social.example/artist-three",
            "Open URL: https://social.example/artist-four",
            "Open URL: http://games.example/writer/game",
            "Open URL: http://essays.example/articles/spoon-theory/",
        }, Output.Replace("\r", "").Split('\n')[1..8]);
    }

    [Theory]
    [InlineData("QuitOn")]
    [InlineData("QuitButton")]
    public void QuitEndsTheProgram(string button)
    {
        Start(0, "click " + button);
        Assert.True(engine.quit);
        Assert.Contains("Quit", Output);
    }
}

public class IntroTests : Play
{
    /// <summary>
    /// Reads whether each of Dialogue0 to Dialogue6 is enabled, in order.
    /// </summary>
    static bool[] Shown()
    {
        bool[] shown = new bool[7];
        for (int i = 0; i < shown.Length; i++)
        {
            shown[i] = Get<Image>("Dialogue" + i).enabled;
        }
        return shown;
    }

    [Fact]
    public void NextStepsThroughTheSlidesIntoTheGame()
    {
        Start(0, "click LoadOn", "click Next", "click Next", "click Next");
        Assert.Equal(new[] { false, false, true, false, false, false, false }, Shown());
        // The fourth Next hides Dialogue2 and disables the button while the fade switches to
        // Slide1; the button returns with Dialogue3 once the panel is clear.
        Do("click Next");
        Assert.False(Get<Button>("Next").enabled);
        Assert.False(Get<Image>("Dialogue2").enabled);
        Do("wait 130");
        Assert.Equal("Slide1", Get<Image>("Slide").sprite.name);
        Assert.True(Get<Image>("FadePanel").color.a > 0.9f);
        Do("wait 130");
        Assert.Equal(0, Get<Image>("FadePanel").color.a);
        Assert.True(Get<Button>("Next").enabled);
        Assert.Equal(new[] { false, false, false, true, false, false, false }, Shown());
        Do("click Next");
        Assert.Equal(new[] { false, false, false, false, true, false, false }, Shown());
        // Each later slide change needs a wait of 260 for the fade out and back in.
        Do("click Next", "wait 260");
        Assert.Equal("Slide2", Get<Image>("Slide").sprite.name);
        Assert.Equal(new[] { false, false, false, false, false, true, false }, Shown());
        Do("click Next", "click Next", "wait 260");
        Assert.Equal("Slide3", Get<Image>("Slide").sprite.name);
        // The last Next loads scene 1, the game, and BG Music does not carry over there.
        Do("click Next", "wait 130");
        Assert.Contains("Load scene 1", Output);
        Assert.NotNull(GameObject.Find("Energybar"));
        Assert.Null(GameObject.Find("BG Music"));
    }
}
