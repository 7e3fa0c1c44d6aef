// Stand-in for the part of the Unity engine (UnityEngine) that src/ calls: plain objects kept in
// memory, nothing rendered. It is not Unity, only enough of it for the wizards to run.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 back { get { return new Vector3(0, 0, -1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;
    }

    public class GameObject : Object
    {
        static readonly List<GameObject> made = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject()
        {
            name = "New Game Object";
            transform = (Transform)AddComponent(typeof(Transform));
            made.Add(this);
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public Component[] GetComponents(Type type)
        {
            return components.FindAll(type.IsInstanceOfType).ToArray();
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name exactly across every GameObject this stub has built, ignoring
            // active state and '/' hierarchy paths, unlike Unity's GameObject.Find, which returns
            // only active objects and treats '/' as a path.
            return made.Find(o => o.name == name);
        }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public class MeshRenderer : Component
    {
    }

    public class BoxCollider : Component
    {
    }

    public class Mesh : Object
    {
        int[] indices = new int[0];
        Vector3[] positions = new Vector3[0];
        public Rendering.IndexFormat indexFormat;
        public Vector3[] normals;
        public Vector2[] uv;

        public Vector3[] vertices
        {
            // Returns the stored array itself, so edits to it change the mesh in this stub;
            // Unity's Mesh.vertices returns a fresh copy on each get.
            get { return positions; }
            set
            {
                if (indexFormat == Rendering.IndexFormat.UInt16 && value.Length > ushort.MaxValue)
                {
                    Debug.LogError("Mesh " + name + ": " + value.Length + " vertices are too many for 16-bit indices");
                    return;
                }
                positions = value;
            }
        }

        public int[] triangles
        {
            // Also returns the stored array itself, where Unity returns a copy.
            get { return indices; }
            set
            {
                foreach (int i in value)
                {
                    if (i < 0 || i >= vertices.Length)
                    {
                        Debug.LogError("Mesh " + name + ": triangle index " + i + " is outside its " + vertices.Length + " vertices");
                        return;
                    }
                }
                indices = value;
            }
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum IndexFormat
    {
        UInt16,
        UInt32
    }
}
