// The build list, laid in code: these scenes stand in for the game's scene files, which are not part
// of this source. Each lays the objects, names, tags and inspector fields that the scripts rely on.
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

namespace Example
{
    /// <summary>A UI button: a click calls the script method it names.</summary>
    public class Button : MonoBehaviour
    {
        public Action onClick;
    }

    /// <summary>A UI slider: moving it calls the script method it names with the new value.</summary>
    public class Slider : MonoBehaviour
    {
        public Action<float> onValueChanged;
    }

    /// <summary>A UI text field: typing sets its Text.</summary>
    public class InputField : MonoBehaviour
    {
        public Text textComponent;
    }

    public static class Scenes
    {
        public const int MainMenu = 0;
        public const int Credits = 6;
        public const float CameraSpeed = 5f;

        /// <summary>The game's mixer asset, shared by every scene.</summary>
        public static AudioMixer Mixer = new AudioMixer { name = "Master" };

        public static void Register()
        {
            Engine.RegisterScene(MainMenu, LayMainMenu);
            for (int level = 1; level <= 5; level++)
            {
                int n = level;
                Engine.RegisterScene(n, () => LayLevel(n));
            }
            Engine.RegisterScene(Credits, LayCredits);
        }

        static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
        {
            var gameObject = new GameObject(name);
            gameObject.transform.parent = parent?.transform;
            gameObject.transform.localPosition = new Vector2(x, y);
            gameObject.SetActive(active);
            return gameObject;
        }

        static void Click(string name, GameObject parent, Action onClick) =>
            Make(name, parent).AddComponent<Button>().onClick = onClick;

        static Text Label(string name, GameObject parent, string text = "", bool active = true)
        {
            var label = Make(name, parent, active: active).AddComponent<Text>();
            label.text = text;
            return label;
        }

        static void Box(GameObject gameObject, float width, float height) =>
            gameObject.AddComponent<Collider2D>().size = new Vector2(width, height);

        static GameObject Thing(string name, string tag, float x, float y, float width, float height)
        {
            var thing = Make(name, null, x, y);
            thing.tag = tag;
            Box(thing, width, height);
            return thing;
        }

        static GameObject OptionWindow(GameObject parent, Action back)
        {
            var window = Make("Option Window", parent, active: false);
            var levels = window.AddComponent<AudioLevels>();
            levels.MasterMixer = Mixer;
            Make("Music", window).AddComponent<Slider>().onValueChanged = levels.SetMusicVolume;
            Make("Effects", window).AddComponent<Slider>().onValueChanged = levels.SetSoundEffectVolume;
            Make("Volume", window).AddComponent<Slider>().onValueChanged = levels.SetVolume;
            Click("Back", window, back);
            return window;
        }

        static void LayMainMenu()
        {
            var canvas = Make("Canvas");
            var menuObject = Make("Menu", canvas);
            var menu = menuObject.AddComponent<MainMenu>();
            menu.creditScene = Credits;
            Click("Play", menuObject, menu.selectLevelWindow);
            Click("Options", menuObject, menu.openOption);
            Click("Credits", menuObject, menu.openCredits);
            Click("Quit", menuObject, menu.endGame);

            menu.LevelSelection = Make("Level Selection", menuObject, active: false);
            Action[] select = { menu.selectLevel1, menu.selectLevel2, menu.selectLevel3, menu.selectLevel4, menu.selectLevel5 };
            var frames = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                Click("Level " + (i + 1), menu.LevelSelection, select[i]);
                frames[i] = Make("Selection " + (i + 1), menu.LevelSelection, active: false);
            }
            (menu.Selection1, menu.Selection2, menu.Selection3, menu.Selection4, menu.Selection5) = (frames[0], frames[1], frames[2], frames[3], frames[4]);
            Click("Start", menu.LevelSelection, menu.startSelectedLevel);
            Click("Back", menu.LevelSelection, menu.backButton);

            menu.HighscoreOverview = Make("Highscore Overview", menuObject, active: false);
            for (int rank = 1; rank <= 4; rank++)
            {
                Label("Highscore " + rank, menu.HighscoreOverview);
                Label("Highscore " + rank + " Shape", menu.HighscoreOverview);
            }
            Label("Egg Counter", menu.HighscoreOverview);
            Label("Egg Counter Shape", menu.HighscoreOverview);

            menu.OptionWindow = OptionWindow(menuObject, menu.backButton);
        }

        static void LayCredits()
        {
            var canvas = Make("Canvas");
            var creditsObject = Make("Credits", canvas);
            var credits = creditsObject.AddComponent<Credits>();
            Label("Text", creditsObject, "Credits");
            Click("Back", creditsObject, credits.leaveCredits);
        }

        /// <summary>
        /// One layout for all five levels. Lanes lie at y 4, 2, 0, -2, -4 (LANE1 to LANE5); the ant
        /// starts in LANE3 at x 0.
        /// </summary>
        static void LayLevel(int level)
        {
            var controller = Make("Game Controller");
            var game = controller.AddComponent<Game_Controller_2>();
            game.globalSpeed = 1;
            game.respawnTime = 0.8f;
            var lifeManager = controller.AddComponent<Life_Manager>();
            lifeManager.lifeLoss = 1;
            var countdown = controller.AddComponent<Countdown>();
            var menus = controller.AddComponent<Pause_Evaluation_GameOver>();

            var camera = Make("Main Camera");
            camera.AddComponent<Camera_Timer_Script>().cameraSpeed = CameraSpeed;
            var ant = Make("Ameise", camera);
            ant.tag = "Player";
            var player = ant.AddComponent<PlayerController>();
            player.changeSpeed = 10;
            player.audioClip = new[] { new AudioClip { name = "Eat" } };
            ant.AddComponent<Rigidbody2D>();
            ant.AddComponent<Animator>();
            ant.AddComponent<AudioSource>();
            Box(ant, 1, 1);
            foreach (var (name, position, x, y, width, height) in new[] {
                ("Front", ColliderPosition.FRONT, 0.6f, 0f, 0.2f, 0.6f),
                ("Upper", ColliderPosition.UPPER, 0f, 0.6f, 0.6f, 0.2f),
                ("Lower", ColliderPosition.LOWER, 0f, -0.6f, 0.6f, 0.2f),
                ("Back", ColliderPosition.BACK, -0.6f, 0f, 0.2f, 0.6f) })
            {
                var side = Make(name, ant, x, y);
                side.AddComponent<PlayerCollisionDetection>().position = position;
                Box(side, width, height);
            }

            var drive = Make("Drive Sound");
            drive.AddComponent<Drive>();
            drive.AddComponent<AudioSource>();
            var explosion = Make("Explosion Sound");
            explosion.AddComponent<Explosion>();
            explosion.AddComponent<AudioSource>();

            var canvas = Make("Canvas");
            var score = Label("Score", canvas).gameObject.AddComponent<Score_Manager>();
            score.scoreSetting = 100;
            score.scoreLoss = 200;
            var multiplicatorObject = Label("Multiplicator", canvas).gameObject;
            multiplicatorObject.AddComponent<Show_Multiplicator>();
            var multiplicator = multiplicatorObject.AddComponent<Score_Multiplicator>();
            (multiplicator.conditionLimit1, multiplicator.conditionLimit2, multiplicator.conditionLimit3, multiplicator.conditionLimit4) = (5, 10, 20, 40);
            (lifeManager.firstLife, lifeManager.secondLife, lifeManager.thirdLife) = (Make("Life 1", canvas), Make("Life 2", canvas), Make("Life 3", canvas));
            countdown.countThree = Label("Three", canvas, "3", false).gameObject;
            countdown.countTwo = Label("Two", canvas, "2", false).gameObject;
            countdown.countOne = Label("One", canvas, "1", false).gameObject;
            countdown.countStart = Label("Start", canvas, "Start", false).gameObject;

            menus.pauseMenu = Make("Pause Menu", canvas, active: false);
            Click("Resume", menus.pauseMenu, menus.resumeGame);
            Click("Options", menus.pauseMenu, menus.openOptionIngame);
            Click("Main Menu", menus.pauseMenu, menus.returnMainMenu_Pause_GameOver);
            Click("Quit", menus.pauseMenu, menus.endGame);
            menus.OptionWindowIngame = OptionWindow(canvas, menus.backButtonIngame);
            menus.gameOverScreen = Make("Game Over", canvas, active: false);
            Click("Try Again", menus.gameOverScreen, menus.tryAgain);
            Click("Main Menu", menus.gameOverScreen, menus.returnMainMenu_Pause_GameOver);
            var evaluation = Make("Evaluation", canvas, active: false);
            Label("Score_Text", evaluation);
            Label("Highscore_Text", evaluation);
            var nameInput = Make("Name Input", evaluation, active: false);
            var nameField = nameInput.AddComponent<InputField>();
            nameField.textComponent = Label("Name", nameInput);
            Click("Save", evaluation, menus.saveButton);
            Click("Next Level", evaluation, menus.nextLevel);
            Click("Main Menu", evaluation, menus.returnMainMenu);
            menus.selectedRestartLevel = level;
            menus.selectedNextLevel = level + 1;
            menus.selectedLoadMainMenu = MainMenu;

            var goal = Thing("Goal", "Untagged", 64, 0, 1, 10);
            var goalLine = goal.AddComponent<GoallineTrigger>();
            goalLine.nameText = nameField.textComponent;
            goalLine.evaluationWindow = evaluation;
            goalLine.NameInputField = nameInput;

            foreach (var (x, y) in new[] { (4, 0), (6, 0), (8, 0), (12, 2), (14, 2), (16, 2) })
            {
                Thing("Egg", "Collectable", x, y, 0.5f, 0.5f);
            }
            Thing("Rock", "Obstacle", 20, 0, 0.8f, 0.8f);
            Thing("Respawn", "Untagged", 24, 0, 1, 10).AddComponent<Respawn_Script>().respawnLaneY = LANES.LANE3;
            Thing("Log", "Obstacle", 31, 2, 6, 0.8f);
            var beetle = Thing("Beetle", "Enemy", 44, -2, 0.8f, 0.8f);
            beetle.AddComponent<Enemy_Controller>().enemySpeed = 3;
            beetle.AddComponent<Enemy_movement>().enemy = beetle;
            Thing("Sight", "Untagged", 34, 0, 8, 10).AddComponent<Sighted_Script>().enemy = beetle;
            Thing("Respawn", "Untagged", 46, 0, 1, 10).AddComponent<Respawn_Script>().respawnLaneY = LANES.LANE3;
            Thing("Up Bug", "Enemy", 52, -4, 0.8f, 0.8f).AddComponent<Up_Enemy_movement>();
            Thing("Down Bug", "Enemy", 56, 4, 0.8f, 0.8f).AddComponent<Down_Enemy_movement>();
        }
    }
}
