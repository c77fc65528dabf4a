/*
 * Singleton button whose click handler opens the GDPR consent popup.
 */
using UnityEngine;
using UnityEngine.UI;

public sealed class GDPRButton : SingletonButton<GDPRButton> {
	protected override void OnClick() { GDPR.ShowConsentPopup(); }
}
