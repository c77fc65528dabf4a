// Stand-in for the Unity engine's MonoBehaviour: its messages, found by name as Unity finds them, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		internal bool awoken, started;

		internal void Wake()
		{
			if (awoken)
				return;

			awoken = true;
			Send("Awake");
		}

		/// <summary>
		/// Calls the parameterless method of that name, private or declared by a base class too. As in
		/// Unity, an exception is logged and the frame goes on.
		/// </summary>
		internal void Send(string message)
		{
			var key = (GetType(), message);
			if (!messages.TryGetValue(key, out var method))
			{
				for (var type = GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
					method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				messages[key] = method;
			}

			try
			{
				method?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		/// <summary>Runs the routine up to its first yield now, as Unity does.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);

		public void Invoke(string methodName, float time) => Engine.Schedule(time, this, () => Send(methodName), methodName);

		public void CancelInvoke(string methodName) => Engine.Cancel(this, methodName);
	}
}
