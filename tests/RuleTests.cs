/*
 * Checks the rules behind the jobs on fresh level scenes. It covers the objective rows each level
 * shows, which calculator key is enabled and hinted at each step, and what Act returns for
 * disabled and unknown actions. It also covers the progress step, the note split and the tick
 * paths that skip the usual countdown or tick.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests
{
    [Fact]
    public void EachLevelShowsItsObjectivesEndingAtTheCashCounter()
    {
        // These are the active row counts for levels 1 to 10; the last active row of each level
        // names the cash counter, and the count text starts at the row count.
        int[] counts = { 5, 4, 5, 5, 6, 6, 7, 7, 8, 9 };
        for (int level = 1; level <= 10; level++)
        {
            objectiveCOntrol o = new LevelScene(level).Objectives;
            int n = counts[level - 1];
            Assert.Equal(n, o.Objectivetexts.Count(t => t.gameObject.activeSelf));
            Assert.Equal(n, o.ObjectivetextsLc.Count(t => t.gameObject.activeSelf));
            Assert.Contains("cash counter", o.Objectivetexts[n - 1].text.ToLower());
            Assert.Equal(n.ToString(), o.countText.text);
        }
    }

    [Fact]
    public void CalculatorEnablesOnlyTheNextKeyAndHintsUntilTheFirstPlus()
    {
        LevelScene scene = new LevelScene(1);
        Calculator c = scene.Calculator;
        scene.Act("counter");
        string first = c.digitone1.ToString(), second = c.digitone2.ToString();

        // EnabledKeys lists the single enabled key, marked (hint) through the first price and its
        // Plus; the keys of the second price carry no hint.
        Assert.Equal(first + " (hint)", scene.EnabledKeys());
        scene.Act("press " + first);
        Assert.Equal(second + " (hint)", scene.EnabledKeys());
        scene.Act("press " + second);
        Assert.Equal("Plus (hint)", scene.EnabledKeys());
        Assert.Equal(first + second, c.CalculatorScreen.text);
        scene.Act("press Plus");
        Assert.Equal(first + second + "+", c.CalculatorScreen.text);

        first = c.digitone1.ToString();
        second = c.digitone2.ToString();
        Assert.Equal(first, scene.EnabledKeys());
        scene.Act("press " + first);
        scene.Act("press " + second);
        Assert.Equal("Total", scene.EnabledKeys());
    }

    [Fact]
    public void TapsOnDisabledKeysAndUnknownActionsChangeNothing()
    {
        LevelScene scene = new LevelScene(1);
        scene.Act("counter");
        // Any digit from 1 to 8 other than the expected one is a disabled key.
        string other = Enumerable.Range(1, 8).First(d => d != scene.Calculator.digitone1).ToString();

        // Act returns true for a tap on a disabled key, yet the screen stays empty and the hint
        // stays on the first digit; it returns false for a missing key, a missing item, a
        // non-numeric wait or an unknown verb.
        Assert.True(scene.Act("press " + other));
        Assert.True(scene.Act("press Plus"));
        Assert.Equal("", scene.Calculator.CalculatorScreen.text);
        Assert.Equal(scene.Calculator.digitone1 + " (hint)", scene.EnabledKeys());
        Assert.False(scene.Act("press 9"));
        Assert.False(scene.Act("pick 3"));
        Assert.False(scene.Act("wait soon"));
        Assert.False(scene.Act("dance"));
    }

    [Fact]
    public void CashierArrivalAddsItsProgressStepOnce()
    {
        LevelScene scene = new LevelScene(1);

        scene.Act("counter");
        scene.Act("wait 1");

        // 0.4 is two steps of 0.2 for the five rows of level 1, and cashierReached is expected to
        // be false afterwards.
        Assert.Equal(0.4f, scene.Objectives.progress1.value, 4);
        Assert.False(checkpoints.cashierReached);
    }

    [Fact]
    public void NotesSplitGreedilyAndZeroLaysNone()
    {
        LevelScene scene = new LevelScene(1);

        scene.Drawer.PlaceAmount(0);
        Assert.Empty(scene.Notes);
        // 188 splits largest note first into 3 × 50 + 20 + 10 + 5 + 2 + 1, while 0 lays no notes.
        scene.Drawer.PlaceAmount(188);
        Assert.Equal(new[] { 50, 50, 50, 20, 10, 5, 2, 1 }, scene.Notes.Select(LevelScene.NoteValue));
    }

    [Fact]
    public void OtherTickPathsAdvanceOrTickWithoutTheUsualStep()
    {
        LevelScene scene = new LevelScene(1);
        objectiveCOntrol o = scene.Objectives;

        // myCheck counts down to 4 without ticking row 0.
        o.myCheck();
        LevelScene.Pass(2 * LevelScene.FrameTime);
        Assert.Equal("4", o.countText.text);
        Assert.False(o.ObjectivetextTicks[0].gameObject.activeSelf);

        // SettickMarkActiveNoCheck ticks row 1 and its level-complete mark at once, with no frame
        // passed.
        o.SettickMarkActiveNoCheck();
        Assert.True(o.ObjectivetextTicks[1].gameObject.activeSelf);
        Assert.True(o.ObjectivetextLevelcomplete[1].gameObject.activeSelf);

        // TickItemPick at this point leaves row 0 unticked.
        o.TickItemPick();
        LevelScene.Pass(2 * LevelScene.FrameTime);
        Assert.False(o.ObjectivetextTicks[0].gameObject.activeSelf);

        // Setting a remaining count to zero by hand ticks row 3 and its level-complete mark within
        // 0.2 s.
        o.TotalObjectivesCount2[3] = 0;
        LevelScene.Pass(0.2f);
        Assert.True(o.ObjectivetextTicks[3].gameObject.activeSelf);
        Assert.True(o.ObjectivetextLevelcomplete[3].gameObject.activeSelf);

        // NextTweenScale scales the count text to 1.2.
        o.NextTweenScale();
        Assert.Equal(new Vector3(1.2f, 1.2f, 1f), o.countText.transform.localScale);
    }
}
