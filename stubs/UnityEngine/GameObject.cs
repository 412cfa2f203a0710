// A stand-in for the Unity engine: objects and their components. It draws nothing and simulates no physics.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class GameObject {
        public string name;
        public readonly Transform transform;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Unlike Unity, which calls Awake when a component is added, this stub calls nothing.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component {
            foreach (Component component in components) {
                if (component is T found) return found;
            }
            return null;
        }

        // Calls the named method, private or public, on each component that has it, as Unity sends
        // Start, Update, OnCollisionEnter and OnMouseDown.
        public void SendMessage(string methodName, object value = null) {
            foreach (Component component in components.ToArray()) {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null) {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Component {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component {
        public Vector3 position;
        public Quaternion rotation = Quaternion.Euler(0, 0, 0);
    }

    public class Rigidbody : Component {
        public float drag;
        /// <summary>
        /// Velocity is only stored. Unlike Unity, no physics step moves the object by it or applies
        /// drag.
        /// </summary>
        public Vector3 velocity;
    }

    public class Material {
        public Color color;
    }

    public class Renderer : Component {
        public Material material = new Material();
    }

    public class Collision {
        public Collision(GameObject gameObject) {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }

    // A perspective camera with a 60 degree vertical field of view, looking along +z at no rotation.
    public class Camera : Component {
        /// <summary>
        /// This holds whatever is assigned, unlike Unity's read-only Camera.main, which finds the
        /// camera tagged MainCamera.
        /// </summary>
        public static Camera main { get; set; }
        public int pixelWidth = 800;
        public int pixelHeight = 600;

        public Ray ScreenPointToRay(Vector3 pos) {
            float tanHalf = System.MathF.Tan(System.MathF.PI / 6);
            Vector3 local = new Vector3((2f * pos.x / pixelWidth - 1f) * tanHalf * pixelWidth / pixelHeight,
                                        (2f * pos.y / pixelHeight - 1f) * tanHalf,
                                        1f);
            return new Ray(transform.position, transform.rotation * local);
        }
    }
}
