// Stand-in for Unity's UnityEngine.GameObject (the engine is not served anywhere): components, activation
// with Awake run once as the engine runs it, and SendMessage as NGUI's camera uses it for clicks.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		private List<Component> components = new List<Component>();
		private bool active = true;
		public string name;
		public HideFlags hideFlags;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			active = value;
			if (active)
			{
				foreach (Component component in components.ToArray())
				{
					component.Awaken();
				}
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (active)
			{
				component.Awaken();
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				component.Call(methodName);
			}
		}
	}
}
