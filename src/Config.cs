/*
 * Holds the game's fixed settings: app identity, ad unit IDs and pacing, analytics keys, the
 * purchasable product, GDPR countries and the cohort list. Other classes, such as JuiceAnalytics,
 * read them as static members.
 */
using ZalteDor;
using UnityEngine.Purchasing;

// ReSharper disable once InconsistentNaming
public static class Config
{
	public const bool DEBUG_BUILD = false;
	public const bool RESET_ON_START_WHEN_DEBUG = false;

	public const string NAME = "Chilly Snow";
	public const string BUNDLE = "com.calvevel.chilly";
	public const string VERSION = "1.3.2";
	public const int BUILD = 132;

	public const string APPSTORE_IOS_ID = "YOUR_APPSTORE_IOS_ID";

	public const int ASK_FOR_RATING_AFTER_N_GAMES = 15;

	//ADS
	public const string BANNER_AD_UNIT = "YOUR_BANNER_AD_UNIT";
	public const string INTERSTITIAL_AD_UNIT = "YOUR_INTERSTITIAL_AD_UNIT";
	public const string REWARDED_VIDEO_AD_UNIT = "YOUR_REWARDED_VIDEO_AD_UNIT";
	public const MoPubBase.AdPosition BANNER_POSITION = MoPubBase.AdPosition.BottomCenter;
	public const int DELAY_BETWEEN_INTERSTITIALS = 30;
	public const int MAX_GAMES_BETWEEN_INTERSTITIALS = 3;

	/// <summary>
	/// JuiceAnalytics puts a player in a cohort only when a random value is below 0.05 times the
	/// number of non-None cohorts. With only None defined, that threshold is 0, so every player
	/// stays None.
	/// </summary>
	public const float COHORT_PERCENTAGE = 0.05f;

	//GAME ANALYTICS
	public const string GAME_ANALYTICS_IOS_GAME_KEY = "YOUR_IOS_GAME_KEY";
	public const string GAME_ANALYTICS_IOS_SECRET_KEY = "YOUR_IOS_SECRET_KEY";

	public const string GAME_ANALYTICS_ANDROID_GAME_KEY = "YOUR_ANDROID_GAME_KEY";
	public const string GAME_ANALYTICS_ANDROID_SECRET_KEY = "YOUR_ANDROID_SECRET_KEY";

	//PRODUCTS
	public static readonly ProductDescription PREMIUM = new ProductDescription ("chilly_noads", ProductType.NonConsumable, 3.49f);

	/// <summary>
	/// Passes only the premium product's ID and type to the purchasing builder; the price in
	/// PREMIUM is not passed here.
	/// </summary>
	public static void AddAllProducts (ConfigurationBuilder builder)
	{
		builder
			.AddProduct (PREMIUM.ID, PREMIUM.type)
		;
	}

	/// <summary>
	/// Two-letter country codes separated by pipes.
	/// </summary>
	public const string GDPR_COUNTRIES = "AT|BE|BG|HR|CY|CZ|DK|EE|FI|FR|DE|GR|HU|IE|IT|LV|LT|LU|MT|NL|PL|PT|RO|SK|SI|ES|SE|GB|IS|LI|NO|CH";

	/// <summary>
	/// Members after None become cohorts. Their order matters, because JuiceAnalytics picks the
	/// name at index floor(random / 0.05) + 1.
	/// </summary>
	public enum Cohort
	{
		None
	}
}
