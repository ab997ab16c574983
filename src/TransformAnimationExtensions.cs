using UnityEngine;
using System;

/// <summary>
/// Add good extension methods to the transform in order to create custom tween
/// without having t o write any new dependency.
/// </summary>
public static class TransformAnimationExtensions
{
    /// <summary>
    /// Moves a target around the world space coordinates.
    /// </summary>
    /// <returns>The tweener component in order to configure its settings within C# code.</returns>
    /// <param name="t">The Transform component</param>
    /// <param name="position">Target position.</param>
    public static Tweener MoveTo( this Transform t, Vector3 position )
    {
        // Omitted arguments fall back to Tweener.DefaultDuration and then Tweener.DefaultEquation
        // through the longer overloads.
        return MoveTo( t, position, Tweener.DefaultDuration );
    }

    /// <summary>
    /// Moves a target around the world space coordinates during a defined amount of time.
    /// </summary>
    /// <returns>The tweener component in order to configure its settings within C# code.</returns>
    /// <param name="t">The Transform component</param>
    /// <param name="position">Target position.</param>
    /// <param name="duration">Duration in seconds.</param>
    public static Tweener MoveTo( this Transform t, Vector3 position, float duration )
    {
        return MoveTo( t, position, duration, Tweener.DefaultEquation );
    }

    /// <summary>
    /// Moves a target around the world space coordinates during a defined amount of time.
    /// </summary>
    /// <returns>The tweener component in order to configure its settings within C# code.</returns>
    /// <param name="t">The Transform component</param>
    /// <param name="position">Target position.</param>
    /// <param name="duration">Duration in seconds.</param>
    /// <param name="equation">System.Func.</param>
    public static Tweener MoveTo( this Transform t, Vector3 position, float duration, System.Func< float, float, float, float > equation )
    {
        // Every call adds a new tweener component. Tweeners already on this object are not stopped
        // here, so overlapping calls each keep writing the position.
        TransformPositionTweener cc = t.gameObject.AddComponent< TransformPositionTweener >();
        // The start is read from the world position at call time, so a later call starts from
        // wherever the object is then.
        cc.startValue               = t.position;
        cc.endValue                 = position;
        cc.easingControl.duration   = duration;
        cc.easingControl.equation   = equation;
        // Duration and equation are assigned before Play. Changes made through the returned
        // tweener apply only after playback has started.
        cc.easingControl.Play();
        return cc;
    }

    /// <summary>
    /// Moves a target around the local space coordinates.
    /// </summary>
    /// <returns>The tweener component in order to configure its settings within C# code.</returns>
    /// <param name="t">The Transform component</param>
    /// <param name="position">Target position.</param>
    public static Tweener MoveToLocal( this Transform t, Vector3 position )
    {
        return MoveToLocal( t, position, Tweener.DefaultDuration );
    }

    /// <summary>
    /// Moves a target around the local space coordinates during a defined amount of time.
    /// </summary>
    /// <returns>The tweener component in order to configure its settings within C# code.</returns>
    /// <param name="t">The Transform component</param>
    /// <param name="position">Target position.</param>
    /// <param name="duration">Duration in seconds.</param>
    public static Tweener MoveToLocal( this Transform t, Vector3 position, float duration )
    {
        return MoveToLocal( t, position, duration, Tweener.DefaultEquation );
    }

    /// <summary>
    /// Moves a target around the local space coordinates during a defined amount of time.
    /// </summary>
    /// <returns>The tweener component in order to configure its settings within C# code.</returns>
    /// <param name="t">The Transform component</param>
    /// <param name="position">Target position.</param>
    /// <param name="duration">Duration in seconds.</param>
    /// <param name="equation">System.Func.</param>
    public static Tweener MoveToLocal( this Transform t, Vector3 position, float duration, System.Func< float, float, float, float > equation )
    {
        // This is the same pattern as MoveTo, but relative to the parent: both the start and end
        // values are local positions.
        TransformLocalPositionTweener cc    = t.gameObject.AddComponent< TransformLocalPositionTweener >();
        cc.startValue                       = t.localPosition;
        cc.endValue                         = position;
        cc.easingControl.duration           = duration;
        cc.easingControl.equation           = equation;
        cc.easingControl.Play();
        return cc;
    }

    /// <summary>
    /// Unlike the other helpers, this has no shorter overloads, so a duration and an equation must
    /// always be passed.
    /// </summary>
    public static Tweener RotateToLocal( this Transform t, Vector3 euler, float duration, System.Func< float, float, float, float > equation )
    {
        TransformLocalEulerTweener cc   = t.gameObject.AddComponent< TransformLocalEulerTweener >();
        // Unity reports localEulerAngles in the range 0 to 360, so an object last set to -30
        // degrees starts from 330.
        cc.startValue                   = t.localEulerAngles;
        cc.endValue                     = euler;
        cc.easingControl.duration       = duration;
        cc.easingControl.equation       = equation;
        cc.easingControl.Play();
        return cc;
    }

    /// <summary>
    /// Scales a target in local space.
    /// </summary>
    /// <returns>The tweener component in order to configure its settings within C# code.</returns>
    /// <param name="t">The Transform component</param>
    /// <param name="scale">Target scale.</param>
    public static Tweener ScaleTo( this Transform t, Vector3 scale )
    {
        return ScaleTo( t, scale, Tweener.DefaultDuration );
    }

    /// <summary>
    /// Scales a target in local space during a defined amount of time.
    /// </summary>
    /// <returns>The tweener component in order to configure its settings within C# code.</returns>
    /// <param name="t">The Transform component</param>
    /// <param name="scale">Target scale.</param>
    /// <param name="duration">Duration in seconds.</param>
    public static Tweener ScaleTo( this Transform t, Vector3 scale, float duration )
    {
        return ScaleTo( t, scale, duration, Tweener.DefaultEquation );
    }

    /// <summary>
    /// Scales a target in local space during a defined amount of time.
    /// </summary>
    /// <returns>The tweener component in order to configure its settings within C# code.</returns>
    /// <param name="t">The Transform component</param>
    /// <param name="scale">Target scale.</param>
    /// <param name="duration">Duration in seconds.</param>
    /// <param name="equation">System.Func.</param>
    public static Tweener ScaleTo( this Transform t, Vector3 scale, float duration, System.Func< float, float, float, float > equation )
    {
        // This tweens localScale, which is relative to the parent, not the world scale.
        TransformScaleTweener cc    = t.gameObject.AddComponent< TransformScaleTweener >();
        cc.startValue               = t.localScale;
        cc.endValue                 = scale;
        cc.easingControl.duration   = duration;
        cc.easingControl.equation   = equation;
        cc.easingControl.Play();
        return cc;
    }
}
