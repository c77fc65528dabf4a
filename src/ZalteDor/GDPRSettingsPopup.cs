/*
 * Closes a settings popup, optionally withdrawing GDPR consent first; either button destroys the
 * popup and, if set, the event system its opener created for it.
 */
namespace ZalteDor {
  using UnityEngine;
  using UnityEngine.UI;
  
  public sealed class GDPRSettingsPopup : MonoBehaviour {
    
    [SerializeField]
    private Button yesButton;
    
    [SerializeField]
    private Button keepPlayingButton;
    
    [System.NonSerialized]
    public GameObject eventSystem;
    
    #region MonoBehaviour
    
    private void Awake() {
      yesButton.onClick.AddListener(OnYesClick);
      keepPlayingButton.onClick.AddListener(OnKeepPlayingClick);
    }
    
    #endregion
    
    #region Private Methods
    
    private void OnYesClick() {
      // A false consent is saved and broadcast, and JuiceGDPR then opens the start popup again.
      JuiceGDPR.SetConsent(false);
      OnKeepPlayingClick();
    }
    
    private void OnKeepPlayingClick() {
      GameObject.Destroy(gameObject);
      if(eventSystem != null) GameObject.Destroy(eventSystem);
    }
    
    #endregion
    
  }
}
