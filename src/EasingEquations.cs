/// <summary>
/// Easing curves for EasingControl: each takes a start, an end and the elapsed fraction (0 to 1)
/// and gives the value between start and end at that point.
/// </summary>
public static class EasingEquations
{
    public static float Linear(float start, float end, float value)
    {
        return (end - start) * value + start;
    }

    /// <summary>
    /// Backs a little past the start, speeds through the middle and overshoots the end before
    /// settling on it.
    /// </summary>
    public static float EaseInOutBack(float start, float end, float value)
    {
        float s = 1.70158f * 1.525f;
        end -= start;
        value /= .5f;
        if (value < 1)
        {
            return end / 2 * (value * value * ((s + 1) * value - s)) + start;
        }
        value -= 2;
        return end / 2 * (value * value * ((s + 1) * value + s) + 2) + start;
    }
}
