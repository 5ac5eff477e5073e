// Stand-in for the game engine's UI: not the engine, only the members that the game scripts (src/)
// and the start (example/) call. A Text writes "path/of/object: text" when a frame changes its text.
using System;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        private RectTransform ownRect;

        public Color color = Color.white;

        public RectTransform rectTransform
        {
            get { return ownRect ??= new RectTransform(); }
        }
    }

    public class Image : Graphic
    {
    }

    public class Text : Graphic
    {
        private string shown = "";

        public string text
        {
            get { return shown; }
            set
            {
                if (value != shown && Loop.running)
                {
                    Console.WriteLine(transform.path + ": " + value);
                }
                shown = value;
            }
        }
    }
}
