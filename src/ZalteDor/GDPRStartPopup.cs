/*
 * Runs the first-launch GDPR consent popup: the OK button works only while the accept check is
 * shown, and pressing it grants consent and closes the popup. Two canvas groups are swapped to
 * show either the main panel or a policy panel, and PolicyText calls the public handlers when a
 * link word is pressed.
 */
namespace ZalteDor {
  using UnityEngine;
  using UnityEngine.UI;

  public sealed class GDPRStartPopup : MonoBehaviour {
    
    [SerializeField]
    private CanvasGroup panel;
    
    [SerializeField]
    private CanvasGroup policy;

    [SerializeField]
    private Text title;
    
    [SerializeField]
    private Button acceptButton;

    [SerializeField]
    private Image acceptCheck;

    [SerializeField]
    private Button okButton;

    [SerializeField]
    private Text okText;
    
    [SerializeField]
    private Color okTextEnabled;

    [SerializeField]
    private Color okTextDisabled;
    
    [SerializeField]
    private Button policyOkButton;
    
    [System.NonSerialized]
    public GameObject eventSystem;
    
    #region MonoBehaviour
    
    private void Awake() {
      title.text = string.Format("{0} GDPR", Application.productName);
      
      acceptButton.onClick.AddListener(OnAcceptClick);
      okButton.onClick.AddListener(OnOKClick);
      
      policyOkButton.onClick.AddListener(OnCalveVelPolicyQuit);
      
      // Alpha, raycast blocking and interactable are set together, so the hidden group neither
      // shows nor catches input.
      panel.alpha = 1f; panel.blocksRaycasts = true; panel.interactable = true;
      policy.alpha = 0f; policy.blocksRaycasts = false; policy.interactable = false;
    }
    
    #endregion
    
    #region Private Methods
    
    private void OnAcceptClick() {
      // Toggles the check and keeps the OK button's interactable state and text colour in step
      // with it.
      if(acceptCheck.enabled) {
        acceptCheck.enabled = false; okButton.interactable = false; okText.color = okTextDisabled;
      } else {
        acceptCheck.enabled = true; okButton.interactable = true; okText.color = okTextEnabled;
      }
    }
    
    private void OnOKClick() {
      JuiceGDPR.SetConsent(true);
      GameObject.Destroy(gameObject);
      // An event system is set here only when JuiceGDPR created one for this popup, so an event
      // system that already existed survives.
      if(eventSystem != null) GameObject.Destroy(eventSystem);
    }
    
    public void OnCalveVelPolicyClick() {
      panel.alpha = 0f; panel.blocksRaycasts = false; panel.interactable = false;
      policy.alpha = 1f; policy.blocksRaycasts = true; policy.interactable = true;
    }
    
    public void OnMoPubPolicyClick() {
      // Opens an external privacy page in the system browser.
      Application.OpenURL("https://www.mopub.com/legal/privacy/");
    }
    
    private void OnCalveVelPolicyQuit() {
      panel.alpha = 1f; panel.blocksRaycasts = true; panel.interactable = true;
      policy.alpha = 0f; policy.blocksRaycasts = false; policy.interactable = false;
    }
    
    #endregion
  }
}
