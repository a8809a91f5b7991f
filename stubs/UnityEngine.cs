// A plain stand-in for the Unity engine: only the members that the scripts and the example call.
using System.Collections.Generic;
namespace UnityEngine
{
    public class GameObject
    {
        public GameObject parent;
        public bool activeSelf = true;
        public List<Component> components = new List<Component>();
        public void SetActive(bool value) { activeSelf = value; }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }
    public class Component
    {
        public GameObject gameObject;
        public T GetComponentInParent<T>() where T : Component
        {
            // Walks up the parent chain whatever activeSelf says, whereas Unity by default returns
            // only components on active GameObjects.
            for (GameObject g = gameObject; g != null; g = g.parent)
                foreach (Component c in g.components)
                    if (c is T t) return t;
            return null;
        }
    }
    public class MonoBehaviour : Component { }
}
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }
    public class Button : MonoBehaviour { public bool interactable; }
}
