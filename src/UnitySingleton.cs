/*
 * Instance holds the most recently awakened component of each subclass; an override of Awake must
 * call base.
 */
using UnityEngine;

public class UnitySingleton<T> : MonoBehaviour where T : UnitySingleton<T>
{
	public static T Instance;

	public virtual void Awake()
	{
		Instance = (T)this;
	}
}
