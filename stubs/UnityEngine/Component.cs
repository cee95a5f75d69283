// Stand-in for Unity's UnityEngine.Component: a part of a GameObject, whose messages (Awake, OnClick...)
// are found by name and called as the engine calls them.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		private bool awoken;
		/// <summary>
		/// Writable here; a read-only property in Unity.
		/// </summary>
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal void Awaken()
		{
			if (!awoken)
			{
				awoken = true;
				Call("Awake");
			}
		}

		internal void Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
			{
				method.Invoke(this, null);
			}
		}
	}
}
