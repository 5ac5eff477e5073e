// Stand-in for the game engine: not the engine, only the members that the game scripts (src/) and
// the start (example/) call. Nothing is drawn or played: colours and sizes are only kept.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    /// <summary>Plays from the start, as the engine's default does.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; } = true;

        public void Play()
        {
            Console.WriteLine("AudioSource.Play");
            isPlaying = true;
        }

        public void Stop()
        {
            Console.WriteLine("AudioSource.Stop");
            isPlaying = false;
        }
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Behaviour
    {
        private Material ownMaterial;

        /// <summary>This renderer's own material, made on first use.</summary>
        public Material material
        {
            get { return ownMaterial ??= new Material(); }
        }
    }

    public class TrailRenderer : Renderer
    {
        public Color startColor = Color.white;
        public Color endColor = Color.white;
    }

    public class RectTransform
    {
        public enum Axis
        {
            Horizontal
        }

        /// <summary>Width and height; only the width is ever set.</summary>
        public Vector2 sizeDelta;

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            sizeDelta.x = size;
        }
    }
}
