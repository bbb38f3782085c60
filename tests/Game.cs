using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Example;
using UnityEngine;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the example as a user would, each test from a fresh start with its own PlayerPrefs file.</summary>
    public abstract class Game : IDisposable
    {
        readonly string prefsFile = Path.Combine(Path.GetTempPath(), "playerprefs-" + Guid.NewGuid() + ".json");
        readonly TextWriter console = Console.Out;
        protected readonly StringWriter output = new StringWriter();

        /// <summary>Every static field of the game and the example as a new run of the program has it.</summary>
        static readonly (FieldInfo, object)[] firstValues = new[] { typeof(PlayerController), typeof(Program) }
            .SelectMany(t => t.Assembly.GetTypes())
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.ContainsGenericParameters)
            .Select(f => (f, f.GetValue(null)))
            .ToArray();

        protected Game()
        {
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
            foreach (var (field, value) in firstValues)
            {
                field.SetValue(null, value);
            }
            Console.SetOut(output);
            Program.Boot();
        }

        public void Dispose()
        {
            Console.SetOut(console);
            File.Delete(prefsFile);
        }

        protected void Do(params string[] commands)
        {
            foreach (var command in commands)
            {
                Program.Execute(command);
            }
        }

        /// <summary>Picks the level in the menu, starts it and waits out the countdown.</summary>
        protected void StartLevel(int level) => Do("click Play", $"click Level {level}", "click Start", "wait 3.6");

        /// <summary>Runs frames until the camera reaches x, or time stops.</summary>
        protected void DriveTo(float x)
        {
            for (int frame = 0; frame < 5000 && X < x && Time.timeScale > 0; frame++)
            {
                Do("wait 0.02");
            }
        }

        /// <summary>From the end of the countdown: eggs in both lanes, past the rock, back in LANE3 before the log.</summary>
        protected void DodgeTheRock()
        {
            DriveTo(9.5f);
            Do("hold W 0.1");
            DriveTo(22);
            Do("hold S 0.1");
        }

        protected void PlayToGoal()
        {
            DodgeTheRock();
            DriveTo(70);
        }

        protected static float X => Position("Main Camera").x;

        protected static float Y => Position("Ameise").y;

        protected static GameObject Find(string name) => GameObject.Find(name);

        protected static string Text(string name) => Find(name).GetComponent<UnityEngine.UI.Text>().text;

        protected static bool Live(string name) => Find(name) != null;

        protected static Vector3 Position(string name) => Find(name).transform.position;
    }
}
