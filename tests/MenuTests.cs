/*
 * Checks the main menu's panels, level selection, credits, quitting and volume sliders through the
 * same click commands a user gives. Most tests drive the booted program with Do; the quit test
 * instead runs Program.Main on commands read from standard input, to see that Quit ends the loop.
 */
using System;
using System.IO;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MenuTests : Game
    {
        [Fact]
        public void PlayOptionsAndBackOpenAndCloseThePanels()
        {
            // Play opens the selection; Level 2 adds its frame.
            Do("click Play", "click Level 2");
            Assert.True(Live("Level Selection"));
            Assert.True(Live("Selection 2"));
            Do("click Options");
            Assert.True(Live("Option Window"));
            // Back closes every panel and clears the picked frame, so Play opens without it.
            Do("click Back");
            Assert.False(Live("Level Selection"));
            Assert.False(Live("Option Window"));
            Assert.False(Live("Highscore Overview"));
            Do("click Play");
            Assert.False(Live("Selection 2"));
        }

        [Fact]
        public void PickingALevelShowsItsFrameAndItsStoredTopFour()
        {
            // Only level 3's keys hold entries; the unsuffixed HighScore1 of 5 must not show up.
            PlayerPrefs.SetInt("HighScore1_3", 900);
            PlayerPrefs.SetString("ErsterKey_3", "Ann Lee");
            PlayerPrefs.SetInt("HighScore2_3", 800);
            PlayerPrefs.SetString("ZweiterKey_3", "Bö");
            PlayerPrefs.SetInt("EggResult3", 42);
            PlayerPrefs.SetInt("HighScore1", 5);

            Do("click Play", "click Level 1", "click Level 3");

            // Picking a second level drops the first one's frame.
            Assert.False(Live("Selection 1"));
            Assert.True(Live("Selection 3"));
            Assert.Equal(" 1. Ann Lee 900", Text("Highscore 1"));
            Assert.Equal(" 1. Ann Lee 900", Text("Highscore 1 Shape"));
            Assert.Equal(" 2. Bö 800", Text("Highscore 2 Shape"));
            // An empty rank shows no name and a score of 0.
            Assert.Equal(" 4.  0", Text("Highscore 4"));
            Assert.Equal("42/60", Text("Egg Counter"));
            Assert.Equal("42/60", Text("Egg Counter Shape"));
            // Level 5 has nothing stored, so the lists show zeros and 0/60 eggs.
            Do("click Level 5");
            Assert.Equal(" 1.  0", Text("Highscore 1"));
            Assert.Equal("0/60", Text("Egg Counter"));
        }

        [Fact]
        public void StartLoadsThePickedLevel()
        {
            Do("click Play", "click Level 4", "click Start");
            Assert.Equal(4, Engine.loadedScene);
            Assert.NotNull(Find("Ameise"));
        }

        [Fact]
        public void CreditsOpenAndEscapeOrBackReturnToTheMenu()
        {
            Do("click Credits");
            Assert.Equal(Scenes.Credits, Engine.loadedScene);
            Cursor.visible = false;
            // Escape in the credits returns to the menu after one frame and shows the cursor
            // again.
            Do("press Escape", "wait 0.02");
            Assert.Equal(Scenes.MainMenu, Engine.loadedScene);
            Assert.True(Cursor.visible);
            Do("click Credits", "click Back");
            Assert.Equal(Scenes.MainMenu, Engine.loadedScene);
        }

        [Fact]
        public void QuitInTheMenuOrThePauseMenuEndsTheProgram()
        {
            foreach (var commands in new[] { "click Quit", "click Play\nclick Level 1\nclick Start\nwait 4\npress Escape\nclick Quit" })
            {
                // Each script ends with a show command after Quit; with no "cursor" in the output,
                // the test takes it that Main returned at Quit before show ran.
                Console.SetIn(new StringReader(commands + "\nshow\n"));
                output.GetStringBuilder().Clear();
                Program.Main();
                Assert.DoesNotContain("cursor", output.ToString());
            }
        }

        [Fact]
        public void SlidersSetTheMixerInTheMenuAndInALevel()
        {
            // Each slider writes its value straight into its own mixer parameter: Music to
            // musicVolume, Effects to sfxVolume, Volume to Volume.
            Do("click Options", "slide Music -20", "slide Effects -5.5", "slide Volume 3");
            Assert.True(Scenes.Mixer.GetFloat("musicVolume", out var music) && music == -20);
            Assert.True(Scenes.Mixer.GetFloat("sfxVolume", out var effects) && effects == -5.5f);
            Assert.True(Scenes.Mixer.GetFloat("Volume", out var volume) && volume == 3);

            Do("click Back");
            StartLevel(1);
            // The same Options panel, opened from the pause menu in a level, still drives the
            // shared mixer.
            Do("press Escape", "click Options", "slide Music -40");
            Assert.True(Scenes.Mixer.GetFloat("musicVolume", out music) && music == -40);
        }
    }
}
