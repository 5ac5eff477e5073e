// Stand-in for the game engine: not the engine, only the members that the game scripts (src/) and
// the start (example/) call. Time, screen, input and the device; what would reach the player is
// written to standard output.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Seconds since the start; the frame loop adds 0.02 a frame.</summary>
        public static float time { get; internal set; }

        public static int frameCount { get; internal set; }
    }

    public static class Screen
    {
        public static int width
        {
            get { return 1920; }
        }

        public static int height
        {
            get { return 1080; }
        }
    }

    public struct Touch
    {
        public Vector2 position;
    }

    /// <summary>Set by the start and by tests, as a finger or the mouse would.</summary>
    public static class Input
    {
        public static Touch[] touches { get; set; } = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Vector3 mousePosition { get; set; }

        /// <summary>Whether the left mouse button is held: not an engine member.</summary>
        public static bool mouseButtonHeld { get; set; }

        public static Vector3 acceleration { get; set; }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseButtonHeld;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        private static string dataPath;

        /// <summary>
        /// A folder under the user's local application data unless set; it is made when read.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                dataPath ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Assembly-CSharp");
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }

        /// <summary>Set by Quit; the start ends on it. Not an engine member.</summary>
        public static bool quitRequested { get; internal set; }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quitRequested = true;
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Console.WriteLine("Handheld.Vibrate");
        }
    }
}
