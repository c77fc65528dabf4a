// Stand-in for the Unity engine's player loop, which the host (the example, the tests) drives: the game's
// load methods, then frames that run Starts, Updates, Invoke timers, coroutines and the stand-ins' answers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Each frame advances Time.unscaledTime by this much, so waits are exact.</summary>
		public const float STEP = 0.125f;

		private sealed class Job
		{
			public float due;
			public MonoBehaviour owner;
			public string name;
			public Action run;
		}

		private static readonly List<Job> jobs = new List<Job>();

		/// <summary>Calls the game's [RuntimeInitializeOnLoadMethod] methods of that load type.</summary>
		public static void Load(Assembly game, RuntimeInitializeLoadType loadType)
		{
			foreach (var method in game.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)))
				if (method.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>()?.loadType == loadType)
					method.Invoke(null, null);
		}

		public static void Frame()
		{
			Time.unscaledTime += STEP;

			var behaviours = GameObject.live.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var behaviour in behaviours)
				if (behaviour.awoken && !behaviour.started && behaviour.isActiveAndEnabled)
				{
					behaviour.started = true;
					behaviour.Send("Start");
				}
			foreach (var behaviour in behaviours)
				if (behaviour.started && behaviour.isActiveAndEnabled)
					behaviour.Send("Update");

			var due = jobs.FindAll(job => job.due <= Time.unscaledTime);
			jobs.RemoveAll(due.Contains);
			foreach (var job in due)
				if (job.owner == null || GameObject.live.Contains(job.owner.gameObject))
					job.run();
		}

		/// <summary>Runs frames until that much time has passed.</summary>
		public static void Wait(float seconds)
		{
			for (float end = Time.unscaledTime + seconds; Time.unscaledTime < end;)
				Frame();
		}

		/// <summary>A stand-in's answer, on the next frame.</summary>
		internal static void Later(Action answer) => Schedule(STEP, null, answer, null);

		internal static void Schedule(float delay, MonoBehaviour owner, Action run, string name) =>
			jobs.Add(new Job { due = Time.unscaledTime + delay, owner = owner, run = run, name = name });

		internal static void Cancel(MonoBehaviour owner, string name) => jobs.RemoveAll(job => job.owner == owner && job.name == name);

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				Schedule((routine.Current as WaitForSeconds)?.seconds ?? STEP, owner, () => Step(owner, routine), null);
		}
	}
}
