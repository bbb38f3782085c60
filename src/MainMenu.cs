/*
 * Runs the main menu. Start shows the cursor and hides the level-selection, option and highscore
 * panels, and button handlers open or close those panels. Picking a level highlights one of five
 * frames and stores the choice in the static selectedLevel. It also reads that level's egg count
 * and scores from PlayerPrefs into GoallineTrigger's static fields and writes ranked
 * name-and-score lines and an egg tally into UI Text objects found by name. startSelectedLevel
 * then loads the scene whose build index equals selectedLevel, so without a prior pick it loads
 * scene 0. backButton hides every panel and frame but leaves selectedLevel as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour 
{
	/// <summary>
	/// The three panels are assigned in the Inspector, since nothing in this class fetches them.
	/// Start and backButton hide all three.
	/// </summary>
	public GameObject OptionWindow;
	public GameObject LevelSelection;
	public GameObject HighscoreOverview;
	/// <summary>
	/// Build index of the credits scene, set in the Inspector and passed unchanged to
	/// Application.LoadLevel by openCredits.
	/// </summary>
	public int creditScene;
	/// <summary>
	/// Each flag is written just before the SetActive call on its panel, so it holds the last state
	/// given to that panel.
	/// </summary>
	bool LevelWindowOn, highscoreViewOn, OptionWindowOn;

	/// <summary>
	/// Highlight frames for the five level buttons. Each selectLevelN activates exactly one and
	/// deactivates the other four, and backButton deactivates all five.
	/// </summary>
	public GameObject Selection1;
	public GameObject Selection2;
	public GameObject Selection3;
	public GameObject Selection4;
	public GameObject Selection5;
	/// <summary>
	/// Frame flags follow the same pattern as the panel flags: each is set, then passed to
	/// SetActive on its frame.
	/// </summary>
	bool selectedFrame1On, selectedFrame2On, selectedFrame3On, selectedFrame4On, selectedFrame5On;

	/// <summary>
	/// These Text references are looked up again on every level pick rather than reused. A renamed
	/// or missing scene object therefore only surfaces when a level is chosen.
	/// </summary>
	Text highscoreShowLevel_1st;
	Text highscoreShowLevel_1st_shape;

	Text highscoreShowLevel_2nd;
	Text highscoreShowLevel_2nd_shape;

	Text highscoreShowLevel_3rd;
	Text highscoreShowLevel_3rd_shape;

	Text highscoreShowLevel_4th;
	Text highscoreShowLevel_4th_shape;

	/// <summary>
	/// The egg tally is written to both of these Text objects.
	/// </summary>
	Text eggCounteShowcase_shape;
	Text eggCounteShowcase;

	/// <summary>
	/// Being static, this starts at 0 and keeps its value across scene loads. After any
	/// selectLevelN call it is 1 to 5, and until then startSelectedLevel would load build index 0.
	/// </summary>
	public static int selectedLevel;

	/// <summary>
	/// Runs once when the menu scene starts. All three panels begin hidden, while the selection
	/// frames keep whatever active state the scene was saved with.
	/// </summary>
	void Start ()
	{
		Cursor.visible = true;

		LevelWindowOn = false;
		LevelSelection.SetActive (LevelWindowOn);

		OptionWindowOn = false;
		OptionWindow.SetActive (OptionWindowOn);

		highscoreViewOn = false;
		HighscoreOverview.SetActive (highscoreViewOn);

	}

	/// <summary>
	/// Opens only the level panel; the option and highscore panels keep their current state.
	/// </summary>
	public void selectLevelWindow()
	{
		LevelWindowOn = true;
		LevelSelection.SetActive (LevelWindowOn);
	}

	/// <summary>
	/// Opens only the option panel, leaving the other two panels as they are.
	/// </summary>
	public void openOption()
	{
		OptionWindowOn = true;
		OptionWindow.SetActive (OptionWindowOn);
	}

	/// <summary>
	/// One handler serves every back button: it returns all panels and all five frames to hidden.
	/// selectedLevel is not cleared, so pressing start afterwards still loads the last picked
	/// level.
	/// </summary>
	public void backButton()
	{
		LevelWindowOn = false;
		LevelSelection.SetActive (LevelWindowOn);

		OptionWindowOn = false;
		OptionWindow.SetActive (OptionWindowOn);

		highscoreViewOn = false;
		HighscoreOverview.SetActive (highscoreViewOn);

		selectedFrame1On = false;
		Selection1.SetActive (selectedFrame1On);
		
		selectedFrame2On = false;
		Selection2.SetActive (selectedFrame2On);

		selectedFrame3On = false;
		Selection3.SetActive (selectedFrame3On);

		selectedFrame4On = false;
		Selection4.SetActive (selectedFrame4On);

		selectedFrame5On = false;
		Selection5.SetActive (selectedFrame5On);
	}

	/// <summary>
	/// Application.Quit closes a built player; inside the Unity editor it has no effect.
	/// </summary>
	public void endGame()
	{
		Application.Quit ();
	}

	/// <summary>
	/// creditScene must be a valid build index, because Application.LoadLevel receives it
	/// unchanged.
	/// </summary>
	public void openCredits()
	{
		Application.LoadLevel (creditScene);
	}

	/// <summary>
	/// Each selectLevelN runs the same steps: highlight its frame, show the highscore panel, record
	/// the level, reload its saved values, then fill the Text rows.
	/// </summary>
	public void selectLevel1()
	{
		selectedFrame1On = true;
		Selection1.SetActive (selectedFrame1On);
		
		selectedFrame2On = false;
		Selection2.SetActive (selectedFrame2On);

		selectedFrame3On = false;
		Selection3.SetActive (selectedFrame3On);

		selectedFrame4On = false;
		Selection4.SetActive (selectedFrame4On);

		selectedFrame5On = false;
		Selection5.SetActive (selectedFrame5On);

		// The highscore panel is activated before the GameObject.Find calls below. Find only
		// returns active objects, so if those Text objects sit under this panel, moving this step
		// later would make Find return null.
		highscoreViewOn = true;
		HighscoreOverview.SetActive (highscoreViewOn);

		// startSelectedLevel uses this number as a build index, so level N must sit at build index
		// N.
		selectedLevel = 1;

		// PlayerPrefs.GetInt returns the supplied default 0 for a key never saved, so an unplayed
		// level shows 0 for every score and "0/60". The values overwrite GoallineTrigger's static
		// fields for this level.
		GoallineTrigger.eggResult_1 = PlayerPrefs.GetInt(	GoallineTrigger.eggResult_key_1,			0);
		GoallineTrigger.highScore1 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey1_Level1,		0);
		GoallineTrigger.highScore2 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey2_Level1,		0);
		GoallineTrigger.highScore3 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey3_Level1,		0);
		GoallineTrigger.highScore4 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey4_Level1,		0);
		GoallineTrigger.highScore5 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey5_Level1,		0);

		// GetComponent is called directly on the Find result, so a missing or inactive object with
		// this exact name throws a NullReferenceException here.
		highscoreShowLevel_1st_shape = GameObject.Find("Highscore 1 Shape").GetComponent<Text>();
		highscoreShowLevel_1st = GameObject.Find("Highscore 1").GetComponent<Text>();
		// Rank line format, for example stored name "XY" with score 1200 gives " 1. XY 1200". The
		// Shape and plain Text objects always receive identical strings, so change both together.
		highscoreShowLevel_1st_shape.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_1) + " " + GoallineTrigger.highScore1;
		highscoreShowLevel_1st.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_1) + " " + GoallineTrigger.highScore1;

		highscoreShowLevel_2nd_shape = GameObject.Find("Highscore 2 Shape").GetComponent<Text>();
		highscoreShowLevel_2nd = GameObject.Find("Highscore 2").GetComponent<Text>();
		highscoreShowLevel_2nd_shape.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_1) + " " + GoallineTrigger.highScore2;
		highscoreShowLevel_2nd.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_1) + " " + GoallineTrigger.highScore2;

		highscoreShowLevel_3rd_shape = GameObject.Find("Highscore 3 Shape").GetComponent<Text>();
		highscoreShowLevel_3rd = GameObject.Find("Highscore 3").GetComponent<Text>();
		highscoreShowLevel_3rd_shape.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_1) + " " + GoallineTrigger.highScore3;
		highscoreShowLevel_3rd.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_1) + " " + GoallineTrigger.highScore3;

		highscoreShowLevel_4th_shape = GameObject.Find("Highscore 4 Shape").GetComponent<Text>();
		highscoreShowLevel_4th = GameObject.Find("Highscore 4").GetComponent<Text>();
		highscoreShowLevel_4th_shape.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_1) + " " + GoallineTrigger.highScore4;
		highscoreShowLevel_4th.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_1) + " " + GoallineTrigger.highScore4;

		eggCounteShowcase_shape = GameObject.Find("Egg Counter Shape").GetComponent<Text>();
		eggCounteShowcase = GameObject.Find("Egg Counter").GetComponent<Text>();
		// The "/60" denominator is fixed text, the same for every level; for example a stored
		// count of 37 shows "37/60".
		eggCounteShowcase_shape.text = GoallineTrigger.eggResult_1 + "/60";
		eggCounteShowcase.text = GoallineTrigger.eggResult_1 + "/60";
	}

	/// <summary>
	/// Same steps as selectLevel1, using level-2 keys and fields. The Text objects are shared
	/// across levels, so this overwrites the rows in place.
	/// </summary>
	public void selectLevel2()
	{
		selectedFrame1On = false;
		Selection1.SetActive (selectedFrame1On);
		
		selectedFrame2On = true;
		Selection2.SetActive (selectedFrame2On);

		selectedFrame3On = false;
		Selection3.SetActive (selectedFrame3On);

		selectedFrame4On = false;
		Selection4.SetActive (selectedFrame4On);

		selectedFrame5On = false;
		Selection5.SetActive (selectedFrame5On);

		highscoreViewOn = true;
		HighscoreOverview.SetActive (highscoreViewOn);

		// Recorded for startSelectedLevel, which would load build index 2.
		selectedLevel = 2;

		// Missing keys fall back to 0, as for level 1.
		GoallineTrigger.eggResult_2 = PlayerPrefs.GetInt(	GoallineTrigger.eggResult_key_2, 			0);
		GoallineTrigger.highScore1_2 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey1_Level2,		0);
		GoallineTrigger.highScore2_2 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey2_Level2,		0);
		GoallineTrigger.highScore3_2 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey3_Level2,		0);
		GoallineTrigger.highScore4_2 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey4_Level2,		0);
		GoallineTrigger.highScore5_2 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey5_Level2,		0);

		highscoreShowLevel_1st_shape = GameObject.Find("Highscore 1 Shape").GetComponent<Text>();
		highscoreShowLevel_1st = GameObject.Find("Highscore 1").GetComponent<Text>();
		highscoreShowLevel_1st_shape.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_2) + " " + GoallineTrigger.highScore1_2;
		highscoreShowLevel_1st.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_2) + " " + GoallineTrigger.highScore1_2;
		
		highscoreShowLevel_2nd_shape = GameObject.Find("Highscore 2 Shape").GetComponent<Text>();
		highscoreShowLevel_2nd = GameObject.Find("Highscore 2").GetComponent<Text>();
		highscoreShowLevel_2nd_shape.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_2) + " " + GoallineTrigger.highScore2_2;
		highscoreShowLevel_2nd.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_2) + " " + GoallineTrigger.highScore2_2;
		
		highscoreShowLevel_3rd_shape = GameObject.Find("Highscore 3 Shape").GetComponent<Text>();
		highscoreShowLevel_3rd = GameObject.Find("Highscore 3").GetComponent<Text>();
		highscoreShowLevel_3rd_shape.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_2) + " " + GoallineTrigger.highScore3_2;
		highscoreShowLevel_3rd.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_2) + " " + GoallineTrigger.highScore3_2;
		
		highscoreShowLevel_4th_shape = GameObject.Find("Highscore 4 Shape").GetComponent<Text>();
		highscoreShowLevel_4th = GameObject.Find("Highscore 4").GetComponent<Text>();
		highscoreShowLevel_4th_shape.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_2) + " " + GoallineTrigger.highScore4_2;
		highscoreShowLevel_4th.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_2) + " " + GoallineTrigger.highScore4_2;

		eggCounteShowcase_shape = GameObject.Find("Egg Counter Shape").GetComponent<Text>();
		eggCounteShowcase = GameObject.Find("Egg Counter").GetComponent<Text>();
		eggCounteShowcase_shape.text = GoallineTrigger.eggResult_2 + "/60";
		eggCounteShowcase.text = GoallineTrigger.eggResult_2 + "/60";
	}

	/// <summary>
	/// Same steps as selectLevel1, using level-3 keys and fields.
	/// </summary>
	public void selectLevel3()
	{
		selectedFrame1On = false;
		Selection1.SetActive (selectedFrame1On);
		
		selectedFrame2On = false;
		Selection2.SetActive (selectedFrame2On);

		selectedFrame3On = true;
		Selection3.SetActive (selectedFrame3On);

		selectedFrame4On = false;
		Selection4.SetActive (selectedFrame4On);

		selectedFrame5On = false;
		Selection5.SetActive (selectedFrame5On);

		highscoreViewOn = true;
		HighscoreOverview.SetActive (highscoreViewOn);

		// startSelectedLevel would load build index 3.
		selectedLevel = 3;

		// Unsaved keys read as 0, so a new level shows zeros.
		GoallineTrigger.eggResult_3 = PlayerPrefs.GetInt(	GoallineTrigger.eggResult_key_3,			0);
		GoallineTrigger.highScore1_3 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey1_Level3,		0);
		GoallineTrigger.highScore2_3 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey2_Level3,		0);
		GoallineTrigger.highScore3_3 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey3_Level3,		0);
		GoallineTrigger.highScore4_3 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey4_Level3,		0);
		GoallineTrigger.highScore5_3 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey5_Level3,		0);

		highscoreShowLevel_1st_shape = GameObject.Find("Highscore 1 Shape").GetComponent<Text>();
		highscoreShowLevel_1st = GameObject.Find("Highscore 1").GetComponent<Text>();
		highscoreShowLevel_1st_shape.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_3) + " " + GoallineTrigger.highScore1_3;
		highscoreShowLevel_1st.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_3) + " " + GoallineTrigger.highScore1_3;
		
		highscoreShowLevel_2nd_shape = GameObject.Find("Highscore 2 Shape").GetComponent<Text>();
		highscoreShowLevel_2nd = GameObject.Find("Highscore 2").GetComponent<Text>();
		highscoreShowLevel_2nd_shape.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_3) + " " + GoallineTrigger.highScore2_3;
		highscoreShowLevel_2nd.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_3) + " " + GoallineTrigger.highScore2_3;
		
		highscoreShowLevel_3rd_shape = GameObject.Find("Highscore 3 Shape").GetComponent<Text>();
		highscoreShowLevel_3rd = GameObject.Find("Highscore 3").GetComponent<Text>();
		highscoreShowLevel_3rd_shape.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_3) + " " + GoallineTrigger.highScore3_3;
		highscoreShowLevel_3rd.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_3) + " " + GoallineTrigger.highScore3_3;
		
		highscoreShowLevel_4th_shape = GameObject.Find("Highscore 4 Shape").GetComponent<Text>();
		highscoreShowLevel_4th = GameObject.Find("Highscore 4").GetComponent<Text>();
		highscoreShowLevel_4th_shape.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_3) + " " + GoallineTrigger.highScore4_3;
		highscoreShowLevel_4th.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_3) + " " + GoallineTrigger.highScore4_3;

		eggCounteShowcase_shape = GameObject.Find("Egg Counter Shape").GetComponent<Text>();
		eggCounteShowcase = GameObject.Find("Egg Counter").GetComponent<Text>();
		eggCounteShowcase_shape.text = GoallineTrigger.eggResult_3 + "/60";
		eggCounteShowcase.text = GoallineTrigger.eggResult_3 + "/60";
	}

	/// <summary>
	/// Same steps as selectLevel1, using level-4 keys and fields.
	/// </summary>
	public void selectLevel4()
	{
		selectedFrame1On = false;
		Selection1.SetActive (selectedFrame1On);
		
		selectedFrame2On = false;
		Selection2.SetActive (selectedFrame2On);

		selectedFrame3On = false;
		Selection3.SetActive (selectedFrame3On);

		selectedFrame4On = true;
		Selection4.SetActive (selectedFrame4On);

		selectedFrame5On = false;
		Selection5.SetActive (selectedFrame5On);

		highscoreViewOn = true;
		HighscoreOverview.SetActive (highscoreViewOn);

		// startSelectedLevel would load build index 4.
		selectedLevel = 4;

		// Level-4 values are read fresh on every pick, so a score saved during play shows the next
		// time the level is picked.
		GoallineTrigger.eggResult_4 = PlayerPrefs.GetInt(	GoallineTrigger.eggResult_key_4,			0);
		GoallineTrigger.highScore1_4 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey1_Level4,		0);
		GoallineTrigger.highScore2_4 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey2_Level4,		0);
		GoallineTrigger.highScore3_4 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey3_Level4,		0);
		GoallineTrigger.highScore4_4 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey4_Level4,		0);
		GoallineTrigger.highScore5_4 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey5_Level4,		0);

		highscoreShowLevel_1st_shape = GameObject.Find("Highscore 1 Shape").GetComponent<Text>();
		highscoreShowLevel_1st = GameObject.Find("Highscore 1").GetComponent<Text>();
		highscoreShowLevel_1st_shape.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_4) + " " + GoallineTrigger.highScore1_4;
		highscoreShowLevel_1st.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_4) + " " + GoallineTrigger.highScore1_4;
		
		highscoreShowLevel_2nd_shape = GameObject.Find("Highscore 2 Shape").GetComponent<Text>();
		highscoreShowLevel_2nd = GameObject.Find("Highscore 2").GetComponent<Text>();
		highscoreShowLevel_2nd_shape.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_4) + " " + GoallineTrigger.highScore2_4;
		highscoreShowLevel_2nd.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_4) + " " + GoallineTrigger.highScore2_4;
		
		highscoreShowLevel_3rd_shape = GameObject.Find("Highscore 3 Shape").GetComponent<Text>();
		highscoreShowLevel_3rd = GameObject.Find("Highscore 3").GetComponent<Text>();
		highscoreShowLevel_3rd_shape.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_4) + " " + GoallineTrigger.highScore3_4;
		highscoreShowLevel_3rd.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_4) + " " + GoallineTrigger.highScore3_4;
		
		highscoreShowLevel_4th_shape = GameObject.Find("Highscore 4 Shape").GetComponent<Text>();
		highscoreShowLevel_4th = GameObject.Find("Highscore 4").GetComponent<Text>();
		highscoreShowLevel_4th_shape.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_4) + " " + GoallineTrigger.highScore4_4;
		highscoreShowLevel_4th.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_4) + " " + GoallineTrigger.highScore4_4;

		eggCounteShowcase_shape = GameObject.Find("Egg Counter Shape").GetComponent<Text>();
		eggCounteShowcase = GameObject.Find("Egg Counter").GetComponent<Text>();
		eggCounteShowcase_shape.text = GoallineTrigger.eggResult_4 + "/60";
		eggCounteShowcase.text = GoallineTrigger.eggResult_4 + "/60";
	}

	/// <summary>
	/// Same steps as selectLevel1, using level-5 keys and fields.
	/// </summary>
	public void selectLevel5()
	{
		selectedFrame1On = false;
		Selection1.SetActive (selectedFrame1On);
		
		selectedFrame2On = false;
		Selection2.SetActive (selectedFrame2On);

		selectedFrame3On = false;
		Selection3.SetActive (selectedFrame3On);

		selectedFrame4On = false;
		Selection4.SetActive (selectedFrame4On);

		selectedFrame5On = true;
		Selection5.SetActive (selectedFrame5On);

		highscoreViewOn = true;
		HighscoreOverview.SetActive (highscoreViewOn);

		// startSelectedLevel would load build index 5.
		selectedLevel = 5;

		// Unsaved keys read as 0, as for the other levels.
		GoallineTrigger.eggResult_5 = PlayerPrefs.GetInt(	GoallineTrigger.eggResult_key_5,				0);
		GoallineTrigger.highScore1_5 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey1_Level5,			0);
		GoallineTrigger.highScore2_5 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey2_Level5,			0);
		GoallineTrigger.highScore3_5 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey3_Level5,			0);
		GoallineTrigger.highScore4_5 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey4_Level5,			0);
		GoallineTrigger.highScore5_5 = PlayerPrefs.GetInt(	GoallineTrigger.highscoreKey5_Level5,			0);

		highscoreShowLevel_1st_shape = GameObject.Find("Highscore 1 Shape").GetComponent<Text>();
		highscoreShowLevel_1st = GameObject.Find("Highscore 1").GetComponent<Text>();
		highscoreShowLevel_1st_shape.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_5) + " " + GoallineTrigger.highScore1_5;
		highscoreShowLevel_1st.text = " 1. " + PlayerPrefs.GetString(GoallineTrigger.RankKey1_5) + " " + GoallineTrigger.highScore1_5;
		
		highscoreShowLevel_2nd_shape = GameObject.Find("Highscore 2 Shape").GetComponent<Text>();
		highscoreShowLevel_2nd = GameObject.Find("Highscore 2").GetComponent<Text>();
		highscoreShowLevel_2nd_shape.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_5) + " " + GoallineTrigger.highScore2_5;
		highscoreShowLevel_2nd.text = " 2. " + PlayerPrefs.GetString(GoallineTrigger.RankKey2_5) + " " + GoallineTrigger.highScore2_5;
		
		highscoreShowLevel_3rd_shape = GameObject.Find("Highscore 3 Shape").GetComponent<Text>();
		highscoreShowLevel_3rd = GameObject.Find("Highscore 3").GetComponent<Text>();
		highscoreShowLevel_3rd_shape.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_5) + " " + GoallineTrigger.highScore3_5;
		highscoreShowLevel_3rd.text = " 3. " + PlayerPrefs.GetString(GoallineTrigger.RankKey3_5) + " " + GoallineTrigger.highScore3_5;
		
		highscoreShowLevel_4th_shape = GameObject.Find("Highscore 4 Shape").GetComponent<Text>();
		highscoreShowLevel_4th = GameObject.Find("Highscore 4").GetComponent<Text>();
		highscoreShowLevel_4th_shape.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_5) + " " + GoallineTrigger.highScore4_5;
		highscoreShowLevel_4th.text = " 4. " + PlayerPrefs.GetString(GoallineTrigger.RankKey4_5) + " " + GoallineTrigger.highScore4_5;

		// The egg tally again goes to both the Shape and plain Text objects.
		eggCounteShowcase_shape = GameObject.Find("Egg Counter Shape").GetComponent<Text>();
		eggCounteShowcase = GameObject.Find("Egg Counter").GetComponent<Text>();
		eggCounteShowcase_shape.text = GoallineTrigger.eggResult_5 + "/60";
		eggCounteShowcase.text = GoallineTrigger.eggResult_5 + "/60";
	}

	/// <summary>
	/// Loads the scene whose build index is selectedLevel; for example, after selectLevel3 it loads
	/// index 3. Because the field is static, the value survives the scene change.
	/// </summary>
	public void startSelectedLevel()
	{
		Application.LoadLevel (selectedLevel);

	}
}
