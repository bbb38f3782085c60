/*
 * Detects the player reaching the goal line, freezes time, opens an evaluation window and keeps a
 * per-level table of top scores and names in PlayerPrefs for five levels. When a collider tagged
 * Player enters the trigger, OnTriggerEnter2D raises the shared goal flags and calls
 * EvaluationActive. EvaluationActive copies the run's score and calls Evaluation, which loads
 * every level's stored slots into static fields. It then decides from those copies whether to show
 * the name input. Evaluation writes only while Pause_Evaluation_GameOver.saveHighscore is set, and
 * only to the table of MainMenu.selectedLevel, shifting older entries down a slot. Because
 * Evaluation compares against the static currentScore, it has to run after EvaluationActive has
 * set that value.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoallineTrigger : MonoBehaviour
{
    
    /// <summary>
    /// PlayerPrefs keys for the five score slots of level 1, slot 1 holding the top score. Unlike
    /// levels 2 to 5, these keys carry no level suffix. Changing any key string makes scores
    /// already saved under the old string unreachable.
    /// </summary>
    public static string highscoreKey1_Level1 = "HighScore1";
    public static string highscoreKey2_Level1 = "HighScore2";
    public static string highscoreKey3_Level1 = "HighScore3";
    public static string highscoreKey4_Level1 = "HighScore4";
    public static string highscoreKey5_Level1 = "HighScore5";

    /// <summary>
    /// Starting values of the per-slot names. Evaluation replaces each one with whatever is stored
    /// under the matching RankKey, so these literals only matter to code that reads the fields
    /// before Evaluation has run.
    /// </summary>
    public static string Rank1_1 = "Erster";
    public static string Rank2_1 = "Zweiter";
    public static string Rank3_1 = "Dritter";
    public static string Rank4_1 = "Vierter";
    public static string Rank5_1 = "Fünfter";

    /// <summary>
    /// PlayerPrefs keys for the names saved with the level 1 slots. Name slot n pairs with score
    /// slot n: every write in Evaluation puts a name and its score under the same slot number.
    /// </summary>
    public static string RankKey1_1 = "ErsterKey";
    public static string RankKey2_1 = "ZweiterKey";
    public static string RankKey3_1 = "DritterKey";
    public static string RankKey4_1 = "VierterKey";
    public static string RankKey5_1 = "FünfterKey";

    /// <summary>
    /// Name read from nameText at the start of Evaluation; it is written into whichever slot the
    /// current run lands in.
    /// </summary>
    string rankingName;
    /// <summary>
    /// Source of the name saved with a new entry; read by Evaluation.
    /// </summary>
    public Text nameText;
    /// <summary>
    /// Window switched on when the goal is reached, before any text lookup.
    /// </summary>
    public GameObject evaluationWindow;
    /// <summary>
    /// Switched on whenever the run's score reaches one of the stored slots 1 to 4 of the selected
    /// level.
    /// </summary>
    public GameObject NameInputField;
    /// <summary>
    /// Set true on reaching the goal; EvaluationActive does nothing while it is false.
    /// </summary>
    public static bool evaluate;
    /// <summary>
    /// Score of the finished run, copied from Score_Manager.score in EvaluationActive. Evaluation
    /// compares against this value, so until a goal is reached it holds zero or a previous run's
    /// score, since static fields outlive scene loads.
    /// </summary>
    public static int currentScore;
    /// <summary>
    /// Whether the name input was switched on. Start clears it, and EvaluationActive only ever sets
    /// it to true.
    /// </summary>
    public static bool nameInput;
    /// <summary>
    /// Looked up by GameObject name each time EvaluationActive runs, rather than assigned in the
    /// inspector.
    /// </summary>
    Text scoreShow;
    Text highscoreShow;
    Text reputationShow;

    /// <summary>
    /// In-memory copies of the level 1 slots, refreshed from PlayerPrefs on every Evaluation call.
    /// The saving branches read these copies from before the writes, which is what lets an old slot
    /// value move down after its stored slot has been overwritten.
    /// </summary>
    public static int highScore1;
    public static int highScore2;
    public static int highScore3;
    public static int highScore4;
    public static int highScore5;

    /// <summary>
    /// Key for the egg count saved with a new level 1 top score; it is written only when the run
    /// takes slot 1.
    /// </summary>
    public static string eggResult_key_1 = "EggResult1";

    /// <summary>
    /// Level 1 egg count as last loaded by Evaluation.
    /// </summary>
    public static int eggResult_1;

    //level 2

    public static string highscoreKey1_Level2 = "HighScore1_2";
    /// <summary>
    /// Level 2 score keys use the _2 suffix. The slot pattern of level 1 applies unchanged, and
    /// levels 3 to 5 follow it with their own suffix.
    /// </summary>
    public static string highscoreKey2_Level2 = "HighScore2_2";
    public static string highscoreKey3_Level2 = "HighScore3_2";
    public static string highscoreKey4_Level2 = "HighScore4_2";
    public static string highscoreKey5_Level2 = "HighScore5_2";

    /// <summary>
    /// Replaced by Evaluation with the names stored under RankKey1_2 to RankKey5_2.
    /// </summary>
    public static string Rank1_2 = "Erster_2";
    public static string Rank2_2 = "Zweiter_2";
    public static string Rank3_2 = "Dritter_2";
    public static string Rank4_2 = "Vierter_2";
    public static string Rank5_2 = "Fünfter_2";

    /// <summary>
    /// Name keys for level 2, paired slot by slot with the _Level2 score keys.
    /// </summary>
    public static string RankKey1_2 = "ErsterKey_2";
    public static string RankKey2_2 = "ZweiterKey_2";
    public static string RankKey3_2 = "DritterKey_2";
    public static string RankKey4_2 = "VierterKey_2";
    public static string RankKey5_2 = "FünfterKey_2";

    /// <summary>
    /// Level 2 slot copies, loaded on every Evaluation call whichever level is selected.
    /// </summary>
    public static int highScore1_2;
    public static int highScore2_2;
    public static int highScore3_2;
    public static int highScore4_2;
    public static int highScore5_2;

    /// <summary>
    /// Egg count key for level 2, written only together with a new level 2 top score.
    /// </summary>
    public static string eggResult_key_2 = "EggResult2";

    public static int eggResult_2;

    // level 3

    public static string highscoreKey1_Level3 = "HighScore1_3";
    /// <summary>
    /// Level 3 score keys, suffix _3, used the same way as the level 1 keys.
    /// </summary>
    public static string highscoreKey2_Level3 = "HighScore2_3";
    public static string highscoreKey3_Level3 = "HighScore3_3";
    public static string highscoreKey4_Level3 = "HighScore4_3";
    public static string highscoreKey5_Level3 = "HighScore5_3";

    /// <summary>
    /// Replaced by Evaluation from the RankKey_3 entries.
    /// </summary>
    public static string Rank1_3 = "Erster_3";
    public static string Rank2_3 = "Zweiter_3";
    public static string Rank3_3 = "Dritter_3";
    public static string Rank4_3 = "Vierter_3";
    public static string Rank5_3 = "Fünfter_3";

    public static string RankKey1_3 = "ErsterKey_3";
    public static string RankKey2_3 = "ZweiterKey_3";
    public static string RankKey3_3 = "DritterKey_3";
    public static string RankKey4_3 = "VierterKey_3";
    public static string RankKey5_3 = "FünfterKey_3";

    /// <summary>
    /// Level 3 slot copies, refreshed by each Evaluation call.
    /// </summary>
    public static int highScore1_3;
    public static int highScore2_3;
    public static int highScore3_3;
    public static int highScore4_3;
    public static int highScore5_3;

    public static string eggResult_key_3 = "EggResult3";

    public static int eggResult_3;

    // level 4

    public static string highscoreKey1_Level4 = "HighScore1_4";
    /// <summary>
    /// Level 4 score keys, suffix _4.
    /// </summary>
    public static string highscoreKey2_Level4 = "HighScore2_4";
    public static string highscoreKey3_Level4 = "HighScore3_4";
    public static string highscoreKey4_Level4 = "HighScore4_4";
    public static string highscoreKey5_Level4 = "HighScore5_4";

    public static string Rank1_4 = "Erster_4";
    public static string Rank2_4 = "Zweiter_4";
    public static string Rank3_4 = "Dritter_4";
    public static string Rank4_4 = "Vierter_4";
    public static string Rank5_4 = "Fünfter_4";

    public static string RankKey1_4 = "ErsterKey_4";
    public static string RankKey2_4 = "ZweiterKey_4";
    public static string RankKey3_4 = "DritterKey_4";
    public static string RankKey4_4 = "VierterKey_4";
    public static string RankKey5_4 = "FünfterKey_4";

    /// <summary>
    /// Level 4 slot copies, refreshed by each Evaluation call.
    /// </summary>
    public static int highScore1_4;
    public static int highScore2_4;
    public static int highScore3_4;
    public static int highScore4_4;
    public static int highScore5_4;

    public static string eggResult_key_4 = "EggResult4";

    public static int eggResult_4;

    // level 5

    public static string highscoreKey1_Level5 = "HighScore1_5";
    /// <summary>
    /// Level 5 score keys, suffix _5.
    /// </summary>
    public static string highscoreKey2_Level5 = "HighScore2_5";
    public static string highscoreKey3_Level5 = "HighScore3_5";
    public static string highscoreKey4_Level5 = "HighScore4_5";
    public static string highscoreKey5_Level5 = "HighScore5_5";

    public static string Rank1_5 = "Erster_5";
    public static string Rank2_5 = "Zweiter_5";
    public static string Rank3_5 = "Dritter_5";
    public static string Rank4_5 = "Vierter_5";
    public static string Rank5_5 = "Fünfter_5";

    public static string RankKey1_5 = "ErsterKey_5";
    public static string RankKey2_5 = "ZweiterKey_5";
    public static string RankKey3_5 = "DritterKey_5";
    public static string RankKey4_5 = "VierterKey_5";
    public static string RankKey5_5 = "FünfterKey_5";

    /// <summary>
    /// Level 5 slot copies, refreshed by each Evaluation call.
    /// </summary>
    public static int highScore1_5;
    public static int highScore2_5;
    public static int highScore3_5;
    public static int highScore4_5;
    public static int highScore5_5;

    public static string eggResult_key_5 = "EggResult5";

    public static int eggResult_5;
    // Start is called before the first frame update
    void Start()
    {
        // Start runs once per enabled instance when its scene begins, so nameInput starts each
        // scene as false. Without this, the static would keep the value it had at the end of the
        // previous scene.
        nameInput = false;
    }

    /// <summary>
    /// Unity calls this when another 2D collider enters this object's trigger collider. Objects
    /// without the Player tag are ignored.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Shared flag held by Game_Controller_2, raised before the window opens.
            Game_Controller_2.goal = true;
            evaluate = true;
            // Runs synchronously, so the window, texts and name input are set up before time is
            // frozen on the next line.
            EvaluationActive();
            // A time scale of zero stops time-scaled updates and physics steps, so the player
            // cannot move on or re-enter the trigger while the window is open. The value stays at
            // zero until some code sets it back.
            Time.timeScale = 0f;
        }
    }

    /// <summary>
    /// Fills the evaluation window for the finished run: the score text, the stored top score of
    /// the selected level, and the name input whenever the score reaches one of stored slots 1 to
    /// 4.
    /// </summary>
    void EvaluationActive()
    {
        // Proceeds only while evaluate is set; OnTriggerEnter2D sets it just before calling.
        if (evaluate)
        {
            // Activated before the GameObject.Find calls below, which only return active objects.
            // If the text objects sit under this window, reversing the order would make Find
            // return null.
            evaluationWindow.SetActive(evaluate);
            scoreShow = GameObject.Find("Score_Text").GetComponent<Text>();
            // Snapshot of the run's score. Later changes to Score_Manager.score do not affect the
            // comparisons here or the values Evaluation writes.
            currentScore = Score_Manager.score;
            scoreShow.text = "Your Score: " + currentScore;

            // Evaluation loads highScore1 to highScore4 and their per-level counterparts from
            // PlayerPrefs, so the checks below compare against the stored lists. It saves nothing
            // here, because saveHighscore is only set by the buttons of the evaluation window.
            Evaluation();
            // Level 1: a score at or above the stored top score, ties included, qualifies for slot
            // 1 and opens the name input. The text shows the stored top score from before this
            // run, so with a stored 100 and a run of 120 it still reads 100. On a fresh install
            // all slots read 0, so any score of zero or more lands here.
            if ((currentScore >= highScore1) && MainMenu.selectedLevel == 1)
            {
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level1, 0);
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore < highScore1) && MainMenu.selectedLevel == 1)
            {
                // A score below the top score only shows the stored value. The checks that follow
                // decide whether it still earns a lower slot.
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level1, 0);
            }

            // With a descending stored list the first condition holds, so this pair opens the
            // input when the score equals slot 1 or lies between slots 2 and 1. With stored 100,
            // 80, 60, 40, a run of 90 matches the else branch.
            if ((highScore1 >= highScore2) && currentScore == highScore1 && MainMenu.selectedLevel == 1)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore2) && currentScore < highScore1 && MainMenu.selectedLevel == 1)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // The same pattern one slot lower: it opens the input for a score at or above slot 2,
            // or between slots 3 and 2. With 100, 80, 60, 40, a run of 70 matches the else branch
            // even though neither earlier check fired.
            if ((highScore2 >= highScore3) && currentScore >= highScore2 && MainMenu.selectedLevel == 1)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore3) && currentScore < highScore2 && MainMenu.selectedLevel == 1)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // Lowest check: a score from slot 4 up to just below slot 3 also opens the input, so
            // overall the input appears for any score at or above stored slot 4. With 100, 80, 60,
            // 40, a run of 30 leaves the input as it was, since no branch sets nameInput to false.
            if ((highScore3 >= highScore4) && currentScore >= highScore3 && MainMenu.selectedLevel == 1)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore4) && currentScore < highScore3 && MainMenu.selectedLevel == 1)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            // LEVEL 2   
            if ((currentScore >= highScore1_2) && MainMenu.selectedLevel == 2)
            {
                // Reached only for level 2, where the level 1 tests run again against the _2
                // copies that Evaluation just loaded. Each block also tests selectedLevel, so for
                // one run only one level's checks fire.
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level2, 0);
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore < highScore1_2) && MainMenu.selectedLevel == 2)
            {
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level2, 0);
            }

            // Level 2 with stored 500, 400, 300, 200 and a run of 500: the run ties slot 1, so the
            // first branch above already opened the input and this branch sets it again.
            if ((highScore1_2 >= highScore2_2) && currentScore == highScore1_2 && MainMenu.selectedLevel == 2)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore2_2) && currentScore < highScore1_2 && MainMenu.selectedLevel == 2)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // With 500, 400, 300, 200, a run of 350 first opens the input in the else branch here,
            // because it is below slot 2 but at or above slot 3.
            if ((highScore2_2 >= highScore3_2) && currentScore >= highScore2_2 && MainMenu.selectedLevel == 2)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore3_2) && currentScore < highScore2_2 && MainMenu.selectedLevel == 2)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // Any level 2 score of at least the stored slot 4 value ends with the input open; a
            // run of 150 against 500, 400, 300, 200 matches none of these branches.
            if ((highScore3_2 >= highScore4_2) && currentScore >= highScore3_2 && MainMenu.selectedLevel == 2)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore4_2) && currentScore < highScore3_2 && MainMenu.selectedLevel == 2)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            
            //LEVEL 3

            if ((currentScore >= highScore1_3) && MainMenu.selectedLevel == 3)
            {
                // Level 3 block, the same tests on the _3 copies. The text again shows the stored
                // top score from before this run.
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level3, 0);
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore < highScore1_3) && MainMenu.selectedLevel == 3)
            {
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level3, 0);
            }

            // For level 3, an exact tie with slot 1 or a score between slots 2 and 1 opens the
            // input here.
            if ((highScore1_3 >= highScore2_3) && currentScore == highScore1_3 && MainMenu.selectedLevel == 3)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore2_3) && currentScore < highScore1_3 && MainMenu.selectedLevel == 3)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // Fires for level 3 scores at or above slot 2, or between slots 3 and 2.
            if ((highScore2_3 >= highScore3_3) && currentScore >= highScore2_3 && MainMenu.selectedLevel == 3)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore3_3) && currentScore < highScore2_3 && MainMenu.selectedLevel == 3)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // Last level 3 test; scores below stored slot 4 leave the input untouched.
            if ((highScore3_3 >= highScore4_3) && currentScore >= highScore3_3 && MainMenu.selectedLevel == 3)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore4_3) && currentScore < highScore3_3 && MainMenu.selectedLevel == 3)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // LEVEL 4

            if ((currentScore >= highScore1_4) && MainMenu.selectedLevel == 4)
            {
                // Level 4 block on the _4 copies; it is only entered when selectedLevel is 4.
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level4, 0);
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore < highScore1_4) && MainMenu.selectedLevel == 4)
            {
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level4, 0);
            }

            // Level 4 slot 1 tie or slot 2 range opens the input, as for the earlier levels.
            if ((highScore1_4 >= highScore2_4) && currentScore == highScore1_4 && MainMenu.selectedLevel == 4)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore2_4) && currentScore < highScore1_4 && MainMenu.selectedLevel == 4)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // Level 4 slot 2 or slot 3 range.
            if ((highScore2_4 >= highScore3_4) && currentScore >= highScore2_4 && MainMenu.selectedLevel == 4)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore3_4) && currentScore < highScore2_4 && MainMenu.selectedLevel == 4)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // Level 4 slot 3 or slot 4 range. Together with the checks above, every score at or
            // above stored slot 4 opens the input.
            if ((highScore3_4 >= highScore4_4) && currentScore >= highScore3_4 && MainMenu.selectedLevel == 4)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore4_4) && currentScore < highScore3_4 && MainMenu.selectedLevel == 4)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // LEVEL 5

            if ((currentScore >= highScore1_5) && MainMenu.selectedLevel == 5)
            {
                // Level 5 block on the _5 copies; it is only entered when selectedLevel is 5.
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level5, 0);
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore < highScore1_5) && MainMenu.selectedLevel == 5)
            {
                highscoreShow = GameObject.Find("Highscore_Text").GetComponent<Text>();
                highscoreShow.text = "Highscore: " + PlayerPrefs.GetInt(highscoreKey1_Level5, 0);
            }

            // Level 5 slot 1 tie or slot 2 range.
            if ((highScore1_5 >= highScore2_5) && currentScore == highScore1_5 && MainMenu.selectedLevel == 5)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore2_5) && currentScore < highScore1_5 && MainMenu.selectedLevel == 5)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // Level 5 slot 2 or slot 3 range.
            if ((highScore2_5 >= highScore3_5) && currentScore >= highScore2_5 && MainMenu.selectedLevel == 5)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore3_5) && currentScore < highScore2_5 && MainMenu.selectedLevel == 5)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }

            // Level 5 slot 3 or slot 4 range; lower scores leave nameInput unchanged.
            if ((highScore3_5 >= highScore4_5) && currentScore >= highScore3_5 && MainMenu.selectedLevel == 5)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }
            else if ((currentScore >= highScore4_5) && currentScore < highScore3_5 && MainMenu.selectedLevel == 5)
            {
                nameInput = true;
                NameInputField.SetActive(nameInput);
            }


        }
    }

    /// <summary>
    /// Loads all five levels' slots, names and egg counts into the static fields. When
    /// saveHighscore is set, it also inserts the current run into slots 1 to 4 of the selected
    /// level. Each level is loaded before its own save block, so the save branches compare and copy
    /// values from before any write made in this call.
    /// </summary>
    public void Evaluation()
    {
        // Read at call time, so the saved name is whatever nameText shows when Evaluation runs,
        // not what it showed at the goal.
        rankingName = nameText.text;
        eggResult_1 = PlayerPrefs.GetInt(eggResult_key_1, 0);
        // Missing keys read as 0, so on a fresh install every slot is 0 and any non-negative score
        // reaches slot 1.
        highScore1 = PlayerPrefs.GetInt(highscoreKey1_Level1, 0);
        highScore2 = PlayerPrefs.GetInt(highscoreKey2_Level1, 0);
        highScore3 = PlayerPrefs.GetInt(highscoreKey3_Level1, 0);
        highScore4 = PlayerPrefs.GetInt(highscoreKey4_Level1, 0);
        highScore5 = PlayerPrefs.GetInt(highscoreKey5_Level1, 0);

        // Names are loaded before any write, so Rank1_1 to Rank3_1 still hold the old names when
        // they are copied one slot down.
        Rank1_1 = PlayerPrefs.GetString(RankKey1_1);
        Rank2_1 = PlayerPrefs.GetString(RankKey2_1);
        Rank3_1 = PlayerPrefs.GetString(RankKey3_1);
        Rank4_1 = PlayerPrefs.GetString(RankKey4_1);
        Rank5_1 = PlayerPrefs.GetString(RankKey5_1);
        // Writes happen only while this flag is set; otherwise the call just refreshes the static
        // copies.
        if (Pause_Evaluation_GameOver.saveHighscore)
        {
            // A score equal to or above the old top score takes slot 1, together with the entered
            // name and the egg count from PlayerController.internEggCounter. The egg result is
            // stored only in this case.
            if ((currentScore >= highScore1) && MainMenu.selectedLevel == 1)
            {
                PlayerPrefs.SetString(RankKey1_1, rankingName);
                // Save flushes the preferences to storage after each write, so entries already
                // written persist even if a later step does not run.
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey1_Level1, currentScore);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(eggResult_key_1, PlayerController.internEggCounter);
                PlayerPrefs.Save();
                Debug.Log("1");
            }
            else if ((currentScore < highScore1) && MainMenu.selectedLevel == 1)
            {
                PlayerPrefs.GetString(RankKey1_1);
                PlayerPrefs.Save();
                PlayerPrefs.GetInt(highscoreKey1_Level1, 0);
                PlayerPrefs.Save();
                Debug.Log("2");
            }

            // Old slot 1 moves to slot 2 when the run took slot 1. The copies come from highScore1
            // and Rank1_1, loaded before the write above, so they hold the previous top entry and
            // not the new one. The first condition holds for any descending list.
            if ((highScore1 >= highScore2) && (currentScore >= highScore1) && MainMenu.selectedLevel == 1)
            {
                PlayerPrefs.SetString(RankKey2_1, Rank1_1);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level1, highScore1);
                PlayerPrefs.Save();
                Debug.Log("3");
            }
            else if ((currentScore >= highScore2) && (currentScore < highScore1) && MainMenu.selectedLevel == 1)
            {
                // Otherwise, a run between old slots 2 and 1 takes slot 2 directly. With stored
                // 100, 80, 60, 40 and a run of 90, slot 2 becomes 90 with the new name.
                PlayerPrefs.SetString(RankKey2_1, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level1, currentScore);
                PlayerPrefs.Save();
                Debug.Log("4");
            }


            // Old slot 2 drops to slot 3 whenever the run is at or above it, which covers runs
            // that took slot 1 or slot 2. Continuing with the run of 90: 90 >= 80, so slot 3
            // becomes 80 with the old slot 2 name.
            if ((highScore2 >= highScore3) && (currentScore >= highScore2) && MainMenu.selectedLevel == 1)
            {
                PlayerPrefs.SetString(RankKey3_1, Rank2_1);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level1, highScore2);
                PlayerPrefs.Save();
                Debug.Log("6");

            }
            else if ((currentScore >= highScore3) && (currentScore < highScore2) && MainMenu.selectedLevel == 1)
            {
                // A run between old slots 3 and 2 enters at slot 3; for example, 70 against 100,
                // 80, 60, 40.
                PlayerPrefs.SetString(RankKey3_1, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level1, currentScore);
                PlayerPrefs.Save();
                Debug.Log("7");
            }
            // Old slot 3 drops to slot 4 for any run at or above it. The run of 90 ends with 100,
            // 90, 80, 60 stored, and a run of 120 gives 120, 100, 80, 60.
            if ((highScore3 >= highScore4) && (currentScore >= highScore3) && MainMenu.selectedLevel == 1)
            {
                PlayerPrefs.SetString(RankKey4_1, Rank3_1);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level1, highScore3);
                PlayerPrefs.Save();
                Debug.Log("9");
            }
            else if ((currentScore >= highScore4) && (currentScore < highScore3) && MainMenu.selectedLevel == 1)
            {
                // A run between old slots 4 and 3 enters at slot 4. With 100, 80, 60, 40, a run of
                // 50 gives 100, 80, 60, 50, and a run below 40 changes nothing.
                PlayerPrefs.SetString(RankKey4_1, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level1, currentScore);
                PlayerPrefs.Save();
                Debug.Log("10");
            }
        }

        // Level 2 is loaded on every call, whichever level is selected, so all five levels' static
        // copies are current once Evaluation returns.
        eggResult_2 = PlayerPrefs.GetInt(eggResult_key_2, 0);
        highScore1_2 = PlayerPrefs.GetInt(highscoreKey1_Level2, 0);
        highScore2_2 = PlayerPrefs.GetInt(highscoreKey2_Level2, 0);
        highScore3_2 = PlayerPrefs.GetInt(highscoreKey3_Level2, 0);
        highScore4_2 = PlayerPrefs.GetInt(highscoreKey4_Level2, 0);
        highScore5_2 = PlayerPrefs.GetInt(highscoreKey5_Level2, 0);

        Rank1_2 = PlayerPrefs.GetString(RankKey1_2);
        Rank2_2 = PlayerPrefs.GetString(RankKey2_2);
        Rank3_2 = PlayerPrefs.GetString(RankKey3_2);
        Rank4_2 = PlayerPrefs.GetString(RankKey4_2);
        Rank5_2 = PlayerPrefs.GetString(RankKey5_2);
        // The same insertion as for level 1, limited to selectedLevel 2.
        if (Pause_Evaluation_GameOver.saveHighscore)
        {
            // A tie with slot 1 counts as a new top score. With a stored 500 and a run of 500, the
            // new name goes to slot 1 and the old 500 is pushed to slot 2 by the next block.
            if (currentScore >= highScore1_2 && MainMenu.selectedLevel == 2)
            {
                PlayerPrefs.SetString(RankKey1_2, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey1_Level2, currentScore);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(eggResult_key_2, PlayerController.internEggCounter);
                PlayerPrefs.Save();
                Debug.Log("1");
            }
            else if (currentScore < highScore1_2 && MainMenu.selectedLevel == 2)
            {
                PlayerPrefs.GetString(RankKey1_2);
                PlayerPrefs.Save();
                PlayerPrefs.GetInt(highscoreKey1_Level2, 0);
                PlayerPrefs.Save();
                Debug.Log("2");
            }

            // With 100, 80, 60, 40 and a run of 80, this test fails (80 < 100) and the else branch
            // puts the run in slot 2. The slot 3 block then copies the old 80 down, giving 100,
            // 80, 80, 60 with the newer name above the older one.
            if (highScore1_2 >= highScore2_2 && currentScore >= highScore1_2 && MainMenu.selectedLevel == 2)
            {
                PlayerPrefs.SetString(RankKey2_2, Rank1_2);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level2, highScore1_2);
                PlayerPrefs.Save();
                Debug.Log("3");
            }
            else if (currentScore >= highScore2_2 && currentScore < highScore1_2 && MainMenu.selectedLevel == 2)
            {
                PlayerPrefs.SetString(RankKey2_2, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level2, currentScore);
                PlayerPrefs.Save();
                Debug.Log("4");
            }


            // Copies old slot 2 from the pre-write fields, so the slot 2 write just made does not
            // leak into slot 3.
            if (highScore2_2 >= highScore3_2 && currentScore >= highScore2_2 && MainMenu.selectedLevel == 2)
            {
                PlayerPrefs.SetString(RankKey3_2, Rank2_2);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level2, highScore2_2);
                PlayerPrefs.Save();
                Debug.Log("6");

            }
            else if (currentScore >= highScore3_2 && currentScore < highScore2_2 && MainMenu.selectedLevel == 2)
            {
                PlayerPrefs.SetString(RankKey3_2, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level2, currentScore);
                PlayerPrefs.Save();
                Debug.Log("7");
            }
            // Level 2 slot 4 takes either old slot 3 or the run itself, using the same ranges as
            // level 1.
            if (highScore3_2 >= highScore4_2 && currentScore >= highScore3_2 && MainMenu.selectedLevel == 2)
            {
                PlayerPrefs.SetString(RankKey4_2, Rank3_2);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level2, highScore3_2);
                PlayerPrefs.Save();
                Debug.Log("9");
            }
            else if (currentScore >= highScore4_2 && currentScore < highScore3_2 && MainMenu.selectedLevel == 2)
            {
                PlayerPrefs.SetString(RankKey4_2, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level2, currentScore);
                PlayerPrefs.Save();
                Debug.Log("10");
            }
        }

        //LEVEL 3

        eggResult_3 = PlayerPrefs.GetInt(eggResult_key_3, 0);
        // Level 3 copies, loaded each call; the save block below mirrors level 1 with the _3 keys.
        highScore1_3 = PlayerPrefs.GetInt(highscoreKey1_Level3, 0);
        highScore2_3 = PlayerPrefs.GetInt(highscoreKey2_Level3, 0);
        highScore3_3 = PlayerPrefs.GetInt(highscoreKey3_Level3, 0);
        highScore4_3 = PlayerPrefs.GetInt(highscoreKey4_Level3, 0);
        highScore5_3 = PlayerPrefs.GetInt(highscoreKey5_Level3, 0);

        Rank1_3 = PlayerPrefs.GetString(RankKey1_3);
        Rank2_3 = PlayerPrefs.GetString(RankKey2_3);
        Rank3_3 = PlayerPrefs.GetString(RankKey3_3);
        Rank4_3 = PlayerPrefs.GetString(RankKey4_3);
        Rank5_3 = PlayerPrefs.GetString(RankKey5_3);
        if (Pause_Evaluation_GameOver.saveHighscore)
        {
            // Slot 1 is written before slots 2 to 4, but the lower blocks copy from highScore1_3
            // and Rank1_3 loaded above and also test those copies. Reordering the blocks would
            // therefore not change what ends up in any slot.
            if (currentScore >= highScore1_3 && MainMenu.selectedLevel == 3)
            {
                PlayerPrefs.SetString(RankKey1_3, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey1_Level3, currentScore);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(eggResult_key_3, PlayerController.internEggCounter);
                PlayerPrefs.Save();
                Debug.Log("1");
            }
            else if (currentScore < highScore1_3 && MainMenu.selectedLevel == 3)
            {
                PlayerPrefs.GetString(RankKey1_3);
                PlayerPrefs.Save();
                PlayerPrefs.GetInt(highscoreKey1_Level3, 0);
                PlayerPrefs.Save();
                Debug.Log("2");
            }

            // Level 3 shift of the old top entry into slot 2 after a new top score.
            if (highScore1_3 >= highScore2_3 && currentScore >= highScore1_3 && MainMenu.selectedLevel == 3)
            {
                PlayerPrefs.SetString(RankKey2_3, Rank1_3);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level3, highScore1_3);
                PlayerPrefs.Save();
                Debug.Log("3");
            }
            else if (currentScore >= highScore2_3 && currentScore < highScore1_3 && MainMenu.selectedLevel == 3)
            {
                PlayerPrefs.SetString(RankKey2_3, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level3, currentScore);
                PlayerPrefs.Save();
                Debug.Log("4");
            }


            // Old level 3 slot 2 moves to slot 3 for any run at or above it.
            if (highScore2_3 >= highScore3_3 && currentScore >= highScore2_3 && MainMenu.selectedLevel == 3)
            {
                PlayerPrefs.SetString(RankKey3_3, Rank2_3);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level3, highScore2_3);
                PlayerPrefs.Save();
                Debug.Log("6");

            }
            else if (currentScore >= highScore3_3 && currentScore < highScore2_3 && MainMenu.selectedLevel == 3)
            {
                PlayerPrefs.SetString(RankKey3_3, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level3, currentScore);
                PlayerPrefs.Save();
                Debug.Log("7");
            }
            // Old level 3 slot 3 moves to slot 4 for any run at or above it.
            if (highScore3_3 >= highScore4_3 && currentScore >= highScore3_3 && MainMenu.selectedLevel == 3)
            {
                PlayerPrefs.SetString(RankKey4_3, Rank3_3);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level3, highScore3_3);
                PlayerPrefs.Save();
                Debug.Log("9");
            }
            else if (currentScore >= highScore4_3 && currentScore < highScore3_3 && MainMenu.selectedLevel == 3)
            {
                PlayerPrefs.SetString(RankKey4_3, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level3, currentScore);
                PlayerPrefs.Save();
                Debug.Log("10");
            }
        }

        //LEVEL 4

        eggResult_4 = PlayerPrefs.GetInt(eggResult_key_4, 0);
        // Level 4 copies, loaded each call whichever level is selected.
        highScore1_4 = PlayerPrefs.GetInt(highscoreKey1_Level4, 0);
        highScore2_4 = PlayerPrefs.GetInt(highscoreKey2_Level4, 0);
        highScore3_4 = PlayerPrefs.GetInt(highscoreKey3_Level4, 0);
        highScore4_4 = PlayerPrefs.GetInt(highscoreKey4_Level4, 0);
        highScore5_4 = PlayerPrefs.GetInt(highscoreKey5_Level4, 0);

        Rank1_4 = PlayerPrefs.GetString(RankKey1_4);
        Rank2_4 = PlayerPrefs.GetString(RankKey2_4);
        Rank3_4 = PlayerPrefs.GetString(RankKey3_4);
        Rank4_4 = PlayerPrefs.GetString(RankKey4_4);
        Rank5_4 = PlayerPrefs.GetString(RankKey5_4);
        if (Pause_Evaluation_GameOver.saveHighscore)
        {
            // The level 4 egg count is stored only on a new top score; with a stored top of 300
            // and a run of 250, the egg key keeps its old value.
            if (currentScore >= highScore1_4 && MainMenu.selectedLevel == 4)
            {
                PlayerPrefs.SetString(RankKey1_4, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey1_Level4, currentScore);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(eggResult_key_4, PlayerController.internEggCounter);
                PlayerPrefs.Save();
                Debug.Log("1");
            }
            else if (currentScore < highScore1_4 && MainMenu.selectedLevel == 4)
            {
                PlayerPrefs.GetString(RankKey1_4);
                PlayerPrefs.Save();
                PlayerPrefs.GetInt(highscoreKey1_Level4, 0);
                PlayerPrefs.Save();
                Debug.Log("2");
            }

            // Level 4: the previous top entry moves to slot 2 when the run took slot 1.
            if (highScore1_4 >= highScore2_4 && currentScore >= highScore1_4 && MainMenu.selectedLevel == 4)
            {
                PlayerPrefs.SetString(RankKey2_4, Rank1_4);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level4, highScore1_4);
                PlayerPrefs.Save();
                Debug.Log("3");
            }
            else if (currentScore >= highScore2_4 && currentScore < highScore1_4 && MainMenu.selectedLevel == 4)
            {
                PlayerPrefs.SetString(RankKey2_4, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level4, currentScore);
                PlayerPrefs.Save();
                Debug.Log("4");
            }


            // Level 4: old slot 2 moves to slot 3, or a run between slots 3 and 2 enters there.
            if (highScore2_4 >= highScore3_4 && currentScore >= highScore2_4 && MainMenu.selectedLevel == 4)
            {
                PlayerPrefs.SetString(RankKey3_4, Rank2_4);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level4, highScore2_4);
                PlayerPrefs.Save();
                Debug.Log("6");

            }
            else if (currentScore >= highScore3_4 && currentScore < highScore2_4 && MainMenu.selectedLevel == 4)
            {
                PlayerPrefs.SetString(RankKey3_4, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level4, currentScore);
                PlayerPrefs.Save();
                Debug.Log("7");
            }
            // Level 4: old slot 3 moves to slot 4, or a run between slots 4 and 3 enters there.
            if (highScore3_4 >= highScore4_4 && currentScore >= highScore3_4 && MainMenu.selectedLevel == 4)
            {
                PlayerPrefs.SetString(RankKey4_4, Rank3_4);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level4, highScore3_4);
                PlayerPrefs.Save();
                Debug.Log("9");
            }
            else if (currentScore >= highScore4_4 && currentScore < highScore3_4 && MainMenu.selectedLevel == 4)
            {
                PlayerPrefs.SetString(RankKey4_4, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level4, currentScore);
                PlayerPrefs.Save();
                Debug.Log("10");
            }
        }

        //LEVEL 5

        eggResult_5 = PlayerPrefs.GetInt(eggResult_key_5, 0);
        // Level 5 copies, loaded each call like the other levels.
        highScore1_5 = PlayerPrefs.GetInt(highscoreKey1_Level5, 0);
        highScore2_5 = PlayerPrefs.GetInt(highscoreKey2_Level5, 0);
        highScore3_5 = PlayerPrefs.GetInt(highscoreKey3_Level5, 0);
        highScore4_5 = PlayerPrefs.GetInt(highscoreKey4_Level5, 0);
        highScore5_5 = PlayerPrefs.GetInt(highscoreKey5_Level5, 0);

        Rank1_5 = PlayerPrefs.GetString(RankKey1_5);
        Rank2_5 = PlayerPrefs.GetString(RankKey2_5);
        Rank3_5 = PlayerPrefs.GetString(RankKey3_5);
        Rank4_5 = PlayerPrefs.GetString(RankKey4_5);
        Rank5_5 = PlayerPrefs.GetString(RankKey5_5);
        if (Pause_Evaluation_GameOver.saveHighscore)
        {
            // Level 5 slot 1 write, gated by both saveHighscore and selectedLevel 5; it also
            // stores the egg count.
            if (currentScore >= highScore1_5 && MainMenu.selectedLevel == 5)
            {
                PlayerPrefs.SetString(RankKey1_5, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey1_Level5, currentScore);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(eggResult_key_5, PlayerController.internEggCounter);
                PlayerPrefs.Save();
                Debug.Log("1");
            }
            else if (currentScore < highScore1_5 && MainMenu.selectedLevel == 5)
            {
                PlayerPrefs.GetString(RankKey1_5);
                PlayerPrefs.Save();
                PlayerPrefs.GetInt(highscoreKey1_Level5, 0);
                PlayerPrefs.Save();
                Debug.Log("2");
            }

            // Level 5: the old top entry moves to slot 2, using the pre-write copies.
            if (highScore1_5 >= highScore2_5 && currentScore >= highScore1_5 && MainMenu.selectedLevel == 5)
            {
                PlayerPrefs.SetString(RankKey2_5, Rank1_5);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level5, highScore1_5);
                PlayerPrefs.Save();
                Debug.Log("3");
            }
            else if (currentScore >= highScore2_5 && currentScore < highScore1_5 && MainMenu.selectedLevel == 5)
            {
                PlayerPrefs.SetString(RankKey2_5, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey2_Level5, currentScore);
                PlayerPrefs.Save();
                Debug.Log("4");
            }


            // Level 5: with 300, 200, 100, 50 and a run of 250, the run takes slot 2 in the block
            // above and old slot 2 (200) moves here into slot 3.
            if (highScore2_5 >= highScore3_5 && currentScore >= highScore2_5 && MainMenu.selectedLevel == 5)
            {
                PlayerPrefs.SetString(RankKey3_5, Rank2_5);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level5, highScore2_5);
                PlayerPrefs.Save();
                Debug.Log("6");

            }
            else if (currentScore >= highScore3_5 && currentScore < highScore2_5 && MainMenu.selectedLevel == 5)
            {
                PlayerPrefs.SetString(RankKey3_5, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey3_Level5, currentScore);
                PlayerPrefs.Save();
                Debug.Log("7");
            }
            // Continuing that run, old slot 3 (100) moves to slot 4, leaving 300, 250, 200, 100
            // stored.
            if (highScore3_5 >= highScore4_5 && currentScore >= highScore3_5 && MainMenu.selectedLevel == 5)
            {
                PlayerPrefs.SetString(RankKey4_5, Rank3_5);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level5, highScore3_5);
                PlayerPrefs.Save();
                Debug.Log("9");
            }
            else if (currentScore >= highScore4_5 && currentScore < highScore3_5 && MainMenu.selectedLevel == 5)
            {
                // A level 5 run between old slots 4 and 3 enters at slot 4 with the entered name.
                PlayerPrefs.SetString(RankKey4_5, rankingName);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt(highscoreKey4_Level5, currentScore);
                PlayerPrefs.Save();
                Debug.Log("10");
            }
        }
    }
}
