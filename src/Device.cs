using UnityEngine;

/// <summary>
/// Watches the connection each frame and sends Neuron.InternetStateChanged when it comes or goes.
/// </summary>
public sealed class Device : Essential<Device>
{
	private static bool hasInternet;

	protected override void Awake()
	{
		base.Awake();

		hasInternet = HasInternet();
	}

	private void Update()
	{
		if (HasInternet() == hasInternet)
			return;

		hasInternet = !hasInternet;
		Neuron.InternetStateChanged(hasInternet);
	}

	public static void Log(string message) => Debug.Log(message);

	public static bool HasInternet() => Application.internetReachability != NetworkReachability.NotReachable;
}
