/*
 * Counts finished runs in persistent storage and asks the player for a store rating once the count
 * reaches Config.ASK_FOR_RATING_AFTER_N_GAMES. Awake loads the count and configures the rating
 * dialog, OnEndRun raises and saves the count, and OnRefresh decides whether to show the dialog.
 */
using UnityEngine;

public sealed class JuiceRater : Essential<JuiceRater> {

  #region Constants

  private const string GAME_COUNT_KEY = "pelrtyfudnajeyrhtlso";

  #endregion Constants

  #region Private Static Variables

  private static int gameCount;

  #endregion Private Static Variables

  #region MonoBehaviour

  protected override void Awake() {
    if(ShouldBeDisabled()) {
      DestroyImmediate(gameObject);
      return;
    }
    
    base.Awake();
    
    // Defaults to 0 when nothing has been saved yet, so the count starts from zero on a first
    // launch.
    gameCount = Data.LoadInt(GAME_COUNT_KEY, 0);
    
    PaperPlaneTools.RateBox rateBox = PaperPlaneTools.RateBox.Instance;
    
    string storeUrl = PaperPlaneTools.RateBox.GetStoreUrl("YOUR_ITUNES_APP_ID", "YOUR_GOOGLE_PLAY_PACKAGE_NAME");
    // Sets delays of 60 seconds after install and after launch, a postpone cooldown of 60 * 60 =
    // 3600 seconds, and a required internet connection.
    PaperPlaneTools.RateBoxConditions conditions = new PaperPlaneTools.RateBoxConditions() {
      MinSessionCount = 0,
      MinCustomEventsCount = 0,
      DelayAfterInstallInSeconds = 60,
      DelayAfterLaunchInSeconds = 60,
      PostponeCooldownInSeconds = 60 * 60,
      RequireInternetConnection = true
    };
    PaperPlaneTools.RateBoxTextSettings textSettings = new PaperPlaneTools.RateBoxTextSettings() {
      Title = "Like the game?",
      RateButtonTitle = "Rate",
      RejectButtonTitle = "No, thanks",
      PostponeButtonTitle = "Later",
      Message = "Please take a moment to rate us."
    };
    

    rateBox.Init(storeUrl, conditions, textSettings, new PaperPlaneTools.RateBoxSettings() {
      UseIOSReview = true
    });
  }

  protected override void OnEndRun() {
    gameCount++;
    Data.SaveInt(GAME_COUNT_KEY, gameCount);
  }
  
  protected override void OnRefresh() {
    if(gameCount >= Config.ASK_FOR_RATING_AFTER_N_GAMES) {
      // With a threshold of 3, the dialog is requested at exactly 3 games, and at 4 or more games
      // only after a run flagged isBest.
      if(gameCount == Config.ASK_FOR_RATING_AFTER_N_GAMES || Neuron.GetCurrentRun().isBest) {
        Device.Log("RATER : Showing");
        PaperPlaneTools.RateBox.Instance.Show();
      }
    }
  }

  #endregion MonoBehaviour

  #region Private Static Methods

  private static bool ShouldBeDisabled() {
    return false;
  }

  #endregion Private Static Methods

  #region Public Methods

  #endregion Public Methods

  #region Private Methods

  #endregion Private Methods
}
