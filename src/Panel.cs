using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A UI panel that moves between named positions, at once or tweened with AnchorTo.
/// </summary>
public class Panel : MonoBehaviour
{
    public List<Position> positionList = new List<Position>();

    public void AddPosition(Position p)
    {
        positionList.Add(p);
    }

    /// <summary>
    /// Returns the tweener when animated, so the caller can change its equation; null otherwise.
    /// </summary>
    public Tweener SetPosition(string positionName, bool animated)
    {
        Position p = positionList.Find(x => x.name == positionName);
        RectTransform rt = transform as RectTransform;
        Vector2 target = AnchorOffset(rt.parent as RectTransform, p.parentAnchor) - AnchorOffset(rt, p.myAnchor);
        if (animated)
        {
            return rt.AnchorTo(target);
        }
        rt.anchoredPosition = target;
        return null;
    }

    // The anchor's point relative to the rect's centre: columns run left to right, rows top to bottom.
    static Vector2 AnchorOffset(RectTransform rt, TextAnchor anchor)
    {
        int column = (int)anchor % 3;
        int row = (int)anchor / 3;
        return new Vector2((column - 1) * rt.sizeDelta.x / 2, (1 - row) * rt.sizeDelta.y / 2);
    }
}
