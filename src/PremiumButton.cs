/*
 * Clicking buys premium; every purchase callback, new or restored, hides the banner ad.
 */
using UnityEngine;
using UnityEngine.UI;

public sealed class PremiumButton : SingletonButton<PremiumButton> {
	protected override void OnClick() { Premium.Buy(); }
	protected override void OnPurchased(string productId, bool restored) { Ads.HideBanner(); }
}
