// Stand-in for the Unity engine, which does not run here: just the UnityEngine members that
// src/SetupScale.cs uses. Whoever plays the engine sets Screen and calls Awake.
using System;

namespace UnityEngine {
    public class RequireComponent : Attribute {
        public RequireComponent(Type type) { }
    }

    public class GUITexture { }

    public class MonoBehaviour {
        public Transform transform { get; } = new Transform();
    }

    public class Transform {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Screen {
        public static int width, height;
    }
}
