using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// This transform position tweener inherit the Vector3 tweener and take it's feature by adding a change rule contextualize to transform position.
/// /!\ This is a demo tweener class. It is not a designed to be exhaustive and does not implement every transform properties.
/// </summary>
public class TransformPositionTweener : Vector3Tweener
{
    protected override void OnUpdate( System.Object sender, System.EventArgs e )
    {
        // The base update runs first, so this frame's currentValue from the base is written to
        // world position.
        base.OnUpdate( sender, e );
        transform.position = currentValue;
    }
}
