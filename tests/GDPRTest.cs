/*
 * Checks GDPR consent by locale: an EU player consents in the start popup through Accept then OK,
 * and the consent holds at a second start; the settings popup keeps or withdraws it; the policy
 * text's words open a panel or a page; a player outside the EU consents without a popup.
 */
using System;
using UnityEngine;
using Xunit;

public class GDPRTest : GameTest
{
	/// <summary>
	/// InOwnProcess passes this as LANG to the child process; the theory below shows LANG deciding
	/// whether the GDPR applies.
	/// </summary>
	private const string EU = "de_DE.UTF-8";

	[Fact]
	public void EuPlayerConsentsInTheStartPopupOnce()
	{
		if (InOwnProcess(EU, starts: 2))
			return;

		Example.Boot();
		Engine.Wait(1f);
		// Both starts share one PlayerPrefs file, so the second start finds the first start's
		// consent and shows no popup.
		if (start == 2)
		{
			Assert.Null(GameObject.Find("GDPRStartPopup"));
			Assert.True(GDPR.Consents());
			return;
		}

		Assert.NotNull(GameObject.Find("GDPRStartPopup"));
		Example.Command("click OKButton");
		Assert.False(GDPR.Consents());

		// Two Accept clicks then OK still give no consent, while one more Accept then OK does: the
		// test expects Accept to toggle.
		Example.Command("click AcceptButton");
		Example.Command("click AcceptButton");
		Example.Command("click OKButton");
		Assert.False(GDPR.Consents());

		Example.Command("click AcceptButton");
		Example.Command("click OKButton");
		Assert.True(GDPR.Consents());
		Assert.Null(GameObject.Find("GDPRStartPopup"));
		Assert.Single(Logged("[MoPub] GrantConsent"));
	}

	[Fact]
	public void SettingsPopupYesWithdrawsConsentAndReopensTheStartPopup()
	{
		if (InOwnProcess(EU))
			return;

		Example.Boot();
		Engine.Wait(1f);
		Example.Command("click AcceptButton");
		Example.Command("click OKButton");

		Example.Command("click GDPRButton");
		Example.Command("click KeepPlayingButton");
		Assert.Null(GameObject.Find("GDPRSettingsPopup"));
		Assert.True(GDPR.Consents());

		Example.Command("click GDPRButton");
		Example.Command("click YesButton");
		Assert.False(GDPR.Consents());
		Assert.Null(GameObject.Find("GDPRSettingsPopup"));
		Assert.NotNull(GameObject.Find("GDPRStartPopup"));
		Assert.Equal(2, Logged("[MoPub] RevokeConsent").Length);
	}

	[Fact]
	public void PolicyWordsShowThePolicyPanelOrOpenTheAdNetworksPolicy()
	{
		if (InOwnProcess(EU))
			return;

		Example.Boot();
		var panel = GameObject.Find("Panel").GetComponent<CanvasGroup>();
		var policy = GameObject.Find("Policy").GetComponent<CanvasGroup>();

		// The x coordinate picks the word tapped: at 445 the policy panel replaces the main one
		// (alphas 0 and 1); at 75 the ad network's policy is opened by URL and the alphas stay.
		Example.Command("tap PolicyText 445 10");
		Assert.Equal((0f, 1f), (panel.alpha, policy.alpha));

		Example.Command("click PolicyOKButton");
		Assert.Equal((1f, 0f), (panel.alpha, policy.alpha));

		Example.Command("tap PolicyText 75 10");
		Assert.Single(Logged("OpenURL https://www.mopub.com/legal/privacy/"));
		Assert.Equal((1f, 0f), (panel.alpha, policy.alpha));
	}

	[Fact]
	public void PlayerOutsideTheEuConsentsWithoutPopup()
	{
		if (InOwnProcess("en_US.UTF-8"))
			return;

		Example.Boot();

		Assert.Null(GameObject.Find("GDPRStartPopup"));
		Assert.True(GDPR.Consents());
	}

	[Theory]
	[InlineData("DE", true)]
	[InlineData("fr_FR.UTF-8", true)]
	[InlineData("en_US.UTF-8", false)]
	public void ApplicabilityFollowsTheRegion(string lang, bool concerned)
	{
		// This changes LANG of the runner itself, which child processes never see because
		// InOwnProcess sets theirs; answer stays null, equal to neither bool, unless the callback
		// runs before RequestGDPRApplicability returns.
		Environment.SetEnvironmentVariable("LANG", lang);
		bool? answer = null;

		GDPR.RequestGDPRApplicability(applies => answer = applies);

		Assert.Equal(concerned, answer);
	}
}
