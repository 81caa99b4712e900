/*
 * Builds one level's object tree in code, attaches the game's scripts and fills the references
 * between them, then drives the stub player loop at thirty frames a second. The constructor first
 * clears the world through LoadLevel. It then builds everything under an inactive root and
 * switches the root on only at the end, so each Awake and OnEnable runs with its fields already
 * set; one frame follows for Start. Act turns one text command into the call or message that input
 * or physics would deliver, then lets its time pass through Pass. Notes, EnabledKeys and NoteValue
 * read state back for display.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for one level: builds the level's scene in code, with the Inspector fields
/// and event wiring the editor would hold, runs frames through the stand-in's player loop and
/// passes on the player's actions.
/// </summary>
public class LevelScene
{
    /// <summary>
    /// Pass divides by this, so one second is 30 frames and half a second is 15.
    /// </summary>
    public const float FrameTime = 1f / 30f;
    /// <summary>
    /// Names of the calculator's key objects, made in this order; EnabledKeys lists keys in the
    /// same order and Act's press command looks them up by these names.
    /// </summary>
    public static readonly string[] Keys = { "1", "2", "3", "4", "5", "6", "7", "8", "Plus", "Total" };
    /// <summary>
    /// Matched to NoteValues by index, so a note named "ten" is worth 10; the same names are given
    /// to the tray's notes below.
    /// </summary>
    static readonly string[] NoteNames = { "One", "two", "five", "ten", "twenty", "fifty" };
    static readonly int[] NoteValues = { 1, 2, 5, 10, 20, 50 };
    // The goods that each level's objective list asks for, by level number.
    static readonly int[] GoodsPerLevel = { 0, 2, 2, 3, 3, 3, 4, 4, 5, 5, 6 };

    public readonly objectiveCOntrol Objectives;
    public readonly SoundController Sound;
    public readonly GameObject Player;
    public readonly GameObject Joystick;
    public readonly AtM Atm;
    public readonly BakePose Basket;
    public readonly List<BakePose> Goods = new List<BakePose>();
    public readonly GameObject Counter;
    public readonly GameObject LevelCompletePanel;
    public readonly TriggerEvents Triggers;
    public readonly Calculator Calculator;
    public readonly counterManager CounterManager;
    public readonly CashierDrawMange Drawer;
    public readonly GameObject Tray;
    public readonly GameObject NoteParticle;

    /// <summary>Stores the level as the level menu does, loads its scene and runs the first frame.</summary>
    public LevelScene(int level)
    {
        // Stored before the scene wakes, so a script reading "levelNumber" in Awake or Start gets
        // this level.
        PlayerPrefs.SetInt("levelNumber", level);
        // In the stub this drops every object, pending Invoke and coroutine left from an earlier
        // scene; it builds nothing itself.
        Application.LoadLevel("Level" + level);
        // The root starts inactive, so nothing beneath it is active in the hierarchy and
        // AddComponent wakes no behaviour until the root is switched on at the end.
        Transform root = Make("Scene", null, false).transform;

        // Stays hidden until checkpoints.LevelComplete shows it; Program prints the level-complete
        // list only while it is active.
        LevelCompletePanel = Make("LevelCompletePanel", root, false);
        Objectives = Make("Objectives", root).AddComponent<objectiveCOntrol>();
        Objectives.countText = Make("Count", root).AddComponent<Text>();
        // Two TweenScale components, with targets 1.5 and 1.2, share this object; a GetComponent
        // lookup finds the first one added.
        Objectives.countText.gameObject.AddComponent<TweenScale>().to = new Vector3(1.5f, 1.5f, 1f);
        Objectives.countText.gameObject.AddComponent<TweenScale>().to = new Vector3(1.2f, 1.2f, 1f);
        // Each Rows call makes nine rows and returns their tick images through the out argument.
        Objectives.Textsparent = Rows("Rows", root, out Objectives.ObjectivetextTicks);
        Objectives.TextsparentLC = Rows("RowsLC", LevelCompletePanel.transform, out Objectives.ObjectivetextLevelcomplete);
        Objectives.progress1 = Make("Progress", root).AddComponent<Slider>();

        GameObject sound = Make("SoundController", root);
        // PlayOnShotSound fetches the AudioSource from its own object, so both components must sit
        // on this object.
        sound.AddComponent<AudioSource>();
        Sound = sound.AddComponent<SoundController>();
        Sound.AtMParticles = Make("AtMParticles", root, false);
        // These clips carry only a name, which is what Program prints from the played list.
        Sound.ATMDone = new AudioClip { name = "ATMDone" };
        Sound.ItemPick = new AudioClip { name = "ItemPick" };
        Sound.IteminBucket = new AudioClip { name = "IteminBucket" };
        Sound.Tap = new AudioClip { name = "Tap" };

        Player = Make("Player", root);
        // checkpoints.OnTriggerEnter reacts only to a collider whose object has this tag.
        Player.tag = "Player";
        Player.AddComponent<Animator>();
        Player.AddComponent<FullBodyBipedIK>();
        Player.AddComponent<InteractionSystem>();
        // Act's counter command sends this collider as the trigger's argument.
        Player.AddComponent<Collider>();
        Joystick = Make("Joystick", root);
        Atm = Make("ATM", root).AddComponent<AtM>();
        Atm.transform.position = new Vector3(4f, 0f, 9f);
        Atm.transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
        Atm.Player = Player;
        Atm.Joystick = Joystick;

        Transform shelf = Make("Shelf", root).transform;
        Basket = Item("Basket", shelf, null);
        // Goods are numbered from 1: level 3 makes Item1 to Item3, each paired with an active
        // ItemNInBasket object under the basket.
        for (int i = 1; i <= GoodsPerLevel[level]; i++)
        {
            Goods.Add(Item("Item" + i, shelf, Make("Item" + i + "InBasket", Basket.transform)));
        }
        // Gets the same count that the goods loop used.
        Make("LevelManager", root).AddComponent<LevelManager>().TotalItems = GoodsPerLevel[level];

        Calculator = Make("Calculator", root).AddComponent<Calculator>();
        Calculator.gameObject.AddComponent<TweenScale>().to = new Vector3(1.1f, 1.1f, 1f);
        foreach (string key in Keys)
        {
            GameObject button = Make(key, Calculator.transform);
            // Keys start disabled with their Hint child hidden; EnabledKeys relies on Hint being
            // each key's first and only child.
            button.AddComponent<Button>().interactable = false;
            Make("Hint", button.transform, false);
        }
        // These texts sit under the root rather than under the calculator, so the calculator's
        // children are exactly the ten keys.
        Calculator.CalculatorScreen = Make("CalculatorScreen", root).AddComponent<Text>();
        Calculator.ScreenText = Make("ScreenText", root).AddComponent<Text>();

        Drawer = Make("CashDrawer", root).AddComponent<CashierDrawMange>();
        Tray = Make("Tray", Drawer.transform);
        // The six notes start hidden under Tray; Notes lists the active ones in this order,
        // smallest value first.
        Drawer.One = Make("One", Tray.transform, false);
        Drawer.two = Make("two", Tray.transform, false);
        Drawer.five = Make("five", Tray.transform, false);
        Drawer.ten = Make("ten", Tray.transform, false);
        Drawer.twenty = Make("twenty", Tray.transform, false);
        Drawer.fifty = Make("fifty", Tray.transform, false);
        // Sits under the drawer, not the tray, so Notes never includes it; the drawer starts with
        // two children, and Program subtracts these when counting particles.
        NoteParticle = Make("NoteParticle", Drawer.transform, false);

        Counter = Make("CashCounter", root);
        Counter.AddComponent<Collider>();
        Counter.AddComponent<checkpoints>().LevelCompletePanel = LevelCompletePanel;
        Triggers = Counter.AddComponent<TriggerEvents>();
        Triggers.TriggerTime = 0.5f;
        // When TriggerEvents raises its event, the calculator's price is set; AddListener works
        // because the stub's AddComponent fills null UnityEvent fields.
        Triggers.Trigger.AddListener(Calculator.SetPrize);
        CounterManager = Counter.AddComponent<counterManager>();
        CounterManager.calculator = Calculator;
        CounterManager.cashierDraw = Drawer;
        // These back references let the calculator and the drawer report to the counter manager.
        Calculator._counter = CounterManager;
        Drawer._counter = CounterManager;

        Make("FPS", root).AddComponent<FPS>();
        Make("FPSDisplay", root).AddComponent<FPSDisplay>();

        // Activation wakes the behaviours object by object, each parent's before its children's,
        // now that every reference is set.
        root.gameObject.SetActive(true);
        // This first frame sends Start to every active behaviour, then Update.
        PlayerLoop.RunFrame(FrameTime);
    }

    static GameObject Make(string name, Transform parent, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent;
        // Set after attaching, so activeSelf holds the requested value while activeInHierarchy
        // also depends on the parent.
        o.SetActive(active);
        return o;
    }

    static GameObject Rows(string name, Transform parent, out Image[] ticks)
    {
        GameObject rows = Make(name, parent);
        // Nine rows per list; Program shows only the first TotalObjectivesCountSize of them.
        ticks = new Image[9];
        for (int i = 0; i < ticks.Length; i++)
        {
            GameObject row = Make("Row" + i, rows.transform);
            row.AddComponent<Text>();
            // Ticks start hidden; Program prints an x for each row whose tick is active.
            ticks[i] = Make("Tick", row.transform, false).AddComponent<Image>();
        }
        return rows;
    }

    /// <summary>A shelf item; null inBasket makes it the basket.</summary>
    BakePose Item(string name, Transform shelf, GameObject inBasket)
    {
        GameObject o = Make(name, shelf);
        o.AddComponent<Rigidbody>().isKinematic = true;
        BakePose item = o.AddComponent<BakePose>();
        item.Object = o.AddComponent<InteractionObject>();
        item.holdPose = o.AddComponent<OffsetPose>();
        item.iSBasket = inBasket == null;
        item.InBasket = inBasket;
        return item;
    }

    /// <summary>The notes the drawer laid out that are not dropped yet.</summary>
    public List<GameObject> Notes =>
        Enumerable.Range(0, Tray.transform.childCount).Select(i => Tray.transform.GetChild(i).gameObject)
            .Where(o => o.activeSelf).ToList();

    /// <summary>The calculator keys that take a tap, with "(hint)" where the hint shows.</summary>
    public string EnabledKeys() => string.Join(" ", Keys.Select(k => Calculator.transform.Find(k))
        .Where(k => k.GetComponent<Button>().interactable)
        .Select(k => k.GetChild(0).gameObject.activeSelf ? k.name + " (hint)" : k.name));

    /// <summary>
    /// "ten(Clone)" loses its suffix, is found at index 3 and gives 10; a name missing from
    /// NoteNames gives index -1, and the array access throws.
    /// </summary>
    public static int NoteValue(GameObject note) => NoteValues[Array.IndexOf(NoteNames, note.name.Replace("(Clone)", ""))];

    /// <summary>Passes on one player action and lets its time pass; false for an unknown action or key.</summary>
    public bool Act(string line)
    {
        // Words are split on spaces; a blank line leaves no first word, falls to default and
        // returns false.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1] : "";
        // Unless wait sets it, every accepted action is followed by one second, which is 30
        // frames.
        float seconds = 1f;
        switch (words.FirstOrDefault())
        {
            case "atm":
                Atm.ATMenter();
                break;
            case "pick":
                // Takes basket or a 1-based goods number, so pick 2 gives Goods[1]; 0, a number
                // past the goods or a non-number returns false.
                BakePose item = arg == "basket" ? Basket
                    : int.TryParse(arg, out int n) && n >= 1 && n <= Goods.Count ? Goods[n - 1] : null;
                if (item == null) return false;
                // Every component on the item that has an OnPickUp method gets the call.
                item.gameObject.SendMessage("OnPickUp", null);
                break;
            case "counter":
                // Stands in for physics: every component on the counter with OnTriggerEnter
                // receives the player's collider, and an IEnumerator it returns starts as a
                // coroutine.
                Counter.SendMessage("OnTriggerEnter", Player.GetComponent<Collider>());
                break;
            case "press":
                Transform key = Calculator.transform.Find(arg);
                if (key == null) return false;
                // A known but disabled key takes no input, yet still returns true and lets the
                // second pass.
                if (key.GetComponent<Button>().interactable) Calculator.InputFromCalculator(key.gameObject);
                break;
            case "note":
                GameObject note = Notes.FirstOrDefault();
                // With no note left, only time passes.
                if (note == null) break;
                note.SetActive(false);
                // The note is hidden before the deposit, so it already counts as dropped while the
                // drawer handles it.
                Drawer.DepositDrop(NoteValue(note));
                Drawer.GenerateParticle(NoteParticle);
                break;
            case "wait":
                // The invariant culture makes "wait 1.5" parse the same everywhere, and that runs
                // 45 frames; a negative or unparsable value returns false without passing time.
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0f) return false;
                break;
            default:
                return false;
        }
        Pass(seconds);
        return true;
    }

    public static void Pass(float seconds)
    {
        // Rounded to whole frames, so wait 0.5 runs 15 frames and wait 0.01 rounds 0.3 down to
        // none.
        for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) PlayerLoop.RunFrame(FrameTime);
    }
}
