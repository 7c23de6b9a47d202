/*
 * Runs a nine-cell number puzzle. NewNumber deals 1–9 into hidden cells with random +, - and x
 * operators, then evaluates seven three-cell lines and shows their results. The player picks a
 * cell (OnClicked stores its digit in val1) and then a number button (Assign writes it). Once all
 * nine cells hold text, Assign rebuilds the same seven expressions from the cell texts and
 * compares their values. On a match it reads Timer's static counter, keeps per-difficulty best
 * times in PlayerPrefs and reports them to a leaderboard. The other methods mostly switch menu
 * panels, and diff, set before NewNumber, decides the easy-level reveal.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using B83.ExpressionParser;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameController : MonoBehaviour
{

    /// <summary>
    /// Nine cell texts, index 0–8; the lines used are 0-1-2, 3-4-5, 6-7-8, 0-3-6, 1-4-7, 2-5-8 and
    /// 0-4-8.
    /// </summary>
    public Text[] numberlist;
    /// <summary>
    /// Seven result labels, filled in a different order from expressions (see NewNumber).
    /// </summary>
    public Text[] resultlist;
    /// <summary>
    /// Fourteen operator labels sharing their index with symbollist.
    /// </summary>
    public Text[] symbolinboard;
    /// <summary>
    /// Exclusive upper bound of the drawn values: 10 gives 1–9, and the code reads finishedList[0]
    /// to [8], so it needs at least nine values.
    /// </summary>
    public int maxNumbers = 10;
    public string ButtonPosition = string.Empty;
    public GameObject Infopop, StartMenu, EndMenu, Board, QuitMenu, Pause, RestartMenu, FinishQuit, StartQuit, BestQuit, BestTimeMenu, DifficultyMenu;
    public Text Infopoptext;
    /// <summary>
    /// 1 easy, 2 medium, 3 hard; 0 until a difficulty method runs.
    /// </summary>
    int diff;
    /// <summary>
    /// Last reported easy score in milliseconds, as are M1 and H1 for medium and hard.
    /// </summary>
    public int E1;
    public int M1;
    public int H1;
    public Button Hintbutton, Giveupbutton, Number1, Number2, Number3, Number4, Number5, Number6, Number7, Number8, Number9, PauseButton, Restart;
    public Text TimerCou, EndLevelInfo, BestLevelInfo, BestTime, BestTime2;
    /// <summary>
    /// Loaded from PlayerPrefs on each solve; 0 means no best stored yet for that level.
    /// </summary>
    float BestTimeEasy, BestTimeMedium, BestTimeHard;
    public float finaltime;
    /// <summary>
    /// Draw pool; each NewNumber adds 1–9 and removes the nine drawn values, so it ends each call
    /// as it began.
    /// </summary>
    public List<int> uniqueNumbers;
    /// <summary>
    /// The solution: finishedList[i] is the value hidden in cell i.
    /// </summary>
    public List<int> finishedList;
    /// <summary>
    /// Operators as fed to the parser, with x already turned into *.
    /// </summary>
    public List<string> symbollist;
    public List<string> expressions;
    public List<string> inputexpressions;
    /// <summary>
    /// exp0–exp6 hold the solution lines; iexp0–iexp6 hold the same lines built from the player's
    /// cells.
    /// </summary>
    Expression exp0, exp1, exp2, exp3, exp4, exp5, exp6, iexp0, iexp1, iexp2, iexp3, iexp4, iexp5, iexp6;
    /// <summary>
    /// Last character of ButtonPosition, the cell number '1'–'9'. Assign reads it; NewNumber clears it.
    /// </summary>
    public char val1;
    /// <summary>
    /// Button1_12 marks revealed or hinted cells; Button_6 is the normal cell look.
    /// </summary>
    public Sprite Button1_12, Button_6;


    void Start()
    {
        Debug.Log("Start() activated");
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StartMenu.SetActive(true);
        // recommended for debugging:
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;

        // Activate the Google Play Games platform
        GooglePlayGames.PlayGamesPlatform.Activate();
        SignIn();

    }

    public void SignIn()
    {
        if (!Social.localUser.authenticated)
        {
            // The sign-in result is ignored; the game starts either way.
            Social.localUser.Authenticate((bool success) => { });
        }
    }

    public void ShowLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    public void HowTo()
    {
        StartMenu.SetActive(false);
        Infopop.SetActive(true);

    }

    public void CloseHowTo()
    {
        Infopop.SetActive(false);
        StartMenu.SetActive(true);
    }

    public void Pausepop()
    {
        Board.SetActive(false);
        Pause.SetActive(true);
    }

    /// <summary>
    /// Hides all three panels reachable over the board and returns to the board.
    /// </summary>
    public void ClosePausepop()
    {
        Pause.SetActive(false);
        QuitMenu.SetActive(false);
        RestartMenu.SetActive(false);
        Board.SetActive(true);
    }

    /// <summary>
    /// Returns to the difficulty choice; the chosen difficulty method then clears and redraws the
    /// board.
    /// </summary>
    public void Restartmenu()
    {
        RestartMenu.SetActive(false);
        EndMenu.SetActive(false);
        BestTimeMenu.SetActive(false);
        StartMenu.SetActive(false);
        DifficultyMenu.SetActive(true);
    }

    public void Reload()
    {
        Board.SetActive(false);
        FinishQuit.SetActive(false);
        StartQuit.SetActive(false);
        // Timer.timerCount is static, so this resets the shown clock without a Timer reference.
        Timer.timerCount = 0f;
        // Uses whatever diff the last game left; a later difficulty method clears the cells and
        // draws again.
        NewNumber();
        StartMenu.SetActive(true);
    }

    public void BestQuitGameClose()
    {
        BestQuit.SetActive(false);
        BestTimeMenu.SetActive(true);
    }

    public void FinishQuitGameClose()
    {
        FinishQuit.SetActive(false);
        EndMenu.SetActive(true);
    }

    public void StartPlay()
    {
        StartMenu.SetActive(false);
        DifficultyMenu.SetActive(true);
    }

    /// <summary>
    /// Easy, Medium and Difficult differ only in diff, the Hint button and the level labels.
    /// </summary>
    public void Easy()
    {
        diff = 1;
        DifficultyMenu.SetActive(false);
        Board.SetActive(true);
        //setup interactable/uninteractable buttons
        for (int i = 0; i < 9; i++)
        {
            numberlist[i].text = string.Empty;
            // Resets each cell's button to the normal sprite so hint marks from the last game go
            // away.
            numberlist[i].GetComponentInParent<Button>().GetComponent<Image>().sprite = Button_6;
        }
        Number1.interactable = true;
        Number2.interactable = true;
        Number3.interactable = true;
        Number4.interactable = true;
        Number5.interactable = true;
        Number6.interactable = true;
        Number7.interactable = true;
        Number8.interactable = true;
        Number9.interactable = true;
        // Must come after diff is set and the loop above runs, since NewNumber reads diff for the
        // easy reveal and the loop would undo the reveal's sprite.
        NewNumber();
        Timer.timerCount = 0f;
        // Undoes Giveup's timeScale of 0 so Timer counts again.
        Time.timeScale = 1;
        Giveupbutton.interactable = true;
        PauseButton.interactable = true;
        Hintbutton.interactable = true;
        EndLevelInfo.text = "EASY LEVEL";
        BestLevelInfo.text = "EASY LEVEL";
    }

    /// <summary>
    /// Same as Easy with diff 2, so NewNumber reveals no cell.
    /// </summary>
    public void Medium()
    {
        diff = 2;
        DifficultyMenu.SetActive(false);
        Board.SetActive(true);
        //setup interactable/uninteractable buttons
        for (int i = 0; i < 9; i++)
        {
            numberlist[i].text = string.Empty;
            numberlist[i].GetComponentInParent<Button>().GetComponent<Image>().sprite = Button_6;
        }
        Number1.interactable = true;
        Number2.interactable = true;
        Number3.interactable = true;
        Number4.interactable = true;
        Number5.interactable = true;
        Number6.interactable = true;
        Number7.interactable = true;
        Number8.interactable = true;
        Number9.interactable = true;
        NewNumber();
        Timer.timerCount = 0f;
        Time.timeScale = 1;
        Giveupbutton.interactable = true;
        PauseButton.interactable = true;
        Hintbutton.interactable = true;
        EndLevelInfo.text = "MEDIUM LEVEL";
        BestLevelInfo.text = "MEDIUM LEVEL";
    }

    /// <summary>
    /// Diff 3: no reveal, and the Hint button is disabled below.
    /// </summary>
    public void Difficult()
    {
        diff = 3;
        DifficultyMenu.SetActive(false);
        Board.SetActive(true);
        //setup interactable/uninteractable buttons
        for (int i = 0; i < 9; i++)
        {
            numberlist[i].text = string.Empty;
            numberlist[i].GetComponentInParent<Button>().GetComponent<Image>().sprite = Button_6;
        }
        Number1.interactable = true;
        Number2.interactable = true;
        Number3.interactable = true;
        Number4.interactable = true;
        Number5.interactable = true;
        Number6.interactable = true;
        Number7.interactable = true;
        Number8.interactable = true;
        Number9.interactable = true;
        NewNumber();
        Timer.timerCount = 0f;
        Time.timeScale = 1;
        Giveupbutton.interactable = true;
        PauseButton.interactable = true;
        Hintbutton.interactable = false;
        EndLevelInfo.text = "HARD LEVEL";
        BestLevelInfo.text = "HARD LEVEL";
    }

    public void NewNumber()
    {
        finishedList.Clear();
        symbollist.Clear();
        expressions.Clear();
        inputexpressions.Clear();
        // Clears the selected cell, so Assign does nothing until a cell is picked again.
        val1 = default(char);

        var parser = new ExpressionParser();

        string[] operators = new string[] { "+", "-", "x" };
        // One random operator for each of the 14 slots; the board label gets the x form.
        for (int i = 0; i < 14; i++)
        {
            string nextString = operators[UnityEngine.Random.Range(0, operators.Length)];
            symbollist.Add(nextString);
            symbolinboard[i].text = nextString;
        }
        // Replaced after the labels are set, so the board keeps showing x while the parser gets *.
        for (int i = 0; i < 14; i++)
        {
            symbollist[i] = symbollist[i].Replace("x", "*");
        }

        for (int i = 1; i < maxNumbers; i++)
        {
            uniqueNumbers.Add(i);
        }
        for (int i = 1; i < maxNumbers; i++)
        {
            // Random.Range with int bounds excludes the max, so any remaining pool entry can be
            // picked, and removal by value keeps the draw without repeats.
            int value = uniqueNumbers[UnityEngine.Random.Range(0, uniqueNumbers.Count)];

            finishedList.Add(value);
            uniqueNumbers.Remove(value);
        }
        Debug.Log(finishedList[0]);
        Debug.Log(finishedList[1]);
        Debug.Log(finishedList[2]);
        Debug.Log(finishedList[3]);
        Debug.Log(finishedList[4]);
        Debug.Log(finishedList[5]);
        Debug.Log(finishedList[6]);
        Debug.Log(finishedList[7]);
        Debug.Log(finishedList[8]);

        // Example: finishedList 4,_,_,7,_,_,2 with symbollist[2] "+" and symbollist[8] "*" gives
        // "4+7*2" for the 0-3-6 line; the parser evaluates the whole string.
        expressions.Add(finishedList[0].ToString() + symbollist[2] + finishedList[3].ToString() + symbollist[8] + finishedList[6].ToString());
        expressions.Add(finishedList[1].ToString() + symbollist[4] + finishedList[4].ToString() + symbollist[9] + finishedList[7].ToString());
        expressions.Add(finishedList[2].ToString() + symbollist[5] + finishedList[5].ToString() + symbollist[11] + finishedList[8].ToString());
        expressions.Add(finishedList[0].ToString() + symbollist[0] + finishedList[1].ToString() + symbollist[1] + finishedList[2].ToString());
        expressions.Add(finishedList[3].ToString() + symbollist[6] + finishedList[4].ToString() + symbollist[7] + finishedList[5].ToString());
        expressions.Add(finishedList[6].ToString() + symbollist[12] + finishedList[7].ToString() + symbollist[13] + finishedList[8].ToString());
        expressions.Add(finishedList[0].ToString() + symbollist[3] + finishedList[4].ToString() + symbollist[10] + finishedList[8].ToString());
        exp0 = parser.EvaluateExpression(expressions[0]);
        exp1 = parser.EvaluateExpression(expressions[1]);
        exp2 = parser.EvaluateExpression(expressions[2]);
        exp3 = parser.EvaluateExpression(expressions[3]);
        exp4 = parser.EvaluateExpression(expressions[4]);
        exp5 = parser.EvaluateExpression(expressions[5]);
        exp6 = parser.EvaluateExpression(expressions[6]);

        // Slots 0–2 take the 0-3-6, 1-4-7 and 2-5-8 lines, slot 3 the 0-4-8 line, and slots 4–6
        // the 6-7-8, 3-4-5 and 0-1-2 lines.
        resultlist[0].text = exp0.Value.ToString();
        resultlist[1].text = exp1.Value.ToString();
        resultlist[2].text = exp2.Value.ToString();
        resultlist[3].text = exp6.Value.ToString();
        resultlist[4].text = exp5.Value.ToString();
        resultlist[5].text = exp4.Value.ToString();
        resultlist[6].text = exp3.Value.ToString();
        Debug.Log("Number Set Calculated");
        if (diff == 1)
        {
            // The values are distinct, so IndexOf gives back the drawn position, which makes this
            // a random cell.
            int numberHint = finishedList[UnityEngine.Random.Range(0, finishedList.Count)];
            int index = finishedList.IndexOf(numberHint);
            numberlist[index].text = finishedList[index].ToString();
            numberlist[index].GetComponentInParent<Button>().GetComponent<Image>().sprite = Button1_12;
        }
    }


    /// <summary>
    /// Takes the last character of the cell button's name, e.g. "Cell5" gives '5'; cell buttons
    /// must end in a digit 1–9 for Assign's index to fall in 0–8.
    /// </summary>
    public void OnClicked(Button button)
    {
        ButtonPosition = button.name;
        val1 = ButtonPosition[ButtonPosition.Length - 1];

    }



    /// <summary>
    /// Does nothing before OnClicked sets val1. The pressed number button's name becomes the cell text,
    /// so number buttons need to be named by their digit.
    /// </summary>
    public void Assign(Button button)
    {
        // Cleared first so a failed earlier check leaves no lines behind.
        Debug.Log("Entering Assign button function");
        inputexpressions.Clear();
        // val1 is not cleared here, so another number press rewrites the same cell.
        if (val1 == default(char)) return;


        // Digit to index: '7' - '0' is 7, minus 1 is cell 6.
        int num = val1 - '0';
        num -= 1;
        numberlist[num].text = button.name;

        var parser = new ExpressionParser();

        if (numberlist[0].text != string.Empty && numberlist[1].text != string.Empty && numberlist[2].text != string.Empty
            && numberlist[3].text != string.Empty && numberlist[4].text != string.Empty && numberlist[5].text != string.Empty
            && numberlist[6].text != string.Empty && numberlist[7].text != string.Empty && numberlist[8].text != string.Empty)
        {
            Debug.Log("Checking expression value since all numbers are filled");
            // Same seven lines and operator slots as NewNumber, built from the digit strings in
            // the cells.
            inputexpressions.Add(numberlist[0].text + symbollist[2] + numberlist[3].text + symbollist[8] + numberlist[6].text);
            inputexpressions.Add(numberlist[1].text + symbollist[4] + numberlist[4].text + symbollist[9] + numberlist[7].text);
            inputexpressions.Add(numberlist[2].text + symbollist[5] + numberlist[5].text + symbollist[11] + numberlist[8].text);
            inputexpressions.Add(numberlist[0].text + symbollist[0] + numberlist[1].text + symbollist[1] + numberlist[2].text);
            inputexpressions.Add(numberlist[3].text + symbollist[6] + numberlist[4].text + symbollist[7] + numberlist[5].text);
            inputexpressions.Add(numberlist[6].text + symbollist[12] + numberlist[7].text + symbollist[13] + numberlist[8].text);
            inputexpressions.Add(numberlist[0].text + symbollist[3] + numberlist[4].text + symbollist[10] + numberlist[8].text);
            iexp0 = parser.EvaluateExpression(inputexpressions[0]);
            iexp1 = parser.EvaluateExpression(inputexpressions[1]);
            iexp2 = parser.EvaluateExpression(inputexpressions[2]);
            iexp3 = parser.EvaluateExpression(inputexpressions[3]);
            iexp4 = parser.EvaluateExpression(inputexpressions[4]);
            iexp5 = parser.EvaluateExpression(inputexpressions[5]);
            iexp6 = parser.EvaluateExpression(inputexpressions[6]);

            // Only values are compared, so any fill that gives all seven results wins, even one
            // that differs from finishedList.
            if (exp0.Value == iexp0.Value && exp1.Value == iexp1.Value &&
                exp2.Value == iexp2.Value && exp3.Value == iexp3.Value && exp4.Value == iexp4.Value &&
                       exp5.Value == iexp5.Value && exp6.Value == iexp6.Value)
            {
                Debug.Log("Expression value matched");

                finaltime = Timer.timerCount;
                // GetFloat returns the 0 default when no best is stored.
                BestTimeEasy = PlayerPrefs.GetFloat("PlayerBestEasy", 0);
                BestTimeMedium = PlayerPrefs.GetFloat("PlayerBestMedium", 0);
                BestTimeHard = PlayerPrefs.GetFloat("PlayerBestHard", 0);

                // The diff test lets only the current level's branch run. Example: a first easy
                // clear in 42.7 s stores 42.7, then the strict check below fails (42.7 < 42.7), so
                // EndMenu shows both times as "42.7 S".
                if (BestTimeEasy == 0 && diff == 1)
                {
                    BestTimeEasy = finaltime;
                    PlayerPrefs.SetFloat("PlayerBestEasy", BestTimeEasy);
                    // Seconds times 1000, truncated by the cast: 42.7351 s reports 42735.
                    E1 = (int)(PlayerPrefs.GetFloat("PlayerBestEasy") * 1000);
                    Social.ReportScore(E1, EQLeaderBoard.leaderboard_top_speedsters__easy_level, success =>
                    {
                        Debug.Log("Leaderboard Updated");
                    });
                }
                else if (BestTimeMedium == 0 && diff == 2)
                {
                    BestTimeMedium = finaltime;
                    PlayerPrefs.SetFloat("PlayerBestMedium", BestTimeMedium);
                    M1 = (int)(PlayerPrefs.GetFloat("PlayerBestMedium") * 1000);
                    Social.ReportScore(M1, EQLeaderBoard.leaderboard_top_speedsters__medium_level, success =>
                    {
                        Debug.Log("Leaderboard Updated");
                    });
                }
                else if (BestTimeHard == 0 && diff == 3)
                {
                    BestTimeHard = finaltime;
                    PlayerPrefs.SetFloat("PlayerBestHard", BestTimeHard);
                    H1 = (int)(PlayerPrefs.GetFloat("PlayerBestHard") * 1000);
                    Social.ReportScore(H1, EQLeaderBoard.leaderboard_top_speedsters__hard_level, success =>
                    {
                        Debug.Log("Leaderboard Updated");
                    });
                }


                // Strict less-than: a tie keeps the old best and goes to EndMenu, not
                // BestTimeMenu.
                if (diff == 1)
                {
                    if (finaltime < BestTimeEasy)
                    {
                        BestTimeEasy = finaltime;
                        PlayerPrefs.SetFloat("PlayerBestEasy", BestTimeEasy);
                        E1 = (int)(PlayerPrefs.GetFloat("PlayerBestEasy") * 1000);
                        Social.ReportScore(E1, EQLeaderBoard.leaderboard_top_speedsters__easy_level, success =>
                        {
                            Debug.Log("Leaderboard Updated");
                        });
                        // "f1" keeps one decimal, e.g. 42.73 shows as "42.7 S".
                        BestTime2.text = BestTimeEasy.ToString("f1") + " S";
                        Board.SetActive(false);
                        EndMenu.SetActive(false);
                        BestTimeMenu.SetActive(true);
                        Debug.Log("Result Calculated");
                    }
                    else
                    {
                        // No new best: shows this run's time next to the stored best.
                        TimerCou.text = finaltime.ToString("f1") + " S";
                        BestTime.text = BestTimeEasy.ToString("f1") + " S";
                        Board.SetActive(false);
                        EndMenu.SetActive(true);
                        Debug.Log("Result Calculated");
                    }
                }
                if (diff == 2)
                {
                    if (finaltime < BestTimeMedium)
                    {
                        BestTimeMedium = finaltime;
                        PlayerPrefs.SetFloat("PlayerBestMedium", BestTimeMedium);
                        M1 = (int)(PlayerPrefs.GetFloat("PlayerBestMedium") * 1000);
                        Social.ReportScore(M1, EQLeaderBoard.leaderboard_top_speedsters__medium_level, success =>
                        {
                            Debug.Log("Leaderboard Updated");
                        });
                        BestTime2.text = BestTimeMedium.ToString("f1") + " S";
                        Board.SetActive(false);
                        EndMenu.SetActive(false);
                        BestTimeMenu.SetActive(true);
                        Debug.Log("Result Calculated");
                    }
                    else
                    {
                        TimerCou.text = finaltime.ToString("f1") + " S";
                        BestTime.text = BestTimeMedium.ToString("f1") + " S";
                        Board.SetActive(false);
                        EndMenu.SetActive(true);
                        Debug.Log("Result Calculated");
                    }
                }
                if (diff == 3)
                {
                    if (finaltime < BestTimeHard)
                    {
                        BestTimeHard = finaltime;
                        PlayerPrefs.SetFloat("PlayerBestHard", BestTimeHard);
                        H1 = (int)(PlayerPrefs.GetFloat("PlayerBestHard") * 1000);
                        Social.ReportScore(H1, EQLeaderBoard.leaderboard_top_speedsters__hard_level, success =>
                        {
                            Debug.Log("Leaderboard Updated");
                        });
                        BestTime2.text = BestTimeHard.ToString("f1") + " S";
                        Board.SetActive(false);
                        EndMenu.SetActive(false);
                        BestTimeMenu.SetActive(true);
                        Debug.Log("Result Calculated");
                    }
                    else
                    {
                        TimerCou.text = finaltime.ToString("f1") + " S";
                        BestTime.text = BestTimeHard.ToString("f1") + " S";
                        Board.SetActive(false);
                        EndMenu.SetActive(true);
                        Debug.Log("Result Calculated");
                    }
                }
            }
            else
            {
                // The board stays open and the timer keeps running so the player can change cells.
                Debug.Log("Expression value did not match");
                return;
            }
        }
        else
        {
            // Runs after each placement until the ninth cell is filled.
            Debug.Log("All numbers are not filled");
            return;
        }


    }

    public void Hint()
    {
        // The values are distinct, so this picks a random cell index.
        int numberHint = finishedList[UnityEngine.Random.Range(0, finishedList.Count)];
        int index = finishedList.IndexOf(numberHint);
        // Empty cell: reveal its solution value and mark it with the hint sprite.
        if (numberlist[index].text == string.Empty)
        {
            numberlist[index].text = finishedList[index].ToString();
            numberlist[index].GetComponentInParent<Button>().GetComponent<Image>().sprite = Button1_12;
        }
        else if (numberlist[0].text != string.Empty && numberlist[1].text != string.Empty && numberlist[2].text != string.Empty
            && numberlist[3].text != string.Empty && numberlist[4].text != string.Empty && numberlist[5].text != string.Empty
            && numberlist[6].text != string.Empty && numberlist[7].text != string.Empty && numberlist[8].text != string.Empty)
        {
            // Board full: overwrite the drawn cell with its correct value, even if it is already
            // right.
            numberlist[index].text = finishedList[index].ToString();
            numberlist[index].GetComponentInParent<Button>().GetComponent<Image>().sprite = Button1_12;
        }
        else
        {
            // Some cell is still empty but the drawn one is not; draw again until the random pick
            // lands on an empty cell.
            Hint();
        }
    }

    public void QuitGameMenu()
    {
        Board.SetActive(false);
        EndMenu.SetActive(false);
        QuitMenu.SetActive(true);
    }

    /// <summary>
    /// Shows the solution and locks the board until a difficulty method turns the buttons back on.
    /// </summary>
    public void Giveup()
    {
        Giveupbutton.interactable = false;
        Hintbutton.interactable = false;
        PauseButton.interactable = false;
        for (int i = 0; i < 9; i++)
        {
            numberlist[i].text = finishedList[i].ToString();
        }
        Number1.interactable = false;
        Number2.interactable = false;
        Number3.interactable = false;
        Number4.interactable = false;
        Number5.interactable = false;
        Number6.interactable = false;
        Number7.interactable = false;
        Number8.interactable = false;
        Number9.interactable = false;

        // Scaled Time.deltaTime becomes 0, which freezes Timer's count.
        Time.timeScale = 0;
    }

    public void RestartGameMenu()
    {
        Board.SetActive(false);
        RestartMenu.SetActive(true);
    }

    /// <summary>
    /// FinishQuit, StartQuit and BestQuit are separate panels; FinishQuitGameClose returns to
    /// EndMenu and BestQuitGameClose returns to BestTimeMenu.
    /// </summary>
    public void FinishQuitGame()
    {
        Board.SetActive(false);
        StartMenu.SetActive(false);
        EndMenu.SetActive(false);
        BestTimeMenu.SetActive(false);
        FinishQuit.SetActive(true);
    }

    public void StartQuitGame()
    {
        Board.SetActive(false);
        StartMenu.SetActive(false);
        EndMenu.SetActive(false);
        BestTimeMenu.SetActive(false);
        StartQuit.SetActive(true);
    }

    public void BestQuitGame()
    {
        Board.SetActive(false);
        StartMenu.SetActive(false);
        EndMenu.SetActive(false);
        BestTimeMenu.SetActive(false);
        BestQuit.SetActive(true);
    }

    public void ExitGame()
    {
        Debug.Log("Quit Game");
        Application.Quit();
    }



}
