using System;
using UnityEngine;

/// <summary>
/// A named place for a Panel: its myAnchor point lies on its parent's parentAnchor point.
/// </summary>
[Serializable]
public class Position
{
    public string name;
    public TextAnchor myAnchor;
    public TextAnchor parentAnchor;

    public Position(string name, TextAnchor myAnchor, TextAnchor parentAnchor)
    {
        this.name = name;
        this.myAnchor = myAnchor;
        this.parentAnchor = parentAnchor;
    }
}
