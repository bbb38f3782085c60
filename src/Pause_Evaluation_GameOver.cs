/*
 * Runs the in-level menus and scene changes: each frame it opens the pause menu on Escape, shows
 * the cursor while paused, evaluating or game over, and shows the game over screen. Its button
 * methods load scenes by build index taken from inspector fields at Start, and call SetBack to
 * return the static state shared with PlayerController, Life_Manager, GoallineTrigger and the
 * score scripts to a fresh run.
 */
using UnityEngine;

public class Pause_Evaluation_GameOver : MonoBehaviour
{
    private GameObject goal;

    public static string currentName;
    public GameObject pauseMenu;
    public GameObject gameOverScreen;
    public GameObject OptionWindowIngame;

    public static int NextLevel;
    public static int RestartLevel;
    public static int LoadMainMenu;

    public int selectedNextLevel;
    public int selectedRestartLevel;
    public int selectedLoadMainMenu;

    private bool OptionWindowIngameOn;

    public static bool saveHighscore;
    private bool pauseActive;

    void Start()
    {
        NextLevel = selectedNextLevel;
        LoadMainMenu = selectedLoadMainMenu;
        RestartLevel = selectedRestartLevel;

        // Looked up by name once; the save, main menu and next-level buttons call Evaluation on
        // its GoallineTrigger.
        goal = GameObject.Find("Goal");
        OptionWindowIngameOn = false;
        OptionWindowIngame.SetActive(OptionWindowIngameOn);

        pauseActive = false;
        pauseMenu.SetActive(pauseActive);
        saveHighscore = false;

        Debug.Log("nxtLevel" + MainMenu.selectedLevel);
    }

    // Update is called once per frame
    void Update()
    {
        pauseGame();

        cursorReappear();

        gameOver();
    }

    public void tryAgain()
    {
        // Static fields survive the scene load, so the resets SetBack makes carry into the
        // restarted level.
        Application.LoadLevel(RestartLevel);
        SetBack();
    }

    public void returnMainMenu()
    {
        // saveHighscore is set before Evaluation is called, and SetBack afterwards clears evaluate
        // and nameInput.
        savingData();
        goal.GetComponent<GoallineTrigger>().Evaluation();
        SetBack();
        Application.LoadLevel(LoadMainMenu);
    }

    public void saveButton()
    {
        savingData();
        goal.GetComponent<GoallineTrigger>().Evaluation();
        SetBack();
        Application.LoadLevel(LoadMainMenu);
    }

    public void returnMainMenu_Pause_GameOver()
    {
        Application.LoadLevel(LoadMainMenu);
        SetBack();
    }

    void cursorReappear()
    {
        if ((pauseActive == true || GoallineTrigger.evaluate == true || PlayerController.GameOverOn == true))
        {
            Cursor.visible = true;
        }
        else
        {
            Cursor.visible = false;
        }
    }

    /// <summary>
    /// Unfreezes time after a pause or game over, puts the countdown back to 4 so the 3-2-1 display
    /// replays, asks Life_Manager to restore three lives, and clears the score, multiplier, egg
    /// counts and lane targets.
    /// </summary>
    void SetBack()
    {
        Time.timeScale = 1f;
        GoallineTrigger.evaluate = false;
        PlayerController.GameOverOn = false;
        Life_Manager.aliveAgain = true;
        GoallineTrigger.nameInput = false;
        PlayerController.countdownStart = 4f;
        Score_Manager.score = 0;
        Score_Multiplicator.multiplicator = 1;
        Score_Multiplicator.eggCounter = 0;
        PlayerController.internEggCounter = 0;
        PlayerController.currentPositionLane = LANES.LANE3;
        PlayerController.newPositionLane = LANES.LANE3;
    }

    void savingData()
    {
        saveHighscore = true;
    }

    public void nextLevel()
    {
        savingData();
        goal.GetComponent<GoallineTrigger>().Evaluation();
        SetBack();
        MainMenu.selectedLevel = selectedNextLevel;
        Application.LoadLevel(NextLevel);
        Debug.Log("SaveDATA");
    }

    void pauseGame()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Pausing is refused after the goal, during game over, and while the countdown is
            // still above 0.5.
            if (Game_Controller_2.goal == false && PlayerController.GameOverOn == false && PlayerController.countdownStart <= 0.5)
            {
                // A time scale of 0 halts physics steps and scaled frame time; Update keeps
                // running, so the resume button still works.
                Time.timeScale = 0f;
                pauseActive = true;
                pauseMenu.SetActive(pauseActive);
            }
        }
    }

    public void resumeGame()
    {
        Time.timeScale = 1f;
        pauseActive = false;
        pauseMenu.SetActive(pauseActive);
    }

    public void endGame()
    {
        Application.Quit();
    }

    public void openOptionIngame()
    {
        OptionWindowIngameOn = true;
        OptionWindowIngame.SetActive(OptionWindowIngameOn);
    }
    public void backButtonIngame()
    {
        OptionWindowIngameOn = false;
        OptionWindowIngame.SetActive(OptionWindowIngameOn);
    }

    void gameOver()
    {
        if (PlayerController.GameOverOn == true)
        {
            // Drive and Explosion read these flags and set their AudioSource enabled state from
            // them.
            Drive.setDriveOn = false;
            Explosion.setExplosionOn = false;
            gameOverScreen.SetActive(PlayerController.GameOverOn);
        }
    }
}
