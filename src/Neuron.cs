using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of everything that hears the game's events. The static senders call the hook on every live
/// Neuron in the order they registered, over a copy of the list, so a hook may send another event.
/// </summary>
public abstract class Neuron : MonoBehaviour
{
	private static readonly List<Neuron> neurons = new List<Neuron>();
	private static Run currentRun = new Run();

	protected virtual void Awake()
	{
		neurons.Add(this);
	}

	protected virtual void OnDestroy()
	{
		neurons.Remove(this);
	}

	#region Hooks

	protected virtual void OnStartRun(Run run) { }
	protected virtual void OnEndRun() { }
	protected virtual void OnRefresh() { }
	protected virtual void OnPurchased(string productID, bool restored) { }
	protected virtual void OnInternetStateChanged(bool hasInternet) { }

	#endregion Hooks

	#region Senders

	public static void StartRun(Run run)
	{
		currentRun = run;
		Send(neuron => neuron.OnStartRun(run));
	}

	public static void EndRun() => Send(neuron => neuron.OnEndRun());

	public static void Refresh() => Send(neuron => neuron.OnRefresh());

	public static void Purchased(string productID, bool restored) => Send(neuron => neuron.OnPurchased(productID, restored));

	public static void InternetStateChanged(bool hasInternet) => Send(neuron => neuron.OnInternetStateChanged(hasInternet));

	/// <summary>
	/// The run last started; before the first one, an empty run.
	/// </summary>
	public static Run GetCurrentRun() => currentRun;

	private static void Send(Action<Neuron> hook)
	{
		foreach (var neuron in neurons.ToArray())
			hook(neuron);
	}

	#endregion Senders
}
