using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// This transform scale tweener inherit the Vector3 tweener and take it's feature by adding a change rule contextualize to transform local scale.
/// /!\ This is a demo tweener class. It is not a designed to be exhaustive and does not implement every transform properties.
/// </summary>
public class TransformScaleTweener : Vector3Tweener
{
    protected override void OnUpdate( System.Object sender, System.EventArgs e )
    {
        // The base update runs first, so the local scale receives the currentValue it has just
        // produced.
        base.OnUpdate( sender, e );
        transform.localScale = currentValue;
    }
}
