/*
 * Each test runs one job end to end on a fresh LevelScene. It drives the scene with direct calls
 * and scene.Act commands, and moves time on with LevelScene.Pass. It then checks what can be seen:
 * objective rows and ticks, count text, sounds played, active objects and GUI labels. Timed steps
 * are bracketed by two Pass calls, one just short of the delay and one just past it. Parallel runs
 * are off because the tests share static state such as checkpoints.CanPick, Time.timeScale and
 * GUI.labels.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of ../shared/JOBS.md, each in a new level scene built as the example builds it.
public class JobTests
{
    /// <summary>
    /// A row counts as ticked when the GameObject of its tick mark is active.
    /// </summary>
    static bool Ticked(LevelScene scene, int row) => scene.Objectives.ObjectivetextTicks[row].gameObject.activeSelf;

    /// <summary>
    /// Gives the names of the clips played on the sound object's AudioSource, in order, so sound
    /// checks compare whole sequences, repeats included.
    /// </summary>
    static string[] Played(LevelScene scene) =>
        scene.Sound.GetComponent<AudioSource>().played.Select(c => c.name).ToArray();

    [Fact]
    public void LevelObjectivesShowTheLevelsRowsWithTimeRunning()
    {
        LevelScene scene = new LevelScene(3);
        objectiveCOntrol o = scene.Objectives;

        // The expected row 2 texts keep their two trailing spaces.
        Assert.Equal("Collect Red Wine  ", o.Objectivetexts[2].text);
        Assert.Equal("Pick Red Wine  ", o.ObjectivetextsLc[2].text);
        // In both lists a row is shown exactly when its text is non-empty, so the five active rows
        // are the five filled ones.
        Assert.All(o.Objectivetexts.Concat(o.ObjectivetextsLc), t => Assert.Equal(t.text != "", t.gameObject.activeSelf));
        Assert.Equal(5, o.Objectivetexts.Count(t => t.gameObject.activeSelf));
        Assert.Equal("5", o.countText.text);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ObjectiveProgressTicksTheNextRowAndCountsDown()
    {
        LevelScene scene = new LevelScene(1);
        // CanPick is static and is set by hand here; the tick is expected to clear it again.
        checkpoints.CanPick = true;

        scene.Objectives.TickItemPick();
        LevelScene.Pass(2 * LevelScene.FrameTime);

        Assert.True(Ticked(scene, 0));
        Assert.False(Ticked(scene, 1));
        // Level 1 has five rows, so one tick takes the count from 5 to 4 and the slider to 1/5 =
        // 0.2, with the count text scaled to 1.5.
        Assert.Equal("4", scene.Objectives.countText.text);
        Assert.Equal(new Vector3(1.5f, 1.5f, 1f), scene.Objectives.countText.transform.localScale);
        Assert.Equal(0.2f, scene.Objectives.progress1.value, 4);
        Assert.False(checkpoints.CanPick);
    }

    [Fact]
    public void LevelCompletesTwoSecondsAfterTheLastObjective()
    {
        LevelScene scene = new LevelScene(2);
        // Level 2 has four objectives, so four counter steps, one frame apart, finish it.
        for (int i = 0; i < 4; i++)
        {
            scene.Objectives.CounterFunc();
            LevelScene.Pass(LevelScene.FrameTime);
        }

        // Passing 1.9 s and then 0.2 s more brackets the two-second delay: the panel is hidden at
        // 1.9 s and shown at 2.1 s.
        LevelScene.Pass(1.9f);
        Assert.False(scene.LevelCompletePanel.activeSelf);
        LevelScene.Pass(0.2f);
        Assert.True(scene.LevelCompletePanel.activeSelf);

        // A tick after completion leaves the count at 0 and row 4, which level 2 does not show,
        // unticked.
        scene.Objectives.TickItemPick();
        LevelScene.Pass(2 * LevelScene.FrameTime);
        Assert.Equal("0", scene.Objectives.countText.text);
        Assert.False(Ticked(scene, 4));
    }

    [Fact]
    public void AtmSnapsThePlayerAndTicksAfterFiveSeconds()
    {
        LevelScene scene = new LevelScene(1);
        // The player starts away from the ATM so that the snap to its position and rotation can be
        // seen.
        scene.Player.transform.position = new Vector3(-3f, 0f, 1f);

        scene.Atm.ATMenter();

        Assert.Equal(scene.Atm.transform.position, scene.Player.transform.position);
        Assert.Equal(scene.Atm.transform.rotation, scene.Player.transform.rotation);
        Assert.Null(scene.Player.transform.parent);
        Assert.False(scene.Joystick.activeSelf);
        Assert.Equal(new[] { "ATM" }, scene.Player.GetComponent<Animator>().triggers);
        // The particles switch on between 2.9 and 3.1 s; the joystick comes back only by 5.1 s,
        // together with the done sound and the tick on row 0.
        LevelScene.Pass(2.9f);
        Assert.False(scene.Sound.AtMParticles.activeSelf);
        LevelScene.Pass(0.2f);
        Assert.True(scene.Sound.AtMParticles.activeSelf);
        Assert.False(scene.Joystick.activeSelf);
        LevelScene.Pass(2f);
        Assert.True(scene.Joystick.activeSelf);
        Assert.Equal(new[] { "ATMDone" }, Played(scene));
        Assert.True(Ticked(scene, 0));
    }

    [Fact]
    public void PickedItemDropsIntoTheBasketWhileTheBasketStaysInHand()
    {
        LevelScene scene = new LevelScene(2);
        // Counts PickUp invocations to check that the item raises its event exactly once.
        int pickUps = 0;
        scene.Goods[0].PickUp.AddListener(() => pickUps++);
        BakePose item = scene.Goods[0];
        Assert.False(item.InBasket.activeSelf);

        // The basket is picked first, and the two picks tick rows 0 and 1.
        Assert.True(scene.Act("pick basket"));
        Assert.True(scene.Act("pick 1"));

        Assert.Equal(1, pickUps);
        Assert.True(Ticked(scene, 0));
        Assert.True(Ticked(scene, 1));
        // While held, the hold pose weight is near full and the body is kinematic; after two
        // seconds the item is let go and hidden, and its in-basket copy appears.
        Assert.True(item.holdPose.appliedWeight > 0.9f);
        Assert.True(item.GetComponent<Rigidbody>().isKinematic);
        Assert.True(scene.Act("wait 2"));
        Assert.False(item.GetComponent<Rigidbody>().isKinematic);
        Assert.Null(item.transform.parent);
        Assert.False(item.gameObject.activeSelf);
        Assert.True(item.InBasket.activeSelf);
        // Two pick sounds, for the basket and the item, then the drop sound.
        Assert.Equal(new[] { "ItemPick", "ItemPick", "IteminBucket" }, Played(scene));
        Assert.True(scene.Basket.gameObject.activeSelf);
        Assert.True(scene.Basket.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void CalculatorTakesEachPriceAndTheTotalThenLaysOutTheNotes()
    {
        LevelScene scene = new LevelScene(1);
        Calculator calculator = scene.Calculator;
        // Going to the counter starts the calculator with two prices, each shown as two different
        // digits, the first from 1 to 8.
        Assert.True(scene.Act("counter"));
        int total = 0;
        for (int item = 0; item < 2; item++)
        {
            string first = calculator.digitone1.ToString(), second = calculator.digitone2.ToString();
            Assert.NotEqual(first, second);
            Assert.InRange(calculator.digitone1, 1, 8);
            Assert.Equal(first + second, calculator.ScreenText.text);
            // total adds up the two-digit prices; for example 37 and 52 give 89. The first price
            // ends with Plus and the second with Total.
            total += int.Parse(first + second);
            Assert.True(scene.Act("press " + first));
            Assert.True(scene.Act("press " + second));
            Assert.True(scene.Act(item == 0 ? "press Plus" : "press Total"));
        }

        Assert.Equal(total.ToString(), calculator.ScreenText.text);
        // The notes laid out must add up to the total.
        Assert.Equal(total, scene.Notes.Sum(LevelScene.NoteValue));
    }

    [Fact]
    public void CashPaymentTicksTheCheckoutAfterTheLastNote()
    {
        LevelScene scene = new LevelScene(1);

        // 87 splits largest note first into 50 + 20 + 10 + 5 + 2.
        scene.Drawer.PlaceAmount(87);

        Assert.Equal(new[] { 50, 20, 10, 5, 2 }, scene.Notes.Select(LevelScene.NoteValue));
        // Each note tap plays Tap, and the checkout row ticks only on the fifth tap.
        for (int i = 0; i < 4; i++) Assert.True(scene.Act("note"));
        Assert.False(Ticked(scene, 0));
        Assert.True(scene.Act("note"));
        Assert.True(Ticked(scene, 0));
        Assert.Equal(Enumerable.Repeat("Tap", 5), Played(scene));
        Transform drawer = scene.Drawer.transform;
        Assert.Equal(7, drawer.childCount);
        // The seventh child of the drawer is an active NoteParticle clone.
        Assert.Equal("NoteParticle(Clone)", drawer.GetChild(6).name);
        Assert.True(drawer.GetChild(6).gameObject.activeSelf);
    }

    [Fact]
    public void FrameRateOverlaysShowTheSmoothedFrameTime()
    {
        new LevelScene(1);
        // After 5 s of frames the smoothed time reads 33.3 ms, which is 1000 / 30, shown as 30
        // fps.
        LevelScene.Pass(5f);

        // labels holds each GUI label drawn as (rect, text, style); the two overlays draw the same
        // text in the same 1920 by 21 rect but differ in alignment, font size and color.
        var (rect, text, style) = GUI.labels[0];
        Assert.Equal("33.3 ms (30 fps)", text);
        Assert.Equal(new Rect(0, 0, 1920, 21), rect);
        Assert.Equal(TextAnchor.UpperCenter, style.alignment);
        Assert.Equal(32, style.fontSize);
        Assert.Equal(new Color(1f, 0f, 0f, 1f), style.normal.textColor);
        (rect, text, style) = GUI.labels[1];
        Assert.Equal("33.3 ms (30 fps)", text);
        Assert.Equal(new Rect(0, 0, 1920, 21), rect);
        Assert.Equal(TextAnchor.UpperLeft, style.alignment);
        Assert.Equal(43, style.fontSize);
        Assert.Equal(new Color(0f, 0f, 0.5f, 1f), style.normal.textColor);
    }

    [Fact]
    public void TriggerEventsFireAfterTheirTimesForTheTaggedObjectOnly()
    {
        LevelScene scene = new LevelScene(1);
        GameObject o = new GameObject("Door");
        // The object stays inactive until its times and listeners are set, so the timing starts at
        // SetActive(true).
        o.SetActive(false);
        TriggerEvents events = o.AddComponent<TriggerEvents>();
        events.EnableTime = 1f;
        events.StartTime = 2f;
        events.TriggerTime = 0.5f;
        int enabled = 0, started = 0, triggered = 0;
        events.Enable.AddListener(() => enabled++);
        events.OnStart.AddListener(() => started++);
        events.Trigger.AddListener(() => triggered++);
        o.SetActive(true);

        // Enable must fire between 0.9 and 1.1 s and OnStart between 1.1 and 2.1 s.
        LevelScene.Pass(0.9f);
        Assert.Equal((0, 0), (enabled, started));
        LevelScene.Pass(0.2f);
        Assert.Equal((1, 0), (enabled, started));
        LevelScene.Pass(1f);
        Assert.Equal((1, 1), (enabled, started));
        // Both the player and the counter enter, yet only one trigger is counted, between 0.4 and
        // 0.6 s after entry, which brackets TriggerTime 0.5.
        o.SendMessage("OnTriggerEnter", scene.Player.GetComponent<Collider>());
        o.SendMessage("OnTriggerEnter", scene.Counter.GetComponent<Collider>());
        LevelScene.Pass(0.4f);
        Assert.Equal(0, triggered);
        LevelScene.Pass(0.2f);
        Assert.Equal(1, triggered);
    }

    [Fact]
    public void SceneSwitchLoadsTheNamedScene()
    {
        new LevelScene(1);

        // Switching to LevelMenu leaves no objectiveCOntrol in the scene.
        new NavigationManager().SwitchSceneAndState("LevelMenu", GameManager.GameState.Menu);

        Assert.Equal("LevelMenu", Application.loadedLevelName);
        Assert.Null(Object.FindObjectOfType<objectiveCOntrol>());
    }
}
