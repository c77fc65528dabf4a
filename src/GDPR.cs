/*
 * Thin wrapper over JuiceGDPR. RequestGDPRApplicability runs its callback synchronously, before it
 * returns.
 */
using System;
using ZalteDor;

public static class GDPR
{
	public static bool Consents() => JuiceGDPR.Consents();

	public static void ShowConsentPopup() => JuiceGDPR.ShowConsentUI();

	public static void RequestGDPRApplicability(Action<bool> callback)
	{
		callback(JuiceGDPR.IsConcernedByGDPR());
	}
}
