/*
 * Singleton button whose click handler asks the store to restore purchases.
 */
using UnityEngine;
using UnityEngine.UI;

public sealed class RestorePurchasesButton : SingletonButton<RestorePurchasesButton> {
	protected override void OnClick() { Store.RestorePurchases(); }
}
