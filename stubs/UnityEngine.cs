// Stand-in for the Unity engine: only the members used here. As in Unity, a destroyed object == null.
#pragma warning disable CS0660, CS0661
namespace UnityEngine
{
    public class Object
    {
        bool destroyed;

        /// <summary>
        /// Marks the object destroyed at once; Unity destroys it only after the current update
        /// loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            return a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }

    public class GameObject : Object
    {
        public T AddComponent<T>() where T : Component, new()
        {
            return new T { gameObject = this };
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Behaviour : Component
    {
        public bool enabled;
    }

    public class MonoBehaviour : Behaviour
    {
    }
}
