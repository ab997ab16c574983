using System;
using UnityEngine;

/// <summary>
/// A named place for a Panel: its myAnchor point lies on its parent's parentAnchor point.
/// </summary>
[Serializable]
public class Pozition
{
    public string name;
    public TextAnchor myAnchor;
    public TextAnchor parentAnchor;

    public Pozition(string name, TextAnchor myAnchor, TextAnchor parentAnchor)
    {
        this.name = name;
        this.myAnchor = myAnchor;
        this.parentAnchor = parentAnchor;
    }
}
