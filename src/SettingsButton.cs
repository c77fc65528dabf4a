/*
 * Clicking shows the settings page; the button hides when a run starts and shows again on refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public sealed class SettingsButton : SingletonButton<SettingsButton> {
	protected override void OnClick() { Singleton<SettingsPage>.i.Show(); }
	protected override void OnStartRun(Run run) { Hide(); }
	protected override void OnRefresh() { Show(); }
}
