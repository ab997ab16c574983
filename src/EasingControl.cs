using System;
using UnityEngine;

/// <summary>
/// The clock of one tween. Play starts it; each frame it advances by Time.deltaTime, eases the
/// elapsed fraction with equation into currentValue (0 at the start, 1 at the end) and raises
/// updateEvent. It stops on exactly 1.
/// </summary>
public class EasingControl : MonoBehaviour
{
    public event EventHandler updateEvent;

    public float duration = Tweener.DefaultDuration;
    public Func<float, float, float, float> equation = Tweener.DefaultEquation;
    public float currentTime;
    public float currentValue;
    public bool playing;

    public void Play()
    {
        currentTime = 0;
        playing = true;
    }

    void Update()
    {
        if (!playing)
        {
            return;
        }
        currentTime = Math.Min(currentTime + Time.deltaTime, duration);
        playing = currentTime < duration;
        // The last step is set to 1 rather than eased, so the tween lands on its end value.
        currentValue = playing ? equation(0, 1, currentTime / duration) : 1;
        if (updateEvent != null)
        {
            updateEvent(this, EventArgs.Empty);
        }
    }
}
