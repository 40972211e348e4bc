// Stand-in for UnityEngine (not the real engine): Sprite, SpriteRenderer, TextMesh, LineRenderer, SortingGroup,
// GridLayout/Tilemap (cell size 1, origin 0) and AudioSource/AudioClip (state only, no sound).
using System;

namespace UnityEngine
{
    /// <summary>Placeholder art: just a name.</summary>
    public class Sprite : Object
    {
        public Sprite() { }
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component { }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class TextMesh : Component
    {
        string content = "";
        public string text { get => content; set => content = value ?? ""; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class LineRenderer : Renderer
    {
        readonly Vector3[] points = new Vector3[2];
        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= points.Length) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
            points[index] = position;
        }
        public Vector3 GetPosition(int index) => index >= 0 && index < points.Length ? points[index] : Vector3.zero;
        public void SetPositions(Vector3[] positions)
        {
            for (int i = 0; i < positions.Length && i < points.Length; i++) points[i] = positions[i];
        }
    }

    public class GridLayout : Behaviour
    {
        public Vector3 CellToWorld(Vector3Int cellPosition) => new Vector3(cellPosition.x, cellPosition.y, cellPosition.z);
        public Vector3Int WorldToCell(Vector3 worldPosition) =>
            new Vector3Int((int)Math.Floor(worldPosition.x), (int)Math.Floor(worldPosition.y), (int)Math.Floor(worldPosition.z));
    }

    /// <summary>The scene's grid component (cell size 1, origin 0, as GridLayout).</summary>
    public sealed class Grid : GridLayout { }

    /// <summary>Collider shape data only: there is no physics; the host delivers mouse messages with Engine.SendMouse.</summary>
    public class Collider2D : Behaviour { }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }

    /// <summary>Asset lasting 1 second so isPlaying turns false on the simulated clock.</summary>
    public class AudioClip : Object
    {
        public float length => 1f;
    }

    public sealed class AudioSource : Behaviour
    {
        double endsAt;
        bool playing;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying => playing && (loop || Time.timeD < endsAt);
        public void Play()
        {
            if (clip == null) return;
            playing = true;
            endsAt = Time.timeD + clip.length;
        }
        public void PlayOneShot(AudioClip clip) { }
    }
}

namespace UnityEngine.Rendering
{
    public sealed class SortingGroup : Behaviour
    {
        public int sortingOrder { get; set; }
    }
}

namespace UnityEngine.Tilemaps
{
    public sealed class Tilemap : GridLayout { }
}
