/*
 * Handles the end of a run: it tells the Android activity that the run ended, disables itself,
 * hides, and asks the game camera to refresh. Awake connects the continue button and starts the
 * page inactive.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ContinuePage : Page<ContinuePage>, IPointerDownHandler
{
	private Animation anim;

	[SerializeField] private Button continueButton;
	
	private bool clickable = false;

	protected override void Awake()
	{
		base.Awake();

		anim = GetComponent<Animation>();
		continueButton.onClick.AddListener(TryContinue);

		// With enabled false, Unity stops calling Update. The button also stays non-interactable
		// until something re-enables it.
		Deactivate();
	}

	private void Activate()
	{
	}

	private void Deactivate()
	{
		enabled = false;
		clickable = false;
		continueButton.interactable = false;
	}

	protected override void OnEndRun()
	{
		// The using blocks release both Java references once the single call returns.
		using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using (var activityContext = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			activityContext.Call("unityCallJava","OnEndRun");
		Deactivate();
		Abort();
	}

	public override void Show()
	{
	}

	public void OnPointerDown(PointerEventData data)
	{
	}

	private void TryContinue()
	{
	}

	private void ValidateContinue()
	{
	}

	private void Abort()
	{
		Hide();
		GameCamera.InitiateRefresh();
	}

	private void OnRewardedVideoClosed(bool finishedVideo)
	{
	}

	protected override void Update()
	{
	}
}
