/*
 * Plays the levels frame by frame and checks the countdown, lane changes, eggs and multiplier,
 * crashes, the enemies' movement, respawn, game over and pausing. Each test starts from the menu
 * through StartLevel, steers with held or pressed keys at camera positions reached by DriveTo, and
 * then reads positions, texts, animator flags, audio and the static counters of the game's
 * managers. The route that dodges the rock and the route that crashes three times are shared
 * helpers, so tests on level 1 and level 2 depend on where those obstacles lie.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PlayTests : Game
    {
        static float Lives => Life_Manager.lifeCounter;

        /// <summary>
        /// True while the named object's AudioSource is enabled, which the respawn test takes as
        /// that sound playing.
        /// </summary>
        static bool Sound(string name) => Find(name).GetComponent<AudioSource>().enabled;

        /// <summary>
        /// Reads any bool parameter of the ant's Animator by name.
        /// </summary>
        static bool Animation(string name) => Find("Ameise").GetComponent<Animator>().GetBool(name);

        /// <summary>From the end of the countdown into the rock, the log and the beetle: three frontal crashes.</summary>
        void CrashThreeTimes(System.Action afterEach = null)
        {
            // afterEach runs after the first crash (the rock) and after the second (the log); the
            // caller reads the state after the third, the beetle.
            DriveTo(21);
            afterEach?.Invoke();
            DriveTo(25.5f);
            Do("hold W 0.1");
            DriveTo(30);
            afterEach?.Invoke();
            DriveTo(34.2f);
            Do("hold S 0.3");
            DriveTo(45);
        }

        [Fact]
        public void CountdownShowsThreeTwoOneStartWhileNothingMoves()
        {
            // During the countdown the held W and the Escape are ignored: there is no pause menu,
            // time keeps running and the ant stays at 0, 0.
            Do("click Play", "click Level 1", "click Start", "hold W 0.5", "press Escape", "wait 0.3");
            Assert.True(Live("Three"));
            Assert.False(Live("Pause Menu"));
            Assert.Equal(1, Time.timeScale);
            Do("wait 1");
            Assert.False(Live("Three"));
            Assert.True(Live("Two"));
            Do("wait 1");
            Assert.False(Live("Two"));
            Assert.True(Live("One"));
            Do("wait 0.5");
            Assert.False(Live("One"));
            Assert.True(Live("Start"));
            // Neither camera nor ant moves until the Start sign appears.
            Assert.Equal(0, X);
            Assert.Equal(0, Y);
            Do("wait 0.3");
            Assert.False(Live("Start"));
            Assert.True(X > 0);
        }

        [Fact]
        public void CameraAndAntScrollRightAtCameraSpeed()
        {
            StartLevel(1);
            float start = X;
            Do("wait 1");
            // The camera moves 5 units in one second, to two decimal places, and the ant keeps the
            // camera's x.
            Assert.Equal(5, X - start, 2);
            Assert.Equal(X, Position("Ameise").x);
        }

        [Fact]
        public void KeysChangeOneLaneAtATimeUpToTheEdges()
        {
            StartLevel(1);
            // Lanes are 2 apart, from -4 to 4; a press moves one lane.
            Do("press W", "wait 0.3");
            Assert.Equal(2f, Y);
            // Holding up for a second from 2 ends at 4, the top edge.
            Do("hold UpArrow 1", "wait 0.3");
            Assert.Equal(4f, Y);
            Do("press S", "wait 0.3");
            Assert.Equal(2f, Y);
            // Holding down for 0.45 s from 2 moves two lanes, to -2.
            Do("hold DownArrow 0.45", "wait 0.3");
            Assert.Equal(-2f, Y);
            Do("hold S 1", "wait 0.3");
            Assert.Equal(-4f, Y);

            // At a change speed whose steps overshoot the lane, the ant comes back and stops on it.
            Find("Ameise").GetComponent<PlayerController>().changeSpeed = 7;
            // With steps of 7, the ant overshoots -2 and must settle back on it.
            Do("press W", "wait 1");
            Assert.Equal(-2f, Y);
        }

        [Fact]
        public void EggsScoreTimesTheMultiplierWhichDoublesAtTheFifth()
        {
            StartLevel(1);
            // The first egg is reached near x 3.2; the animation flag is set at once, and the eat
            // sound plays only about 0.3 s later.
            DriveTo(3.2f);
            Assert.Equal(1, Score_Multiplicator.eggCounter);
            Assert.True(Animation("EatStart"));
            Assert.Null(Find("Ameise").GetComponent<AudioSource>().lastPlayed);
            Do("wait 0.3");
            Assert.Equal("Eat", Find("Ameise").GetComponent<AudioSource>().lastPlayed.name);
            Assert.False(Animation("EatStart"));
            DriveTo(9.5f);
            Do("hold W 0.1");
            DriveTo(14.5f);
            // The fifth egg turns the multiplier to x2; the egg after it adds 200, which takes 500
            // to 700.
            Assert.Equal("Score: 500", Text("Score"));
            Assert.Equal("x2", Text("Multiplicator"));
            DriveTo(17);
            Assert.Equal("Score: 700", Text("Score"));
            Assert.Null(Find("Egg"));
        }

        [Fact]
        public void MultiplierStepsAtFiveTenTwentyAndFortyEggs()
        {
            StartLevel(1);
            var multiplicator = Find("Multiplicator").GetComponent<Score_Multiplicator>();
            // The multiplier is 1 below 5 eggs, then 2 from 5, 4 from 10, 8 from 20 and 16 from
            // 40.
            foreach (var (eggs, times) in new[] { (4, 1), (5, 2), (9, 2), (10, 4), (20, 8), (40, 16) })
            {
                Score_Multiplicator.eggCounter = eggs;
                multiplicator.activateMultiplicator();
                Assert.Equal(times, Score_Multiplicator.multiplicator);
            }
        }

        [Fact]
        public void RockHitFromTheFrontCostsALifeAndPointsOnceAndResetsTheMultiplier()
        {
            // The same route as the egg test reaches 700 at x 17; dropping back into the rock's
            // lane costs one life and 200 points, which leaves 500, and the egg count and
            // multiplier go back to 0 and x1.
            StartLevel(1);
            DriveTo(9.5f);
            Do("hold W 0.1");
            DriveTo(17);
            Do("hold S 0.1");
            DriveTo(22);
            Assert.Equal(2, Lives);
            Assert.Equal("Score: 500", Text("Score"));
            Assert.Equal("x1", Text("Multiplicator"));
            Assert.Equal(0, Score_Multiplicator.eggCounter);
        }

        [Fact]
        public void PenaltyNeverTakesTheScoreBelowZero()
        {
            StartLevel(1);
            // Moving up at once skips the eggs, so the score is 0 when the rock is hit and stays
            // there.
            Do("hold W 0.3");
            DriveTo(17.5f);
            Do("hold S 0.3");
            DriveTo(21);
            Assert.Equal(2, Lives);
            Assert.Equal(0, Score_Manager.score);
        }

        [Fact]
        public void LogHitFromTheSidePushesTheAntBackAndCostsNothing()
        {
            StartLevel(1);
            // Staying in the middle lane, the ant has already hit the rock at about x 21, which
            // explains the two lives; the log costs nothing more.
            DriveTo(28.7f);
            float score = Score_Manager.score;
            // Moving up into the log starts the ant upward, then pushes it back to 0.
            Do("hold W 0.1", "wait 0.06");
            Assert.True(Y > 0);
            Do("wait 0.5");
            Assert.Equal(0f, Y);
            Assert.Equal(2, Lives);
            Assert.Equal(score, Score_Manager.score);
        }

        [Fact]
        public void BeetleChargesOnceTheAntIsInSight()
        {
            StartLevel(1);
            DriveTo(29);
            // The beetle waits at x 44 until the camera reaches x 29; from x 30 it moves left at 3
            // units a second.
            Assert.Equal(44, Position("Beetle").x);
            DriveTo(30);
            float x = Position("Beetle").x;
            Do("wait 1");
            Assert.Equal(3, x - Position("Beetle").x, 2);
        }

        [Fact]
        public void BugsBobBetweenTheirStartAndTheFarEdge()
        {
            StartLevel(1);
            float upLow = 9, upHigh = -9, downLow = 9, downHigh = -9;
            // 200 frames of 0.02 s give 4 s of bobbing, in which each bug covers the whole range
            // -4 to 4 while its x stays 52.
            for (int frame = 0; frame < 200; frame++)
            {
                Do("wait 0.02");
                upLow = System.Math.Min(upLow, Position("Up Bug").y);
                upHigh = System.Math.Max(upHigh, Position("Up Bug").y);
                downLow = System.Math.Min(downLow, Position("Down Bug").y);
                downHigh = System.Math.Max(downHigh, Position("Down Bug").y);
            }
            Assert.Equal(-4, upLow, 1);
            Assert.Equal(4, upHigh, 1);
            Assert.Equal(-4, downLow, 1);
            Assert.Equal(4, downHigh, 1);
            Assert.Equal(52, Position("Up Bug").x);
        }

        [Fact]
        public void EnemyHitFromTheFrontOrTheSideCostsALife()
        {
            foreach (bool fromTheSide in new[] { false, true })
            {
                StartLevel(1);
                DodgeTheRock();
                DriveTo(30);
                output.GetStringBuilder().Clear();
                // The crash is frontal when the ant moves down 3 units in front of the beetle; it
                // is from the side when the beetle is within 0.2 of it. Both cost one life after
                // the rock was dodged.
                while (Position("Beetle").x - X > (fromTheSide ? 0.2f : 3f))
                {
                    Do("wait 0.02");
                }
                Do("press S", "wait 0.3");
                Assert.Equal(2, Lives);
                Assert.Equal(!fromTheSide, output.ToString().Contains("Frontal Collision"));
                // Going back to the menu lets the next round start the level afresh.
                Do("press Escape", "click Main Menu");
            }
        }

        [Fact]
        public void LifeIconsGoFromThreeToOne()
        {
            var shown = new System.Collections.Generic.List<string>();
            StartLevel(2);
            // Level 2 is used here; the icons go out from Life 3 downward, and all three are gone
            // after the third crash.
            CrashThreeTimes(() => shown.Add($"{Live("Life 1")} {Live("Life 2")} {Live("Life 3")}"));
            shown.Add($"{Live("Life 1")} {Live("Life 2")} {Live("Life 3")}");
            Assert.Equal(new[] { "True True False", "True False False", "False False False" }, shown);
        }

        [Fact]
        public void NextRespawnZoneStopsExplodesAndPutsTheAntOnItsLane()
        {
            StartLevel(1);
            DriveTo(21.5f);
            // Moving up at 21.5 puts the ant in the lane of what it hits near x 23; the camera
            // then stops, the explosion sound replaces the drive sound and the die animation runs.
            Do("hold W 0.1");
            DriveTo(23);
            Do("wait 0.1");
            float stopped = X;
            Do("wait 0.1");
            Assert.Equal(stopped, X);
            Assert.True(Animation("DieStart"));
            Assert.True(Sound("Explosion Sound"));
            Assert.False(Sound("Drive Sound"));
            // During the explosion the ant stays at 2; after 1.7 s it is put on lane 0 and the
            // camera moves at 5 units a second again.
            Assert.Equal(2f, Y);
            Do("wait 1.7");
            Assert.Equal(0f, Y);
            Assert.False(Animation("DieStart"));
            Do("wait 0.1");
            float moving = X;
            Do("wait 1");
            Assert.Equal(5, X - moving, 2);
            Assert.True(Sound("Drive Sound"));
            Assert.False(Sound("Explosion Sound"));
        }

        [Fact]
        public void GameOverStopsTimeAndOffersTryAgainOrTheMenu()
        {
            StartLevel(2);
            CrashThreeTimes();
            // The third crash ends the game: time stops and the cursor shows.
            Assert.Equal(0, Time.timeScale);
            Assert.True(Live("Game Over"));
            Assert.True(Cursor.visible);
            Do("press Escape");
            Assert.False(Live("Pause Menu"));

            // Try Again reloads level 2 with three lives, score 0, x1 and time running.
            Do("click Try Again", "wait 0.1");
            Assert.Equal(2, Engine.loadedScene);
            Assert.Equal(3, Lives);
            Assert.True(Live("Life 3"));
            Assert.Equal("Score: 0", Text("Score"));
            Assert.Equal("x1", Text("Multiplicator"));
            Assert.Equal(1, Time.timeScale);

            Do("wait 3.5");
            CrashThreeTimes();
            Assert.True(Live("Game Over"));
            // Main Menu from game over loads scene 0.
            Do("click Main Menu");
            Assert.Equal(0, Engine.loadedScene);
        }

        [Fact]
        public void EscapePausesAndResumeOptionsAndBackWork()
        {
            StartLevel(1);
            // One frame lets the pause take effect; after that the camera does not move for a
            // whole second.
            Do("press Escape", "wait 0.02");
            float x = X;
            Do("wait 1");
            Assert.Equal(x, X);
            Assert.Equal(0, Time.timeScale);
            Assert.True(Live("Pause Menu"));
            Assert.True(Cursor.visible);
            Do("click Options");
            Assert.True(Live("Option Window"));
            Do("click Back");
            Assert.False(Live("Option Window"));
            Do("click Resume", "wait 1");
            Assert.False(Live("Pause Menu"));
            Assert.False(Cursor.visible);
            // After Resume the camera covers more than 4 units in one second, and the cursor is
            // hidden again.
            Assert.True(X > x + 4);
        }
    }
}
