// The start: plays the engine's part (lays the scenes, runs the frames, hands keys and clicks to the
// game) and reads one command a line from standard input until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static class Program
    {
        const float FrameTime = 0.02f;

        public static void Main()
        {
            Boot();
            string line;
            while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
            {
                Execute(line);
            }
        }

        /// <summary>Registers the build list and lays scene 0.</summary>
        public static void Boot()
        {
            Scenes.Register();
            Engine.Boot(Scenes.MainMenu);
        }

        public static void Execute(string line)
        {
            var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            switch (words.FirstOrDefault())
            {
                case null:
                    return;
                case "wait" when Seconds(rest) is float seconds:
                    Run(seconds);
                    return;
                case "hold" when rest.Split(' ') is [var key, var time] && Key(key) is KeyCode held && Seconds(time) is float seconds:
                    Input.SetKey(held, true);
                    Run(seconds);
                    Input.SetKey(held, false);
                    return;
                case "press" when Key(rest) is KeyCode pressed:
                    Input.SetKey(pressed, true);
                    Engine.RunFrame();
                    Input.SetKey(pressed, false);
                    return;
                case "click":
                    var button = Live<Button>(rest);
                    if (button == null)
                    {
                        Console.WriteLine($"no live button '{rest}'");
                        return;
                    }
                    Engine.RunFrame(button.onClick);
                    return;
                case "slide" when rest.LastIndexOf(' ') is int space && space > 0 && Seconds(rest.Substring(space + 1), true) is float value:
                    var slider = Live<Slider>(rest.Substring(0, space));
                    if (slider == null)
                    {
                        Console.WriteLine($"no live slider '{rest.Substring(0, space)}'");
                        return;
                    }
                    Engine.RunFrame(() => slider.onValueChanged(value));
                    return;
                case "type":
                    var field = Live<InputField>(null);
                    if (field == null)
                    {
                        Console.WriteLine("no live name field");
                        return;
                    }
                    field.textComponent.text = rest;
                    return;
                case "show":
                    Show();
                    return;
            }
            Console.WriteLine($"cannot read '{line.Trim()}': use wait, hold, press, click, slide, type or show");
        }

        /// <summary>Runs frames for that many seconds, or until the game quits.</summary>
        static void Run(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds / FrameTime) && !Engine.quitRequested; frame++)
            {
                Engine.RunFrame();
            }
        }

        static float? Seconds(string text, bool negative = false) =>
            float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) && (negative || value >= 0) ? value : null;

        static KeyCode? Key(string name) =>
            Enum.TryParse<KeyCode>(name, true, out var key) && Enum.IsDefined(key) ? key : null;

        /// <summary>The first live object of that name (any name when null) that has a T.</summary>
        static T Live<T>(string name) where T : Component =>
            Engine.Objects.Where(o => o.activeInHierarchy && (name == null || o.name == name))
                .Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

        /// <summary>Prints every live object under its parent, then the cursor, time scale and mixer.</summary>
        public static void Show()
        {
            Console.WriteLine($"scene {Engine.loadedScene}");
            foreach (var root in Engine.Objects.Where(o => o.transform.parent == null))
            {
                Show(root, 1, root.name == "Canvas");
            }
            var mixer = string.Join(" ", new[] { "musicVolume", "sfxVolume", "Volume" }
                .Select(p => Scenes.Mixer.GetFloat(p, out var v) ? $"{p} {v.ToString(CultureInfo.InvariantCulture)}" : $"{p} -"));
            Console.WriteLine($"cursor {(Cursor.visible ? "visible" : "hidden")}, time scale {Time.timeScale.ToString(CultureInfo.InvariantCulture)}, mixer: {mixer}");
        }

        static void Show(GameObject gameObject, int depth, bool onCanvas)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            string line = new string(' ', 2 * depth) + gameObject.name;
            if (gameObject.GetComponent<Text>() is Text text)
            {
                line += $" \"{text.text}\"";
            }
            if (!onCanvas)
            {
                line += " at " + gameObject.transform.position;
            }
            if (gameObject.GetComponent<AudioSource>() is AudioSource sound)
            {
                line += $" sound {(sound.enabled ? "on" : "off")}" + (sound.lastPlayed != null ? $" played {sound.lastPlayed.name}" : "");
            }
            if (gameObject.GetComponent<Animator>() is Animator animator && animator.boolsSet.Any())
            {
                line += " " + string.Join(" ", animator.boolsSet);
            }
            Console.WriteLine(line);
            foreach (var child in Engine.Objects.Where(o => o.transform.parent == gameObject.transform))
            {
                Show(child, depth + 1, onCanvas);
            }
        }
    }
}
