/*
 * Tracks whether the player has given GDPR consent and tells registered listeners. At startup it
 * checks the device region against a fixed list of country codes: outside the list, consent is
 * assumed true and never saved; inside it, the saved value is loaded and the start popup appears
 * when that value is false. SetConsent saves and broadcasts a new value and reopens the start
 * popup whenever consent is withdrawn.
 */
namespace ZalteDor {
  using System.Collections.Generic;
  using System.Linq;
  using UnityEngine;

  public sealed class JuiceGDPR : Essential<JuiceGDPR> {
    
    #region Constants
    
    private const string CONSENT_KEY = "lfopeszffdkreopfkjio";
    
    #endregion
    
    #region Private Static Variables

    private static readonly HashSet<IGDPRCallback> callbacks = new HashSet<IGDPRCallback>();
    /// <summary>
    /// Stays false until Awake runs, so Consents() returns false before then.
    /// </summary>
    private static bool consent;
    
    #endregion
    
    #region Private Variables
    #endregion
    
    #region MonoBehaviour
    
    protected override void Awake() {
      base.Awake();
      
      if(IsConcernedByGDPR()) {
        consent = Data.LoadBool(CONSENT_KEY, false);
        Device.Log("JuiceGDPR : User is concerned by GDPR, and his consent is " + consent.ToString().ToUpper());
        if(consent == false) {
          ShowStartConsentUI();
        }
      } else {
        consent = true;
        Device.Log("JuiceGDPR : User is NOT concerned by GDPR");
      }
    }
    
    #endregion
    
    #region Public Static Methods
    
    public static void RegisterCallback(IGDPRCallback callback) {
      if(callbacks.Contains(callback) == false) callbacks.Add(callback);
      // The listener is called at once with the current value, so a late listener does not wait
      // for the next change.
      callback.OnConsentChanged(consent);
    }
    
    public static void UnregisterCallback(IGDPRCallback callback) {
      if(callbacks.Contains(callback) == true) callbacks.Remove(callback);
    }
    
    public static bool Consents() {
      return consent;
    }
    
    public static void SetConsent(bool _consent) {
      consent = _consent;
      Data.SaveBool(CONSENT_KEY, _consent);
      
      // Listeners must not register or unregister during this loop, since changing a HashSet while
      // it is enumerated throws.
      foreach(var callback in callbacks)
        callback.OnConsentChanged(_consent);
        
      Device.Log("User changed consent to " + _consent.ToString().ToUpper());
        
      if(_consent == false) {
        ShowStartConsentUI();
      }
    }
    
    private static void ShowStartConsentUI() {
      // Needs a prefab named GDPRStartPopup in a Resources folder, carrying a GDPRStartPopup
      // component.
      GameObject popupPrefab = Resources.Load<GameObject>("GDPRStartPopup");
      var popup = GameObject.Instantiate(popupPrefab).GetComponent<GDPRStartPopup>();
      
      var eventSystem = GameObject.FindObjectOfType<UnityEngine.EventSystems.EventSystem>();
      // An event system is created only when the scene has none, and only that one is handed to
      // the popup to destroy when it closes.
      if(eventSystem == null) {
        popup.eventSystem = new GameObject("EventSystem", typeof(UnityEngine.EventSystems.EventSystem), typeof(UnityEngine.EventSystems.StandaloneInputModule));
      }
    }
    
    public static void ShowConsentUI() {
      GameObject popupPrefab = Resources.Load<GameObject>("GDPRSettingsPopup");
      var popup = GameObject.Instantiate(popupPrefab).GetComponent<GDPRSettingsPopup>();
      
      var eventSystem = GameObject.FindObjectOfType<UnityEngine.EventSystems.EventSystem>();
      if(eventSystem == null) {
        popup.eventSystem = new GameObject("EventSystem", typeof(UnityEngine.EventSystems.EventSystem), typeof(UnityEngine.EventSystems.StandaloneInputModule));
      }
    }
    
    public static bool IsConcernedByGDPR() {
      var region = PreciseLocale.GetRegion();
      
      // For example, "FR" matches directly and "en_GB" matches through its part after the
      // underscore, "GB"; "US" and lower-case "gb" do not match, since the comparison is exact.
      return GDPR_COUNTRIES.Split('|').Contains(region) || ( region.Contains("_") && GDPR_COUNTRIES.Split('|').Contains(region.Split('_')[1]));
    }
    
    #endregion
    
    #region Private Static Methods
    #endregion
    
    #region Countries
    
    private const string GDPR_COUNTRIES = "AT|BE|BG|HR|CY|CZ|DK|EE|FI|FR|DE|GR|HU|IE|IT|LV|LT|LU|MT|NL|PL|PT|RO|SK|SI|ES|SE|GB|IS|LI|NO|CH";
    
    #endregion
    
    #region Public Methods
    #endregion
    
    #region Private Methods
    #endregion
  }
}
