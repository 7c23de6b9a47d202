/*
 * Tests drive a Scene through the same Tap and Frame calls that Program makes, with Out capturing
 * what the stubs print to check sign-in, leaderboard, Java and URL calls. Started, Playing, Put
 * and Solve build up the usual states, and Solve reads the stored solution, finishedList, to place
 * every number. The tests share static state and so run one at a time, and tests that depend on a
 * best time reset its PlayerPrefs key first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics (Timer.timerCount, PlayerPrefs, Time.timeScale).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays on the example's scene with the example's taps, one test a job, then the rules.</summary>
public class GameTests
{
    /// <summary>
    /// The previous writer is restored in finally even when the action throws. Only standard output
    /// is captured, not the errors Tap prints.
    /// </summary>
    static string Out(Action action)
    {
        var previous = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try { action(); }
        finally { Console.SetOut(previous); }
        return writer.ToString();
    }

    static Scene Started()
    {
        var scene = new Scene();
        // Start prints the sign-in lines, which are discarded here.
        Out(scene.Start);
        return scene;
    }

    static Scene Playing(string level)
    {
        var scene = Started();
        // StartPlay opens the difficulty menu, and the level is then chosen by its handler's name:
        // Easy, Medium or Difficult.
        scene.Tap("StartPlay");
        scene.Tap(level);
        return scene;
    }

    static void Put(Scene scene, int cell, int number)
    {
        // Cells are 0-based here but named from 1, so cell 0 is tapped as "Cell1".
        scene.Tap("Cell" + (cell + 1));
        scene.Tap(number.ToString());
    }

    static string Solve(Scene scene) =>
        Out(() => { for (int i = 0; i < 9; i++) Put(scene, i, scene.Game.finishedList[i]); });

    static string[] Cells(Scene scene) => scene.Game.numberlist.Select(text => text.text).ToArray();

    static Button[] Locks(GameController game) =>
        new[] { game.Number1, game.Number2, game.Number3, game.Number4, game.Number5, game.Number6, game.Number7, game.Number8, game.Number9, game.Hintbutton, game.Giveupbutton, game.PauseButton };

    [Fact]
    public void StartShowsTheMenuKeepsTheScreenAwakeAndSignsIn()
    {
        var scene = new Scene();
        var output = Out(scene.Start);
        Assert.True(scene.Game.StartMenu.activeSelf);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Contains("Play Games platform active", output);
        Assert.True(Social.localUser.authenticated);
    }

    [Fact]
    public void HowToShowsTheRulesAndClosesBackToTheStartMenu()
    {
        var scene = Started();
        scene.Tap("HowTo");
        Assert.False(scene.Game.StartMenu.activeSelf);
        Assert.Contains("[Infopop]\n Rules: Put 1 to 9", scene.View());
        scene.Tap("CloseHowTo");
        Assert.False(scene.Game.Infopop.activeSelf);
        Assert.True(scene.Game.StartMenu.activeSelf);
    }

    [Fact]
    public void ChoosingALevelBuildsTheBoard()
    {
        var scene = Started();
        scene.Tap("StartPlay");
        Assert.True(scene.Game.DifficultyMenu.activeSelf);
        scene.Tap("Difficult");
        Assert.False(scene.Game.DifficultyMenu.activeSelf);
        Assert.True(scene.Game.Board.activeSelf);
        Assert.All(scene.Game.symbolinboard, symbol => Assert.Contains(symbol.text, new[] { "+", "-", "x" }));
        Assert.All(scene.Game.resultlist, result => Assert.NotEmpty(result.text));
        Assert.All(Cells(scene), Assert.Empty);
        Assert.True(scene.Game.Number5.interactable);
        Assert.False(scene.Game.Hintbutton.interactable);
        Assert.Equal("HARD LEVEL", scene.Game.EndLevelInfo.text);
    }

    [Fact]
    public void ASolvedBoardShowsTheTimeAndPostsIt()
    {
        // The best time outlives earlier tests, so it is reset to make this solve count as the
        // first.
        PlayerPrefs.SetFloat("PlayerBestEasy", 0);
        var scene = Playing("Easy");
        // The 2.5 seconds become the shown time, 2.5 S, and the posted score 2500.
        scene.Frame(2.5f);
        var output = Solve(scene);
        Assert.False(scene.Game.Board.activeSelf);
        Assert.Contains("[EndMenu]\n Level: EASY LEVEL\n Time: 2.5 S\n Best: 2.5 S", scene.View());
        Assert.Contains("Score 2500 posted to leaderboard " + EQLeaderBoard.leaderboard_top_speedsters__easy_level, output);
    }

    [Fact]
    public void HintShowsOneCorrectNumberAndIsLockedOnDifficult()
    {
        var scene = Playing("Medium");
        scene.Tap("Hint");
        var filled = Enumerable.Range(0, 9).Where(i => Cells(scene)[i] != string.Empty).ToArray();
        Assert.Single(filled);
        Assert.Equal(scene.Game.finishedList[filled[0]].ToString(), Cells(scene)[filled[0]]);
        // Hint must do nothing on the hard level; the cells stay empty after the new puzzle.
        scene.Tap("Difficult");
        scene.Tap("Hint");
        Assert.All(Cells(scene), Assert.Empty);
    }

    [Fact]
    public void GiveUpShowsTheWholeSolution()
    {
        var scene = Playing("Medium");
        scene.Tap("Giveup");
        Assert.Equal(scene.Game.finishedList.Select(n => n.ToString()), Cells(scene));
    }

    [Fact]
    public void TheTimerCountsOnlyWhileTheBoardIsShown()
    {
        var scene = Playing("Easy");
        scene.Frame(1.5f);
        // The board's timer text carries no unit, while the end menu adds " S".
        Assert.Contains(" Time: 1.5\n", scene.View());
        scene.Tap("Pausepop");
        scene.Frame(3);
        // Pausepop hides the board, so Frame skips the Timer's update and the 3 seconds are lost.
        Assert.Equal(1.5f, Timer.timerCount);
    }

    [Fact]
    public void PauseHidesTheBoardAndClosesBackToIt()
    {
        var scene = Playing("Easy");
        scene.Tap("Pausepop");
        Assert.True(scene.Game.Pause.activeSelf);
        Assert.False(scene.Game.Board.activeSelf);
        scene.Tap("ClosePausepop");
        Assert.False(scene.Game.Pause.activeSelf);
        Assert.True(scene.Game.Board.activeSelf);
    }

    [Fact]
    public void RestartAsksThenOffersTheLevelsAndReloadStartsANewPuzzle()
    {
        var scene = Started();
        scene.Tap("Reload");
        // Reload on the start menu already makes a solution of nine distinct numbers.
        Assert.Equal(9, scene.Game.finishedList.Distinct().Count());
        scene.Tap("StartPlay");
        scene.Tap("Easy");
        scene.Frame(2);
        scene.Tap("RestartGameMenu");
        Assert.True(scene.Game.RestartMenu.activeSelf);
        Assert.False(scene.Game.Board.activeSelf);
        scene.Tap("Restartmenu");
        Assert.False(scene.Game.RestartMenu.activeSelf);
        Assert.True(scene.Game.DifficultyMenu.activeSelf);
        scene.Tap("Reload");
        // Reload also resets the static timer count, from 2 here back to 0.
        Assert.Equal(0f, Timer.timerCount);
        Assert.True(scene.Game.StartMenu.activeSelf);
    }

    [Fact]
    public void EachQuitQuestionShowsAndClosesBackToItsPanel()
    {
        var scene = Started();
        scene.Tap("StartQuitGame");
        // Only StartQuit is shown, since the start menu is hidden behind the question.
        Assert.Equal("[StartQuit]\n", scene.View());
        scene.Tap("QuitGameMenu");
        Assert.True(scene.Game.QuitMenu.activeSelf);
        // The handlers don't check which panel is shown, so the test opens each question straight
        // from the previous one.
        scene.Tap("FinishQuitGame");
        Assert.True(scene.Game.FinishQuit.activeSelf);
        scene.Tap("FinishQuitGameClose");
        Assert.False(scene.Game.FinishQuit.activeSelf);
        Assert.True(scene.Game.EndMenu.activeSelf);
        scene.Tap("BestQuitGame");
        Assert.True(scene.Game.BestQuit.activeSelf);
        Assert.False(scene.Game.EndMenu.activeSelf);
        scene.Tap("BestQuitGameClose");
        Assert.False(scene.Game.BestQuit.activeSelf);
        Assert.True(scene.Game.BestTimeMenu.activeSelf);
    }

    [Fact]
    public void ExitGameEndsTheProgram()
    {
        // ExitGame quits before StartPlay is read, so the difficulty menu never appears.
        Console.SetIn(new StringReader("HowTo\nExitGame\nStartPlay\n"));
        var code = 1;
        var output = Out(() => code = Program.Main());
        Assert.Equal(0, code);
        Assert.Contains("[Infopop]", output);
        Assert.DoesNotContain("[DifficultyMenu]", output);
    }

    [Fact]
    public void ShowLeaderboardOpensIt()
    {
        Assert.Contains("Leaderboard shown", Out(() => Started().Tap("ShowLeaderboard")));
    }

    [Fact]
    public void ShareSendsTheTextThroughAChooserFromTheCurrentActivity()
    {
        var output = Out(() => Started().Tap("OnAndroidTextSharingClick"));
        Assert.Contains("Java: new android.content.Intent()", output);
        Assert.Contains("Java: android.content.Intent.setAction(android.content.Intent.ACTION_SEND)", output);
        Assert.Contains("Java: android.content.Intent.putExtra(android.content.Intent.EXTRA_TEXT, ", output);
        Assert.Contains("Java: com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent.createChooser)", output);
    }

    [Fact]
    public void RateUsOpensTheStoreListing()
    {
        Assert.StartsWith("Opening market://details?id=", Out(() => Started().Tap("RateUs")));
    }

    [Fact]
    public void NothingIsCheckedUntilAllNineHoldANumberAndAWrongBoardStays()
    {
        var scene = Playing("Medium");
        // Cells 1..8 are filled correctly, and no expressions are built while cell 0 is still
        // empty.
        for (int i = 1; i < 9; i++) Put(scene, i, scene.Game.finishedList[i]);
        Assert.Empty(scene.Game.inputexpressions);
        // The first cell starts its row, so another number there always changes that row's result.
        Put(scene, 0, scene.Game.finishedList[0] % 9 + 1);
        // With all nine filled, one expression is built for each of the seven results, but a wrong
        // board keeps play going.
        Assert.Equal(7, scene.Game.inputexpressions.Count);
        Assert.True(scene.Game.Board.activeSelf);
        Assert.False(scene.Game.EndMenu.activeSelf);
    }

    [Fact]
    public void TheResultsAreTheShuffleWithTheBoardsOperators()
    {
        var game = Playing("Medium").Game;
        // x binds tighter than + and -, so with 2 + 3 x 4 the second product comes first (14),
        // while 2 x 3 + 4 and 5 - 2 - 1 go left to right (10 and 2).
        int Op(int x, string op, int y) => op == "+" ? x + y : op == "-" ? x - y : x * y;
        // Per result slot: its three cells, then its two operators.
        int[][] lines = { new[] { 0, 3, 6, 2, 8 }, new[] { 1, 4, 7, 4, 9 }, new[] { 2, 5, 8, 5, 11 }, new[] { 0, 4, 8, 3, 10 }, new[] { 6, 7, 8, 12, 13 }, new[] { 3, 4, 5, 6, 7 }, new[] { 0, 1, 2, 0, 1 } };
        for (int slot = 0; slot < 7; slot++)
        {
            var line = lines[slot];
            int a = game.finishedList[line[0]], b = game.finishedList[line[1]], c = game.finishedList[line[2]];
            string first = game.symbolinboard[line[3]].text, second = game.symbolinboard[line[4]].text;
            var expected = second == "x" && first != "x" ? Op(a, first, b * c) : Op(Op(a, first, b), second, c);
            Assert.Equal(expected.ToString(), game.resultlist[slot].text);
        }
    }

    [Fact]
    public void AFirstOrFasterSolveIsPostedToTheLevelsLeaderboardAndASlowerOneIsNot()
    {
        var scene = Started();
        string Play(string level, float seconds)
        {
            // Restartmenu opens the level choice from any state, so each round starts a new
            // puzzle.
            scene.Tap("Restartmenu");
            scene.Tap(level);
            scene.Frame(seconds);
            return Solve(scene);
        }
        // The hard level keeps its best under PlayerBestHard, not a key named after the tap.
        foreach (var (level, key, board) in new[] { ("Medium", "PlayerBestMedium", EQLeaderBoard.leaderboard_top_speedsters__medium_level), ("Difficult", "PlayerBestHard", EQLeaderBoard.leaderboard_top_speedsters__hard_level) })
        {
            PlayerPrefs.SetFloat(key, 0);
            Assert.Contains("Score 2500 posted to leaderboard " + board + "\n", Play(level, 2.5f));
            Assert.True(scene.Game.EndMenu.activeSelf);
        }
        // A faster solve of 1.2345 seconds posts 1234 and shows the new best rounded to 1.2 S in
        // place of the end menu.
        Assert.Contains("Score 1234 posted to leaderboard " + EQLeaderBoard.leaderboard_top_speedsters__hard_level + "\n", Play("Difficult", 1.2345f));
        Assert.Contains("[BestTimeMenu]\n Level: HARD LEVEL\n New best: 1.2 S", scene.View());
        Assert.False(scene.Game.EndMenu.activeSelf);
        // A slower solve of 2 seconds posts nothing, and the end menu shows the stored best.
        Assert.DoesNotContain("posted", Play("Difficult", 2));
        Assert.Contains("[EndMenu]\n Level: HARD LEVEL\n Time: 2.0 S\n Best: 1.2 S", scene.View());
    }

    [Fact]
    public void OnlyEasyPrefillsOneCorrectCell()
    {
        var scene = Playing("Easy");
        var filled = Enumerable.Range(0, 9).Single(i => Cells(scene)[i] != string.Empty);
        Assert.Equal(scene.Game.finishedList[filled].ToString(), Cells(scene)[filled]);
        // The prefilled cell's Image gets the Button1_12 sprite.
        Assert.Same(scene.Game.Button1_12, scene.Game.numberlist[filled].GetComponentInParent<Button>().GetComponent<Image>().sprite);
        foreach (var level in new[] { "Medium", "Difficult" })
        {
            scene.Tap("Restartmenu");
            scene.Tap(level);
            Assert.All(Cells(scene), Assert.Empty);
        }
    }

    [Fact]
    public void AHintFillsAnEmptyCellCorrectlyAndNeverSolves()
    {
        var scene = Playing("Medium");
        // Cell 8 is then the only empty one, so the hint must fill it, and a board filled by a
        // hint is not checked.
        for (int i = 0; i < 8; i++) Put(scene, i, scene.Game.finishedList[i]);
        scene.Tap("Hint");
        Assert.Equal(scene.Game.finishedList[8].ToString(), Cells(scene)[8]);
        Assert.Empty(scene.Game.inputexpressions);
        Assert.True(scene.Game.Board.activeSelf);
    }

    [Fact]
    public void GiveUpFreezesTheTimerAndLocksTheButtonsUntilALevelIsChosen()
    {
        var scene = Playing("Easy");
        scene.Frame(1);
        scene.Tap("Giveup");
        scene.Frame(5);
        // Giving up stops the count at 1 second, and Pausepop, now locked, opens nothing.
        Assert.Equal(1f, Timer.timerCount);
        Assert.All(Locks(scene.Game), button => Assert.False(button.interactable));
        scene.Tap("Pausepop");
        Assert.False(scene.Game.Pause.activeSelf);
        scene.Tap("RestartGameMenu");
        scene.Tap("Restartmenu");
        scene.Tap("Easy");
        Assert.All(Locks(scene.Game), button => Assert.True(button.interactable));
        scene.Frame(1);
        Assert.Equal(1f, Timer.timerCount);
        // After a level is chosen, Pausepop opens the pause panel again.
        scene.Tap("Pausepop");
        Assert.True(scene.Game.Pause.activeSelf);
    }

    [Fact]
    public void AnUnknownTapSaysSoAndANumberBeforeACellLeavesTheGameGoing()
    {
        var scene = Playing("Medium");
        // The message is the whole output, a single line.
        Assert.Equal("No button or handler named Nonsense\n", Out(() => scene.Tap("Nonsense")));
        // A number tapped before any cell must neither throw nor spoil the next placement.
        scene.Tap("5");
        Put(scene, 0, 5);
        Assert.Equal("5", Cells(scene)[0]);
    }
}
