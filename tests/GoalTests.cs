/*
 * Plays levels to the goal and checks the evaluation screen and the top-four tables kept in
 * PlayerPrefs. Store seeds a table before the level starts, FinishWith jumps ahead to the goal
 * with a chosen score, and Rank reads one table entry back as "name score". Keys end in a suffix
 * such as "_3" for level 3; the unsuffixed keys and the other levels' keys are read to show that
 * only the selected level's table changes.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class GoalTests : Game
    {
        /// <summary>
        /// Writes up to four ranks in order, at most four, since nameKeys has four entries; rank i
        /// goes to the name key with that suffix and to HighScore{i+1}{suffix}.
        /// </summary>
        static void Store(string suffix, params (string name, int score)[] ranks)
        {
            string[] nameKeys = { "ErsterKey", "ZweiterKey", "DritterKey", "VierterKey" };
            for (int i = 0; i < ranks.Length; i++)
            {
                PlayerPrefs.SetString(nameKeys[i] + suffix, ranks[i].name);
                PlayerPrefs.SetInt($"HighScore{i + 1}{suffix}", ranks[i].score);
            }
        }

        /// <summary>
        /// An unset name reads as "" and an unset score as -1, so an empty rank reads " -1".
        /// </summary>
        static string Rank(int rank, string suffix) =>
            PlayerPrefs.GetString(new[] { "ErsterKey", "ZweiterKey", "DritterKey", "VierterKey" }[rank - 1] + suffix)
            + " " + PlayerPrefs.GetInt($"HighScore{rank}{suffix}", -1);

        /// <summary>From the end of the countdown: jumps to just before the goal with that score and crosses it.</summary>
        void FinishWith(int score)
        {
            // Moving the camera and setting the score skips the eggs and obstacles, so the run
            // ends with exactly the given score and no eggs eaten.
            Find("Main Camera").transform.position = new Vector3(62, 0, 0);
            Score_Manager.score = score;
            DriveTo(70);
        }

        [Fact]
        public void GoalStopsTimeAndShowsScoreBestAndTheNameFieldForATopFourScore()
        {
            // The run scores 500, which beats the fourth entry (300), so the name field opens; the
            // best shown stays 900.
            Store("", ("Ann", 900), ("Bob", 800), ("Cy", 400), ("Di", 300));
            StartLevel(1);
            PlayToGoal();
            Assert.Equal(0, Time.timeScale);
            Assert.Equal("Your Score: 500", Text("Score_Text"));
            Assert.Equal("Highscore: 900", Text("Highscore_Text"));
            Assert.True(Cursor.visible);
            Assert.True(Live("Name Input"));
            // After the goal, Escape must not open the pause menu.
            Do("press Escape");
            Assert.False(Live("Pause Menu"));
        }

        [Fact]
        public void ScoreBelowTheTopFourOpensNoNameField()
        {
            // 500 is below 600, the lowest of the four, so only the evaluation shows.
            Store("", ("Ann", 900), ("Bob", 800), ("Cy", 700), ("Di", 600));
            StartLevel(1);
            PlayToGoal();
            Assert.True(Live("Evaluation"));
            Assert.False(Live("Name Input"));

            // A run saved in this session moves the list up to 1000/900/800/700; the next start
            // goes straight from the menu, without picking the level again.
            Do("click Main Menu", "click Play", "click Start", "wait 3.6");
            FinishWith(1000);
            Do("type Eve", "click Save", "click Play", "click Start", "wait 3.6");
            // 650 would have beaten the old fourth place (600) but not the 700 it holds now.
            FinishWith(650);
            Assert.True(Live("Evaluation"));
            Assert.False(Live("Name Input"));
        }

        [Fact]
        public void SaveAndMainMenuWriteTheRunIntoTheLevelsList()
        {
            StartLevel(1);
            PlayToGoal();
            Do("type Ann Lee", "click Save");
            // Save leaves the level for scene 0, the main menu.
            Assert.Equal(0, Engine.loadedScene);
            Do("click Play", "click Level 1");
            Assert.Equal(" 1. Ann Lee 500", Text("Highscore 1"));
            // Six eggs lie on the PlayToGoal route, and the run's count is stored for the level.
            Assert.Equal("6/60", Text("Egg Counter"));

            Do("click Start", "wait 0.1");
            // A fresh start refills the lives to three.
            Assert.Equal(3, Life_Manager.lifeCounter);
            Do("wait 3.5");
            PlayToGoal();
            // Main Menu saves the typed name as well; the new 500 goes above the earlier, equal
            // 500.
            Do("type Bö", "click Main Menu", "click Play", "click Level 1");
            Assert.Equal(" 1. Bö 500", Text("Highscore 1"));
            Assert.Equal(" 2. Ann Lee 500", Text("Highscore 2"));
        }

        [Fact]
        public void NextLevelSavesAndStartsTheNextLevelThenTheCredits()
        {
            StartLevel(4);
            PlayToGoal();
            Do("type Ann", "click Next Level");
            // Next Level saves under level 4's keys and loads scene 5.
            Assert.Equal(5, Engine.loadedScene);
            Assert.Equal("Ann " + GoallineTrigger.currentScore, Rank(1, "_4"));
            Do("wait 0.1");
            Assert.Equal(3, Life_Manager.lifeCounter);
            // The score starts again at 0 in the next level.
            Assert.Equal("Score: 0", Text("Score"));

            Do("wait 3.5");
            PlayToGoal();
            Assert.True(Live("Evaluation"));
            Do("type Bob", "click Next Level");
            // After level 5 the next scene is 6.
            Assert.Equal(6, Engine.loadedScene);
            Assert.Equal("Bob " + GoallineTrigger.currentScore, Rank(1, "_5"));
        }

        /// <summary>Stored 50/40/30/20 in level 3 with 11 eggs; a run of the given score is saved.</summary>
        [Theory]
        [InlineData(60, "New 60|A 50|B 40|C 30", 0)]
        [InlineData(45, "A 50|New 45|B 40|C 30", 11)]
        [InlineData(35, "A 50|B 40|New 35|C 30", 11)]
        [InlineData(20, "A 50|B 40|C 30|New 20", 11)]
        [InlineData(10, "A 50|B 40|C 30|D 20", 11)]
        public void EvaluationRanksTheRunIntoTheSelectedLevelOnly(int score, string expected, int eggs)
        {
            // A score equal to a stored one ranks above it: 20 goes in front of D 20 and pushes D
            // out, while 10 opens no name field and leaves the table as it was.
            Store("_3", ("A", 50), ("B", 40), ("C", 30), ("D", 20));
            PlayerPrefs.SetInt("EggResult3", 11);
            StartLevel(3);
            FinishWith(score);
            Assert.Equal(score >= 20, Live("Name Input"));
            Do("type New", "click Save");

            Assert.Equal(expected, string.Join("|", Rank(1, "_3"), Rank(2, "_3"), Rank(3, "_3"), Rank(4, "_3")));
            // The egg record becomes the run's 0 eggs only where the run takes first place (60);
            // otherwise the stored 11 stays.
            Assert.Equal(eggs, PlayerPrefs.GetInt("EggResult3", -1));
            // Level 2's table and the unsuffixed keys stay unset.
            Assert.Equal(" -1", Rank(1, "_2"));
            Assert.Equal(" -1", Rank(1, ""));
        }
    }
}
