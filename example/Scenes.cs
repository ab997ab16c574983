/*
 * Builds each scene in code while Engine.Load holds Awake back, so every script has the references
 * and values set here before its Awake runs. Index 0 is the menu, 1 the game and 2 the intro; any
 * other index is an ending whose speech bubble sprite is named after it. Each UI button is a
 * GameObject registered in buttons with the handler that Engine's click command runs, and the map
 * is emptied at each Build. The game scene makes one object per row of the chores table and wires
 * every script to the shared energy bar object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes by build index, made of the real classes and linked as the scripts' fields need.
/// Scenes are not files here: sprites, clips and materials are blank named placeholders, and the
/// values an inspector would hold are set below.
/// </summary>
public static class Scenes
{
    // Each UI button's OnClick handler, run while its Button is enabled.
    public static readonly Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action>();

    public static void Build(int buildIndex)
    {
        buttons.Clear();
        switch (buildIndex)
        {
            case 0:
                Menu();
                break;
            case 1:
                Game();
                break;
            case 2:
                Intro();
                break;
            default:
                // Build index 3, for example, gives a speech bubble sprite named Ending3.
                Ending(buildIndex);
                break;
        }
    }

    static void Menu()
    {
        Canvas main = Add<Canvas>(new GameObject("MainCanvas"));
        Canvas about = Add<Canvas>(new GameObject("AboutCanvas"));
        Canvas credits = Add<Canvas>(new GameObject("CreditsCanvas"));
        // Only the credits canvas starts hidden.
        credits.enabled = false;
        GameObject music = new GameObject("BG Music", typeof(AudioSource));
        MenuScript menu = Add<MenuScript>(new GameObject("Menu"), new { MainCanvas = main, AboutCanvas = about, CreditsCanvas = credits, PopSound = new GameObject("PopSound"), BGMusic = music });
        foreach (string handler in new[] { "LoadOn", "AboutOn", "AboutBackOn", "ReturnOn", "CreditsOn", "CreditsBackOn", "QuitOn", "MainMenu", "DestroyMusic", "LinkOn", "Galviza", "Jose", "Poppy", "Renvivo", "SAF", "SelbeniaWelmenia" })
        {
            // Each name becomes a button object bound to the MenuScript method of that name;
            // CreateDelegate throws if MenuScript has no parameterless void method so named.
            MakeButton(handler, (Action)Delegate.CreateDelegate(typeof(Action), menu, handler));
        }
        // The button object must exist before its QuitButton component, so it is registered with
        // null and its handler is replaced on the next line.
        GameObject quit = MakeButton("QuitButton", null);
        buttons[quit] = Add<QuitButton>(quit).QuitOn;
    }

    static void Intro()
    {
        // Only the first slide is shown on SlidePanel at the start.
        Sprite[] slides = new Sprite[FadeoutCall.SlideAmount];
        for (int i = 0; i < slides.Length; i++)
        {
            slides[i] = new Sprite { name = "Slide" + i };
        }
        Image[] boxes = new Image[FadeoutCall.DialogueAmount];
        for (int i = 0; i < boxes.Length; i++)
        {
            boxes[i] = MakeImage("Dialogue" + i, new Sprite { name = "Line" + i });
            // Dialogue boxes start hidden.
            boxes[i].enabled = false;
        }
        GameObject next = MakeButton("Next", null);
        // Next runs the intro script's LoadOn; the fade panel starts as fully transparent black.
        buttons[next] = Add<FadeoutCall>(new GameObject("Intro"), new
        {
            SlidePanel = MakeImage("Slide", slides[0]),
            FadePanel = MakeImage("FadePanel", null, new Color(0, 0, 0, 0)).gameObject,
            nextButton = next,
            slideImages = slides,
            dialogueBoxes = boxes,
        }).LoadOn;
    }

    static void Ending(int buildIndex)
    {
        GameObject next = MakeButton("Next", null);
        // Here the fade panel starts as opaque black, and Next runs EndingFade.MainMenu.
        buttons[next] = Add<EndingFade>(new GameObject("Ending"), new
        {
            FadePanel = MakeImage("FadePanel", null, new Color(0, 0, 0)).gameObject,
            SpeechBubble = MakeImage("SpeechBubble", new Sprite { name = "Ending" + buildIndex }).gameObject,
            nextButton = next,
        }).MainMenu;
    }

    // Costs, happiness and health of each chore: eating keeps health up and Laptop, ReadBook,
    // Robin and Plants raise happiness, so from Happiness 40 and Health 60 each ending can be reached.
    static readonly (string tag, float cost, float happy, float health)[] chores =
    {
        ("Food", 20, 0, 5), ("Dishes", 10, 0, 5), ("Robin", 10, 5, 0), ("Plants", 10, 5, 0), ("Clothes", 10, 0, 5),
        ("Shower", 15, 0, 5), ("ReadBook", 20, 10, 0), ("Work", 30, 0, 0), ("Laptop", 15, 10, -5), ("Bed", 0, 0, 0),
    };

    static void Game()
    {
        // The canvas size is what Panel measures the box's parent anchors from.
        GameObject canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
        ((RectTransform)canvas.transform).sizeDelta = new Vector2(1920, 1080);
        GameObject bar = new GameObject("Energybar");
        Image tooltip = MakeImage("Tooltip", null);
        tooltip.enabled = false;
        Sprite[] days = { new Sprite { name = "Saturday" }, new Sprite { name = "Sunday" }, new Sprite { name = "Monday" } };

        GameObject box = new GameObject("EndDayBox", typeof(RectTransform));
        RectTransform boxRect = (RectTransform)box.transform;
        boxRect.parent = canvas.transform;
        boxRect.sizeDelta = new Vector2(800, 500);
        Panel panel = Add<Panel>(box);
        // Hide puts the box's lower centre on the canvas's upper centre: the offsets are (0, 540)
        // and (0, -250), so anchoredPosition becomes (0, 790) and the box's bottom edge lies on
        // the canvas's top edge.
        panel.positionList.Add(new Position("Hide", TextAnchor.LowerCenter, TextAnchor.UpperCenter));
        // Placed at once, not tweened; this needs the parent set above, since SetPosition measures
        // from rt.parent.
        panel.SetPosition("Hide", false);
        GameObject continueButton = MakeButton("Continue", null);
        buttons[continueButton] = Add<ButtonFunctions>(continueButton, new { Energybar = bar }).ContinueOn;

        // Every chore renderer starts with the shared plain material; glow uses the outline
        // shader.
        Material plain = new Material(Shader.Find("Standard")) { name = "Plain" };
        Material glow = new Material(Shader.Find("Outlined/Silhouetted Diffuse")) { name = "Glow" };
        Animator paper = null;
        for (int i = 0; i < chores.Length; i++)
        {
            (string tag, float cost, float happy, float health) = chores[i];
            // Name and tag are both the chore's; chores are laid 100 apart, so Work, at index 7,
            // sits at (700, 300).
            GameObject go = new GameObject(tag) { tag = tag };
            go.transform.position = new Vector3(100 * i, 300);
            Collider col = Add<Collider>(go);
            MeshRenderer mesh = Add<MeshRenderer>(go);
            // The shower has two material slots, both plain.
            mesh.materials = tag == "Shower" ? new[] { plain, plain } : new[] { plain };
            Animator anim = Add<Animator>(go);
            // Keeps the Work object's animator for BarScript's PaperCheck, while each chore's
            // ActionBoxMouse gets its own animator as both DishesCheck and PaperCheck, and an
            // EnergyCost equal to its BaseEnergyCost.
            paper = tag == "Work" ? anim : paper;
            Add<ActionBoxMouse>(go, new
            {
                DishesCheck = anim, PaperCheck = anim, objCollider = col, Energybar = bar,
                BaseEnergyCost = cost, EnergyCost = cost, HappyBonus = happy, HealthBonus = health,
                TiredImage = new Sprite { name = "Tired" }, EarlyImage = new Sprite { name = "TooEarly" }, DoingImage = new Sprite { name = "Doing" },
            });
            Add<FollowMouse>(go, new { toolTip = tooltip, baseToolTipText = new Sprite { name = tag + "Tip" } });
            Add<ProcAnimation>(go, new { Anim = anim });
            if (tag == "Food")
            {
                // The fridge: its own glow on its three meshes, and the chained opening animation.
                Add<FridgeMouseHoverGlow>(go, new { rend = mesh, rend1 = Add<MeshRenderer>(new GameObject("FridgeDoor")), rend2 = Add<MeshRenderer>(new GameObject("FridgeHandle")), mat1 = plain, mat2 = glow });
                Add<ChainAnimationScriptFridge>(go, new { Anim = anim });
            }
            else
            {
                Add<MouseHoverGlow>(go, new { rend2 = mesh, rend3 = mesh, mat1 = plain, mat2 = glow });
            }
            // Clothes and Bed get no CHEATSOUND; every other chore gets a clip named after its
            // tag.
            if (tag != "Clothes" && tag != "Bed")
            {
                Add<CHEATSOUND>(go, new { audio = new AudioClip { name = tag + "Sound" }, Bar = bar });
            }
            if (tag == "Dishes")
            {
                // Only the dishes get ActivateDishes, with their own collider and animator.
                Add<ActivateDishes>(go, new { col = col, Anim = anim });
            }
        }

        Add<BarScript>(bar, new
        {
            PaperCheck = paper,
            Calendar = MakeImage("Calendar", days[0]),
            EndDayBox = panel,
            EndDayText = Add<Text>(new GameObject("EndDayText", typeof(RectTransform))),
            Temp = MakeImage("Temp", null),
            Content = MakeImage("Content", null),
            DayPanel = MakeImage("DayPanel", null).gameObject,
            FadePanel = MakeImage("FadePanel", null, new Color(0, 0, 0, 0)).gameObject,
            days = days,
            Happiness = 40f,
            Health = 60f,
        });
        Add<RotateRoom>(new GameObject("Room"), new { turnangle = 35 });
        // Tagged MainCamera so Camera.main finds it.
        GameObject camera = new GameObject("Main Camera", typeof(Camera), typeof(AudioSource)) { tag = "MainCamera" };
        Add<Zoom>(camera);
        GameObject sun = new GameObject("Sun");
        // The Light is made on the same sun object and handed to LightTest.
        Add<LightTest>(sun, new { sun = Add<Light>(sun), Energybar = bar, baseR = 50f, baseG = 200f, baseB = 180f });
        Add<FaceRegulation>(new GameObject("Face"), new
        {
            Energybar = bar,
            Display = MakeImage("FaceImage", null),
            Faces = new[] { new Sprite { name = "Face1" }, new Sprite { name = "Face2" }, new Sprite { name = "Face3" } },
        });
    }

    // Adds a component and sets its fields, public or serialized private, as an inspector would.
    static T Add<T>(GameObject go, object fields = null) where T : Component
    {
        // During Engine.Load, AddComponent only queues the component, so its Awake runs after the
        // fields below are set.
        T c = go.AddComponent<T>();
        // With no fields object, nothing is set.
        foreach (PropertyInfo field in fields?.GetType().GetProperties() ?? new PropertyInfo[0])
        {
            // Each property of the anonymous object goes to the field of T with the same name;
            // private fields are found only when declared on T itself, and a name with no matching
            // field makes GetField return null and the call throw.
            typeof(T).GetField(field.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, field.GetValue(fields));
        }
        return c;
    }

    static Image MakeImage(string name, Sprite sprite, Color? color = null)
    {
        Image image = new GameObject(name, typeof(RectTransform)).AddComponent<Image>();
        image.sprite = sprite;
        // A null colour keeps the Image's own default.
        image.color = color ?? image.color;
        return image;
    }

    static GameObject MakeButton(string name, Action handler)
    {
        GameObject go = MakeImage(name, new Sprite { name = name }).gameObject;
        go.AddComponent<Button>();
        // The handler may be null; callers that pass null register the real one once its component
        // exists.
        buttons[go] = handler;
        return go;
    }
}
