// Stand-in for Unity's UnityEngine.Transform: the parent and children of a GameObject, searched by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		private Transform _parent;
		private List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null)
				{
					_parent.children.Remove(this);
				}
				_parent = value;
				if (_parent != null)
				{
					_parent.children.Add(this);
				}
			}
		}

		public Transform FindChild(string path)
		{
			Transform current = this;
			foreach (string name in path.Split('/'))
			{
				current = current.children.Find(child => child.gameObject.name == name);
				if (current == null)
				{
					return null;
				}
			}
			return current;
		}
	}
}
