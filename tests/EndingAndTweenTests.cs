/*
 * Drives the ending scene and the tween extension methods through Play: each test starts a scene
 * by build index, sends it commands and then checks components found by name. The ending test
 * follows the fade from a disabled Next button through the load of the menu. The tween test checks
 * that moves, scales, rotations and anchoring finish exactly on their targets, including local
 * values once the mover has a parent.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndingTests : Play
{
    [Fact]
    public void TheEndingFadesInAndNextReturnsToTheMenu()
    {
        Start(5, "wait 1");
        Assert.False(Get<Button>("Next").enabled);
        Assert.Equal("Ending5", Get<Image>("SpeechBubble").sprite.name);
        Do("wait 60");
        // While it fades in, the speech bubble's alpha mirrors the fade panel's, compared to five
        // decimal places.
        Assert.Equal(1 - Get<Image>("FadePanel").color.a, Get<Image>("SpeechBubble").color.a, 5);
        Do("wait 70");
        Assert.Equal(0, Get<Image>("FadePanel").color.a);
        Assert.True(Get<Button>("Next").enabled && Get<Image>("Next").enabled);
        Do("click Next");
        Assert.False(Get<Button>("Next").enabled || Get<Image>("Next").enabled);
        Do("wait 130");
        Assert.Contains("Load scene 0", Output);
        Assert.NotNull(GameObject.Find("Menu"));
    }
}

public class TweenTests : Play
{
    [Fact]
    public void TweensEndExactlyOnTheirTargets()
    {
        Start(1, "wait 1");
        Transform parent = new GameObject("Parent").transform;
        parent.position = new Vector3(1, 2, 3);
        Transform t = new GameObject("Mover").transform;
        t.MoveTo(new Vector3(10, 0, 0));
        Do("wait 30");
        // After the first 30 waits the move is at x = 5 to three decimals, half its way to 10.
        Assert.Equal(5, t.position.x, 3);
        Do("wait 31");
        Assert.Equal(new Vector3(10, 0, 0), t.position);

        t.parent = parent;

        t.MoveToLocal(new Vector3(0.1f, 0.7f, 0), 0.5f);
        t.ScaleTo(new Vector3(2, 2, 2), 0.25f, EasingEquations.EaseInOutBack);
        t.RotateToLocal(new Vector3(0, 90, 0), 0.5f, EasingEquations.Linear);
        RectTransform rt = (RectTransform)GameObject.Find("Calendar").transform;
        rt.AnchorTo(new Vector3(0.3f, -0.9f, 0));
        Do("wait 5");
        // EaseInOutBack first pulls back, so early on the scale drops below its start of 1.
        Assert.True(t.localScale.x < 1);
        Do("wait 56");
        Assert.Equal(new Vector3(0.1f, 0.7f, 0), t.localPosition);
        Assert.Equal(new Vector3(2, 2, 2), t.localScale);
        Assert.Equal(90, t.localEulerAngles.y, 3);
        Assert.Equal(new Vector2(0.3f, -0.9f), rt.anchoredPosition);
    }
}
