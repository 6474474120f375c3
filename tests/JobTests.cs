/*
 * Plays the level through Game.Start and Game.Step just as the console program does, then checks
 * the scripts' static fields and which objects are still in the scene. Each test begins with Play,
 * which sets the difficulty, rebuilds the level, switches on the Reloader and runs two empty
 * frames before its own lines. One test instead runs the built example as a separate process and
 * reads what it prints.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One test a job of ../shared/jobs.md, through the scripts as the example joins them.
// The scripts' state is static, so the tests stay in this one class and never run at once.
public class JobTests
{
    // A fresh level, reloaded at the difficulty (1 Easy, 2 Hard) and started, then the input lines, a frame each.
    static void Play(int level, params string[] lines)
    {
        // Set before the level is rebuilt and started.
        Mechanic.difficulty = level;
        Game.Start();
        // Reloader is made disabled, and the frame loop starts only enabled scripts, so enabling
        // it now lets the next frame start it with the rest.
        GameObject.Find("Character").GetComponent<Reloader>().enabled = true;
        // The first frame starts every enabled script; a scene reload asked for in it is built at
        // its end, and those new scripts only start in the second.
        Game.Step("");
        Game.Step("");
        foreach (var line in lines) Game.Step(line);
    }

    /// <summary>
    /// Destroyed objects leave the scene when their frame ends, so Find then returns null.
    /// </summary>
    static bool In(string name) => GameObject.Find(name) != null;
    static Vector2 Velocity => GameObject.Find("Character").GetComponent<Rigidbody2D>().velocity;
    static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;
    static bool Shown(string name) => GameObject.Find(name).GetComponent<Renderer>().enabled;

    [Fact]
    public void PlanningAddsMovesAndLogsThemFiveALine()
    {
        // Six keys are logged five to a line: "Up Down Left Right Up " then a newline and "Right
        // ".
        Play(1, "W", "S", "A", "D", "W", "D", "");
        Assert.Equal(new[] { KeyCode.W, KeyCode.S, KeyCode.A, KeyCode.D, KeyCode.W, KeyCode.D }, trigger.theMovement);
        Assert.Equal("Up Down Left Right Up \nRight ", Text("keyLog"));
    }

    [Fact]
    public void QStopsRecordingAndRunsTheRoute()
    {
        // W comes after Q, so it is not recorded; D on Hard gives velocity (2, 0).
        Play(2, "D", "Q", "", "W");
        var character = GameObject.Find("Character");
        Assert.Equal(new[] { KeyCode.D, KeyCode.Q }, trigger.theMovement);
        Assert.False(character.GetComponent<movement>().enabled);
        Assert.True(character.GetComponent<Mechanic>().enabled);
        Assert.Equal(new Vector2(2, 0), Velocity);
        Assert.True(GameObject.Find("theGate").GetComponent<Gate>().enabled);
        Assert.Equal(("n", 0), (Mechanic.key, Mechanic.diamond));
        Assert.True(In("Closed"));
        Assert.False(In("Opened"));
    }

    [Fact]
    public void QOpensTheGateOnEasyWhateverDifficultyMechanicHeld()
    {
        Play(1);
        // Changed after the level is running, to check that Q still opens the gate on Easy.
        Mechanic.difficulty = 0;
        Game.Step("Q");
        Game.Step("");
        Assert.True(In("Opened"));
        Assert.False(In("Closed"));
    }

    [Fact]
    public void MarkersTurnToTheNextMove()
    {
        // The run begins on W at (0, 2); each marker touch turns to the next move: S (0, -2), A
        // (-2, 0), D (2, 0).
        Play(1, "W", "S", "A", "D", "Q", "");
        Assert.Equal(new Vector2(0, 2), Velocity);
        Game.Step("touch marker1");
        Assert.Equal(new Vector2(0, -2), Velocity);
        Game.Step("touch marker2");
        Assert.Equal(new Vector2(-2, 0), Velocity);
        Game.Step("touch marker1");
        Assert.Equal(new Vector2(2, 0), Velocity);
        // Past the last move it keeps going, and the open gate still lets it out.
        Play(1, "W", "Q", "", "touch marker1", "touch marker2", "touch Opened", "");
        Assert.Empty(trigger.theMovement);
    }

    [Fact]
    public void DiamondsAreCountedOnTheHudAndInTheQuestLog()
    {
        // The HUD lights in order by count, not by which diamond was taken, so ScoreDiamond2 stays
        // off after two.
        Play(1, "touch diamond", "touch diamond2");
        Assert.False(In("diamond") || In("diamond2"));
        Assert.Equal(2, Mechanic.diamond);
        Assert.True(Shown("ScoreDiamond") && Shown("ScoreDiamond1"));
        Assert.False(Shown("ScoreDiamond2"));
        Assert.Contains("(2/3)", Text("questLog"));
    }

    [Fact]
    public void TheKeyIsGoneOnEasyAndTakenOnHard()
    {
        Play(1);
        Assert.False(In("key"));
        Play(2, "touch key");
        Assert.False(In("key"));
        Assert.Equal(("y", "y", false), (Mechanic.key, Gate.key, Mechanic.isClose));
        Assert.True(Shown("ScoreKey"));
    }

    [Fact]
    public void TheOpenedGateReloadsTheLevelCleared()
    {
        Play(1, "D", "touch diamond", "Q", "", "touch Opened", "");
        Assert.Empty(trigger.theMovement);
        // Clearing the level resets the log and the diamonds, keeps Easy, and puts the diamond
        // back.
        Assert.Equal(("", 0, 1), (questLog.input, Mechanic.diamond, movement.difficulty));
        Assert.True(In("diamond"));
        Assert.False(GameObject.Find("Character").GetComponent<Mechanic>().enabled);
    }

    [Fact]
    public void TheGateLetsTheCharacterOutOnlyWithTheKey()
    {
        // On Hard the gate alone does not end the run; with the key it does, and the key returns
        // with the reload.
        Play(2, "D", "touch theGate", "");
        Assert.Equal(new[] { KeyCode.D }, trigger.theMovement);
        Game.Step("touch key");
        Game.Step("touch theGate");
        Game.Step("");
        Assert.Empty(trigger.theMovement);
        Assert.True(In("key"));
        Assert.Equal(2, movement.difficulty);
    }

    [Fact]
    public void RestartClearsTheRunAtTheSameDifficulty()
    {
        Play(2, "W", "touch diamond", "click restart", "");
        Assert.Empty(trigger.theMovement);
        Assert.Equal(("", 0, 2), (questLog.input, Mechanic.diamond, movement.difficulty));
        Assert.True(In("diamond") && In("key"));
    }

    [Fact]
    public void RestartPutsTheKeyBackInTheGate()
    {
        // After the restart the key must be taken again, so touching the gate keeps the route [W].
        Play(2, "touch key", "click restart", "", "W", "touch theGate", "");
        Assert.Equal(new[] { KeyCode.W }, trigger.theMovement);
    }

    [Fact]
    public void TheDifficultyButtonSwitchesEasyAndHard()
    {
        Play(1, "W", "click difficulty", "");
        Assert.Empty(trigger.theMovement);
        Assert.Equal(2, movement.difficulty);
        Assert.True(In("key"));
        Game.Step("click difficulty");
        Game.Step("");
        Assert.Equal(1, movement.difficulty);
        Assert.False(In("key"));
    }

    [Fact]
    public void TheDropdownPicksTheDifficulty()
    {
        Play(1, "W", "");
        Assert.Equal(new[] { KeyCode.W }, trigger.theMovement);
        var list = GameObject.Find("Dropdown").GetComponent<UnityEngine.UI.Dropdown>();
        // Picking fills the options and clears the route in the same frame; the key shows on Hard
        // after the next one.
        Game.Step("pick 1");
        Assert.Equal(new[] { "Easy", "Hard" }, list.options);
        Assert.Empty(trigger.theMovement);
        Game.Step("");
        Assert.True(In("key"));
        Game.Step("Q");
        Game.Step("");
        Assert.True(In("Closed"));
        Assert.False(In("Opened"));
        Game.Step("pick 0");
        Game.Step("");
        Assert.False(In("key"));
    }

    [Fact]
    public void TheDifficultyButtonSwitchesToHardOnTheGamesFirstLevel()
    {
        // A game of its own, as the example starts it, since the scripts' state can't start again here.
        var game = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("dotnet", System.AppContext.BaseDirectory + "example.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        // Two lines make two frames, and closing input ends the ReadLine loop, so the process
        // exits and ReadToEnd returns.
        game.StandardInput.Write("click difficulty\n\n");
        game.StandardInput.Close();
        // The last printed line is Show's velocity and difficulty line.
        Assert.EndsWith("difficulty: Hard", game.StandardOutput.ReadToEnd().Trim());
    }

    [Fact]
    public void TheQuestLogShowsBothQuests()
    {
        Play(1, "");
        // The count follows a space and the text ends in a newline.
        Assert.Equal("QUESTLOG\nGet the key (if needed) and\nget out of here\n[Optional] Also try\nto get as many\ndiamonds as possible.\n (0/3)\n", Text("questLog"));
    }

    [Fact]
    public void TheRubbleIsGoneBelowDifficultyThree()
    {
        Play(2);
        Assert.False(In("rubble"));
    }
}
