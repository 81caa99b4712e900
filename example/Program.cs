/*
 * Takes a level number from the command line, builds its scene and prints the state. Then, for
 * each line of standard input, it echoes the line, passes it to Act and prints the state again, or
 * prints an error. Show prints sounds and animator triggers since the previous print, then clears
 * both lists.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// dotnet run --project example -- LEVEL: plays the level, one player action a line from standard
/// input, and prints what the player sees after the start and after each action.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        // Only levels 1 to 10 are accepted; anything else exits with code 1.
        if (args.Length != 1 || !int.TryParse(args[0], out int level) || level < 1 || level > 10)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- LEVEL (1 to 10)");
            return 1;
        }
        LevelScene scene = new LevelScene(level);
        Show(scene);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            // A refused line changes nothing, because Act returns false before any time passes.
            if (scene.Act(line)) Show(scene);
            else Console.WriteLine("unknown action or key: " + line);
        }
        return 0;
    }

    static void Show(LevelScene scene)
    {
        objectiveCOntrol objectives = scene.Objectives;
        // Shows only the first TotalObjectivesCountSize of the nine rows.
        for (int i = 0; i < objectives.TotalObjectivesCountSize; i++)
        {
            string tick = objectives.ObjectivetextTicks[i].gameObject.activeSelf ? "x" : " ";
            Console.WriteLine($"  [{tick}] {objectives.Objectivetexts[i].text.Trim()}");
        }
        Console.WriteLine($"  remaining: {objectives.countText.text}   progress: {objectives.progress1.value:0.00}");

        Calculator calculator = scene.Calculator;
        Console.WriteLine($"  calculator: \"{calculator.CalculatorScreen.text}\"   price: \"{calculator.ScreenText.text}\"   keys: {scene.EnabledKeys()}");
        Console.WriteLine("  notes: " + string.Join(" ", scene.Notes.Select(LevelScene.NoteValue))
            + "   particles: " + (scene.NoteParticle.transform.parent.childCount - 2));

        AudioSource audio = scene.Sound.GetComponent<AudioSource>();
        Animator animator = scene.Player.GetComponent<Animator>();
        Console.WriteLine("  sounds: " + string.Join(" ", audio.played.Select(c => c.name))
            + "   animator: " + string.Join(" ", animator.triggers));
        // Cleared so that the next Show prints only what happened after this one.
        audio.played.Clear();
        animator.triggers.Clear();

        // Holds only the labels drawn by the last frame's OnGUI.
        foreach (var label in GUI.labels)
        {
            Console.WriteLine($"  fps label: {label.text} ({label.style.alignment}, size {label.style.fontSize})");
        }
        if (scene.LevelCompletePanel.activeSelf)
        {
            Console.WriteLine("  LEVEL COMPLETE: " + string.Join(", ", objectives.ObjectivetextsLc
                .Take(objectives.TotalObjectivesCountSize).Select(t => t.text.Trim())));
        }
    }
}
