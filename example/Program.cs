/*
 * Runs the game in a console: Main builds a Scene, sends Start, prints the view, and then handles
 * each input line in three steps: a Frame with the seconds since the last one, a Tap of the
 * trimmed line, and a new view. Scene builds the objects, fills GameController's public fields by
 * reflection under matching names, and registers each button under its object's name. Tap resolves
 * a name to a cell, a number button or a public parameterless handler. View renders the shown
 * panels, the board grid and the labels whose panel is visible.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game in a terminal: one tap a line on standard input, what a player sees after each.
/// </summary>
public static class Program
{
    public static int Main()
    {
        var quit = false;
        // The flag is tested before the next line is read, so a tap that calls Application.Quit
        // still gets its view printed, and no later line is read.
        Application.quitting += () => quit = true;
        var scene = new Scene();
        scene.Start();
        Console.WriteLine(scene.View());
        var clock = Stopwatch.StartNew();
        string line;
        // The loop also ends when standard input runs out (ReadLine gives null), and Main still
        // returns 0.
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // Frame runs before the tap, with the wall time spent waiting for this line. The time
            // a player thinks before a tap therefore counts on the board's timer before the tap
            // acts.
            scene.Frame((float)clock.Elapsed.TotalSeconds);
            clock.Restart();
            scene.Tap(line.Trim());
            Console.WriteLine(scene.View());
        }
        return 0;
    }
}

/// <summary>
/// The scene that Unity would load: the game's objects with their fields filled, the frames and the
/// taps on its buttons.
/// </summary>
public class Scene
{
    public readonly GameController Game;
    public readonly SocialShare Share;
    public readonly Timer Timer;
    readonly List<GameObject> panels = new List<GameObject>();
    readonly List<Text> panelTexts = new List<Text>();
    readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();

    public Scene()
    {
        var root = new GameObject("Game");
        Game = root.AddComponent<GameController>();
        Share = root.AddComponent<SocialShare>();
        // Each name must match a public field of GameController, or GetField gives null and the
        // constructor throws. Panels start hidden, and this order is the order View prints them
        // in.
        foreach (var name in new[] { "Infopop", "StartMenu", "EndMenu", "Board", "QuitMenu", "Pause", "RestartMenu", "FinishQuit", "StartQuit", "BestQuit", "BestTimeMenu", "DifficultyMenu" })
        {
            var panel = new GameObject(name, root);
            panel.SetActive(false);
            panels.Add(panel);
            typeof(GameController).GetField(name).SetValue(Game, panel);
        }
        // Board is read back from the field the loop just set, so this line has to follow the
        // loop.
        var board = Game.Board;
        Game.numberlist = new Text[9];
        for (int i = 0; i < 9; i++)
        {
            // Cells are registered as Cell1..Cell9 and number buttons as "1".."9" in the same
            // dictionary, and Tap tells them apart by name. Each cell holds an Image and a child
            // Text, so a number's text can find its cell button through GetComponentInParent.
            var cell = AddButton(new GameObject("Cell" + (i + 1), board));
            cell.gameObject.AddComponent<Image>();
            Game.numberlist[i] = new GameObject("Number", cell.gameObject).AddComponent<Text>();
            typeof(GameController).GetField("Number" + (i + 1)).SetValue(Game, AddButton(new GameObject((i + 1).ToString(), board)));
        }
        // There are seven results and fourteen operators. View places R(0..2) under the columns,
        // R(3) for the diagonal, and R(6), R(5), R(4) beside the top, middle and bottom rows.
        Game.resultlist = Texts(7, "Result", board);
        Game.symbolinboard = Texts(14, "Operator", board);
        Game.Hintbutton = AddButton(new GameObject("Hint", board));
        Game.Giveupbutton = AddButton(new GameObject("Giveup", board));
        Game.PauseButton = AddButton(new GameObject("Pausepop", board));
        Game.Restart = AddButton(new GameObject("Restart", board));
        Game.Infopoptext = Label(Game.Infopop, "Rules");
        Game.Infopoptext.text = "Put 1 to 9 on the board, each once, so that each row, each column and the diagonal give the results shown. Beat the clock!";
        Game.EndLevelInfo = Label(Game.EndMenu, "Level");
        Game.TimerCou = Label(Game.EndMenu, "Time");
        Game.BestTime = Label(Game.EndMenu, "Best");
        Game.BestLevelInfo = Label(Game.BestTimeMenu, "Level");
        Game.BestTime2 = Label(Game.BestTimeMenu, "New best");
        Game.Button_6 = new Sprite();
        Game.Button1_12 = new Sprite();
        Game.uniqueNumbers = new List<int>();
        Game.finishedList = new List<int>();
        Game.symbollist = new List<string>();
        Game.expressions = new List<string>();
        Game.inputexpressions = new List<string>();
        var timerObject = new GameObject("Timer", board);
        timerObject.AddComponent<Text>();
        Timer = timerObject.AddComponent<Timer>();
    }

    /// <summary>
    /// The indexer overwrites any earlier button of the same name, and the new button is returned
    /// for the field assignment.
    /// </summary>
    Button AddButton(GameObject owner) => buttons[owner.name] = owner.AddComponent<Button>();

    static Text[] Texts(int count, string name, GameObject parent)
    {
        var texts = new Text[count];
        for (int i = 0; i < count; i++) texts[i] = new GameObject(name + i, parent).AddComponent<Text>();
        return texts;
    }

    /// <summary>
    /// Only texts made here go into panelTexts, so only these are printed by View, under the given
    /// name.
    /// </summary>
    Text Label(GameObject panel, string name)
    {
        var text = new GameObject(name, panel).AddComponent<Text>();
        panelTexts.Add(text);
        return text;
    }

    /// <summary>Calls a script's message, public or not, as Unity does.</summary>
    static void Message(object script, string name) =>
        script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(script, null);

    /// <summary>
    /// Only GameController gets Start; SocialShare and Timer get no Start message.
    /// </summary>
    public void Start() => Message(Game, "Start");

    /// <summary>One frame that lasts the given real seconds: the Timer counts while its board is shown.</summary>
    public void Frame(float seconds)
    {
        // A timeScale of 0 makes every frame last 0 seconds; with timeScale 1, Frame(2.5f) gives
        // 2.5.
        Time.deltaTime = seconds * Time.timeScale;
        // The Timer sits under Board, so it counts only while the board is shown.
        if (Timer.gameObject.activeInHierarchy) Message(Timer, "Update");
    }

    /// <summary>A board cell (Cell1..Cell9), a number button (1..9), or a public handler's name.</summary>
    public void Tap(string name)
    {
        // A known button that is not interactable swallows the tap with no message. An unknown
        // name leaves button null, so the cell and number branches below are skipped; "Cell10",
        // for example, falls through to the handler lookup.
        if (buttons.TryGetValue(name, out var button) && !button.interactable) return;
        Action handler = null;
        if (name.StartsWith("Cell") && button != null) handler = () => Game.OnClicked(button);
        else if (name.Length == 1 && button != null) handler = () => Game.Assign(button);
        else
        {
            foreach (MonoBehaviour script in new MonoBehaviour[] { Game, Share })
            {
                // Only public parameterless methods declared on the script's own class qualify, so
                // inherited members such as StartCoroutine can't be tapped. Game is searched
                // before Share, and the first match wins.
                var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    handler = () => method.Invoke(script, null);
                    break;
                }
            }
        }
        if (handler == null)
        {
            Console.WriteLine("No button or handler named " + name);
            return;
        }
        // Reflection wraps a handler's exception, so the inner one is printed to standard error
        // and the game goes on.
        try
        {
            handler();
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.InnerException ?? e);
        }
    }

    /// <summary>What a player sees: the shown panels, the board, the texts of the shown panels.</summary>
    public string View()
    {
        var view = new StringBuilder();
        foreach (var panel in panels)
        {
            if (panel.activeSelf) view.AppendLine("[" + panel.name + "]");
        }
        if (Game.Board.activeSelf)
        {
            // An empty cell shows as "_" so that the grid keeps its columns.
            string C(int i) => Game.numberlist[i].text == string.Empty ? "_" : Game.numberlist[i].text;
            string S(int i) => Game.symbolinboard[i].text;
            string R(int i) => Game.resultlist[i].text;
            view.AppendLine($" {C(0)} {S(0)} {C(1)} {S(1)} {C(2)} = {R(6)}");
            view.AppendLine($" {S(2)} {S(3)} {S(4)}   {S(5)}");
            view.AppendLine($" {C(3)} {S(6)} {C(4)} {S(7)} {C(5)} = {R(5)}");
            view.AppendLine($" {S(8)}   {S(9)} {S(10)} {S(11)}");
            view.AppendLine($" {C(6)} {S(12)} {C(7)} {S(13)} {C(8)} = {R(4)}");
            view.AppendLine(" =   =   =   \\");
            view.AppendLine($" {R(0),-4}{R(1),-4}{R(2),-4}{R(3)}");
            view.AppendLine(" Time: " + Timer.GetComponent<Text>().text);
        }
        foreach (var text in panelTexts)
        {
            // activeInHierarchy is used, so a label prints only while its panel is shown.
            if (text.gameObject.activeInHierarchy) view.AppendLine(" " + text.name + ": " + text.text);
        }
        return view.ToString();
    }
}
