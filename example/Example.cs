using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start. It does Unity's part: the player settings, Juice's load methods with the scene built in
/// code between them, then frames; then it reads a player's commands and the game's own events, a line
/// at a time: click OBJECT, tap OBJECT X Y, start, end, wait SECONDS, offline, online, quit.
/// </summary>
public static class Example
{
	/// <summary>
	/// scene, when given, runs once the scene is built, before AfterSceneLoad, as a scene's own state would.
	/// No frame has run yet when it returns.
	/// </summary>
	public static void Boot(Action scene = null)
	{
		Application.version = Config.VERSION;
		Application.productName = Config.NAME;

		Engine.Load(typeof(Juice).Assembly, RuntimeInitializeLoadType.BeforeSceneLoad);

		foreach (var button in new[] { typeof(SettingsButton), typeof(GDPRButton), typeof(PremiumButton), typeof(RestorePurchasesButton), typeof(GameCenterButton) })
			new GameObject(button.Name, typeof(Button), button);
		new GameObject(nameof(SettingsPage), typeof(SettingsPage));

		var continueButton = new GameObject("ContinueButton", typeof(Button));
		var continuePage = new GameObject(nameof(ContinuePage));
		continuePage.SetActive(false);
		continuePage.AddComponent<Animation>();
		typeof(ContinuePage).GetField("continueButton", BindingFlags.Instance | BindingFlags.NonPublic)
			.SetValue(continuePage.AddComponent<ContinuePage>(), continueButton.GetComponent<Button>());
		continuePage.SetActive(true);

		scene?.Invoke();
		Engine.Load(typeof(Juice).Assembly, RuntimeInitializeLoadType.AfterSceneLoad);
	}

	public static void Main()
	{
		Boot();
		Engine.Frame();

		for (string line; (line = Console.ReadLine()) != null && Command(line); Engine.Frame())
		{
		}
	}

	/// <summary>
	/// Does one command; false for quit.
	/// </summary>
	public static bool Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var target = words.Length > 1 ? GameObject.Find(words[1]) : null;

		switch (words.Length > 0 ? words[0] : "")
		{
			case "click" when target?.GetComponent<Button>() != null:
				target.GetComponent<Button>().OnPointerClick(new PointerEventData());
				break;
			case "tap" when target?.GetComponent<IPointerDownHandler>() != null && words.Length == 4:
				var position = new Vector2(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture));
				target.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData { position = position });
				break;
			case "start":
				Neuron.StartRun(new Run());
				break;
			case "end":
				Neuron.EndRun();
				break;
			case "wait" when words.Length == 2:
				Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "offline":
				Application.internetReachability = NetworkReachability.NotReachable;
				break;
			case "online":
				Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
				break;
			case "quit":
				return false;
			case "":
				break;
			default:
				Console.WriteLine($"Cannot do \"{line}\": click OBJECT, tap OBJECT X Y, start, end, wait SECONDS, offline, online, quit (OBJECT: an active object with a Button, or one to tap)");
				break;
		}
		return true;
	}
}
