// Stand-in for the engine's built-in components. They only hold state (nothing is drawn, simulated
// or heard): renderers, colliders, Animator, ParticleSystem, AudioSource, Camera, meshes.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;

        /// <summary>Centred on the object, sized by its localScale.</summary>
        public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class Animator : Behaviour
    {
        /// <summary>The state last played, and the float parameters set.</summary>
        public string playing;
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void Play(string stateName) { playing = stateName; }
        public void Rebind() { playing = null; }
        public void SetFloat(string parameter, float value) { floats[parameter] = value; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>The clip last given to PlayOneShot.</summary>
        public AudioClip lastOneShot;

        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { lastOneShot = c; }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Fixed at 16:9 here. In Unity the aspect follows the screen or target texture unless it
        /// is set.
        /// </summary>
        public float aspect = 16f / 9f;

        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled); }
        }

        /// <summary>A screen point maps to the same world point (x, y).</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) { return p; }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, p.y, transform.position.z), Vector3.forward); }
    }

    public class Mesh : Object
    {
        int[][] submeshes = new int[0][];

        public Vector3[] normals = new Vector3[0];

        public int subMeshCount
        {
            get { return submeshes.Length; }
            set { System.Array.Resize(ref submeshes, value); }
        }

        public int[] GetTriangles(int submesh) { return (int[])(submeshes[submesh] ?? new int[0]).Clone(); }
        public void SetTriangles(int[] triangles, int submesh) { submeshes[submesh] = (int[])triangles.Clone(); }

        internal Mesh Copy()
        {
            var m = new Mesh { name = name, normals = (Vector3[])normals.Clone() };
            m.submeshes = submeshes.Select(t => t == null ? null : (int[])t.Clone()).ToArray();
            return m;
        }
    }

    public class MeshFilter : Component
    {
        Mesh own;

        public Mesh sharedMesh;

        /// <summary>The first read gives this object its own copy of the shared mesh.</summary>
        public Mesh mesh
        {
            get
            {
                // The copy keeps the shared mesh's name, whereas Unity adds an " Instance" suffix
                // to the name of the instance copy.
                if (own == null && sharedMesh != null) own = sharedMesh.Copy();
                return own;
            }
            // Setting this leaves sharedMesh unchanged here. In Unity, mesh and sharedMesh then
            // both give the assigned mesh.
            set { own = value; }
        }
    }
}
