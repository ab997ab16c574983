/*
 * Builds a scene by build index, then advances the game one 1/60 s frame at a time, reaching
 * scripts' messages by name through Component.Call. The constructor resets the shared object list
 * and any pending load before the first scene is built. Each typed line goes to Do, which sets
 * pointer, key, scroll or message state and then runs one frame so scripts see it. Frame clears
 * the one-frame input after Update. A scene load a script asks for through SceneManager.pending
 * happens only at the end of a frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part: loads scenes, runs frames of 1/60 s (Start, FixedUpdate, the mouse messages,
/// Update, then a pending scene load), and turns the typed commands into keys, the wheel, mouse
/// messages and button clicks.
/// </summary>
public class Engine
{
    /// <summary>
    /// Set when Application.Quit raises quitting; Program stops reading and wait stops early once
    /// it is true.
    /// </summary>
    public bool quit;

    GameObject pointer; // what the pointer is on
    GameObject over;    // what got OnMouseEnter and gets OnMouseOver
    /// <summary>
    /// A component is recorded only when it is first found enabled and live, so a disabled one gets
    /// Start later, once enabled, and never twice.
    /// </summary>
    readonly HashSet<Component> started = new HashSet<Component>();

    public Engine(int buildIndex)
    {
        // GameObject.live is static, so objects left from an earlier Engine are dropped before the
        // first scene is built.
        GameObject.live.Clear();
        SceneManager.pending = null;
        Time.deltaTime = 1f / 60;
        Application.quitting += () => quit = true;
        Load(buildIndex);
    }

    void Load(int buildIndex)
    {
        Console.WriteLine("Load scene " + buildIndex);
        // With awaiting set, AddComponent queues components instead of calling Awake, so Scenes
        // can fill their fields first; all Awakes then run in the order the components were added.
        GameObject.awaiting = new List<Component>();
        Scenes.Build(buildIndex);
        List<Component> built = GameObject.awaiting;
        // Cleared before the Awakes run, so a component that an Awake adds gets its own Awake at
        // once.
        GameObject.awaiting = null;
        foreach (Component c in built)
        {
            c.Call("Awake");
        }
    }

    public void Frame()
    {
        RunEnabled("Start", c => started.Add(c));
        RunEnabled("FixedUpdate", c => true);
        // The hover is checked again every frame, so a collider switched off since the last frame
        // sends OnMouseExit here.
        Point(pointer);
        over?.SendMessage("OnMouseOver");
        RunEnabled("Update", c => true);
        // Key and scroll last exactly one frame, the one the command triggers.
        Input.key = null;
        Input.scroll = 0;
        if (SceneManager.pending is int next)
        {
            SceneManager.pending = null;
            // Objects marked by DontDestroyOnLoad survive; pointer and over are cleared without
            // OnMouseExit.
            GameObject.live.RemoveAll(go => !go.kept);
            pointer = over = null;
            Load(next);
        }
    }

    void RunEnabled(string message, Func<Component, bool> when)
    {
        // Both lists are copied first, so scripts can make or destroy objects during the pass; the
        // Contains check skips an object destroyed earlier in the same pass.
        foreach (Component c in GameObject.live.ToArray().SelectMany(go => go.components.ToArray()))
        {
            // when is tested last, so for Start a component is recorded only when it actually gets
            // the message.
            if (c is MonoBehaviour b && b.enabled && GameObject.live.Contains(b.gameObject) && when(c))
            {
                c.Call(message);
            }
        }
    }

    // Mouse messages reach an object only while its collider is on; when it goes off, the
    // pointer is no longer over it.
    void Point(GameObject target)
    {
        // A destroyed target, or one without an enabled collider, counts as pointing at nothing.
        Collider col = target != null && GameObject.live.Contains(target) ? target.GetComponent<Collider>() : null;
        target = col != null && col.enabled ? target : null;
        if (target == over)
        {
            return;
        }
        over?.SendMessage("OnMouseExit");
        over = target;
        if (over != null)
        {
            // Moves the mouse to the object, so scripts reading Input.mousePosition, such as the
            // tooltip, place themselves there.
            Input.mousePosition = over.transform.position;
            over.SendMessage("OnMouseEnter");
        }
    }

    public void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // The when guards below send a click, hover or event on an unknown name to the default
        // case.
        GameObject named = words.Length > 1 ? GameObject.Find(words[1]) : null;
        switch (words[0])
        {
            case "click" when named != null:
                // UI buttons run their handler directly, and only while the Button is enabled; any
                // other object is clicked through the mouse messages and gets OnMouseDown only if
                // Point accepted it.
                if (Scenes.buttons.TryGetValue(named, out Action handler))
                {
                    if (named.GetComponent<Button>().enabled)
                    {
                        handler();
                    }
                }
                else
                {
                    pointer = named;
                    Point(pointer);
                    if (over == named)
                    {
                        named.SendMessage("OnMouseDown");
                    }
                }
                break;
            case "hover" when named != null:
                // Only recorded; the following Frame's Point sends OnMouseEnter and then
                // OnMouseOver.
                pointer = named;
                break;
            case "leave":
                pointer = null;
                break;
            case "key":
                // Ignores case, so "key e" gives KeyCode.E; an unknown name throws.
                Input.key = Enum.Parse<KeyCode>(words[1], true);
                break;
            case "scroll":
                // Invariant culture, so "0.1" parses the same under any locale.
                Input.scroll = float.Parse(words[1], CultureInfo.InvariantCulture);
                break;
            case "event" when named != null:
                named.SendMessage(words[2]);
                break;
            case "wait":
                // "wait 3" runs three frames, fewer if the game quits, and skips the extra frame
                // other commands get.
                for (int i = int.Parse(words[1]); i > 0 && !quit; i--)
                {
                    Frame();
                }
                return;
            case "look":
                Look();
                return;
            default:
                Console.WriteLine("? " + line);
                return;
        }
        // Every accepted command except wait and look is followed by one frame.
        Frame();
    }

    void Look()
    {
        foreach (GameObject go in GameObject.live)
        {
            // Components Describe has nothing to say about give null and are left out.
            string shown = string.Join(", ", go.components.Select(Describe).Where(s => s != null));
            Console.WriteLine(go.name + (go.tag == "Untagged" ? "" : " [" + go.tag + "]") + ": " + shown);
        }
    }

    static string Describe(Component c)
    {
        switch (c)
        {
            // Matched before Transform, which RectTransform derives from; both are shown only when
            // they differ from the default.
            case RectTransform r:
                string at = (r.anchoredPosition.Equals(default(Vector2)) ? "" : "at " + r.anchoredPosition + " ")
                    + (r.position.Equals(default(Vector3)) ? "" : "position " + r.position);
                return at == "" ? null : at.Trim();
            case Transform t:
                return t.rotation.Equals(Quaternion.identity) ? null : "rotation " + t.rotation.eulerAngles;
            case Canvas canvas:
                return "canvas " + OnOff(canvas.enabled);
            case Image i:
                // Fill is shown only when not full, with up to two decimals: 0.333 prints "fill
                // 0.33".
                return "image " + (i.sprite?.name ?? "-") + (i.color.Equals(new Color(1, 1, 1)) ? "" : " colour " + i.color)
                    + (i.fillAmount == 1 ? "" : " fill " + i.fillAmount.ToString("0.##")) + " " + OnOff(i.enabled);
            case Text text:
                // Paragraphs separated by blank lines are joined with " / " to keep each object on
                // one line.
                return "text \"" + text.text.Replace("\n\n", " / ") + "\"";
            case Button b:
                return "button " + OnOff(b.enabled);
            case Camera cam:
                return "field of view " + cam.fieldOfView;
            case Light light:
                return "light " + light.color;
            case Animator a:
                return a.parameters.Count == 0 ? null : "animator " + string.Join(" ", a.parameters.Select(p => p.Key + "=" + p.Value));
            // Also matches MeshRenderer.
            case Renderer r:
                return "materials " + string.Join(" ", r.materials.Select(m => m.name + "/" + m.shader.name)) + " " + OnOff(r.enabled);
            case Collider col:
                return "collider " + OnOff(col.enabled);
            default:
                return null;
        }
    }

    static string OnOff(bool on)
    {
        return on ? "on" : "off";
    }
}
