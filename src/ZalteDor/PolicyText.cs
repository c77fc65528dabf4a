/*
 * Turns presses on a UI Text into link clicks: it finds the character under the pointer from the
 * text's generated glyph quads, widens that character to the surrounding word, and asks the
 * GDPRStartPopup to show the matching policy.
 */
namespace ZalteDor {
  using UnityEngine;
  using UnityEngine.UI;
  using UnityEngine.EventSystems;

  public class PolicyText : MonoBehaviour, IPointerDownHandler {
    
    private Text text;
    
    [SerializeField]
    private GDPRStartPopup popup;
    
    #region MonoBehaviour 

    private void Awake() {
      text = GetComponent<Text>();
    }
    
    #endregion
    
    #region Implements
    
    public void OnPointerDown(PointerEventData eventData) {
      eventData.Use();

      // Not in the hyperlink text object
      int index = GetIndexOfClick(eventData.position - (Vector2) transform.position);
      if (index <= -1) return;

      // Open hyperlink!
      OnClickWord(GetWordAtIndex(text.text, index));

      eventData.Use();
    }
    
    #endregion
    
    #region Private Methods
    
    private void OnClickWord(string word) {
      if(word.Contains("CalveVel")) {
        popup.OnCalveVelPolicyClick();
      } else if(word.Contains("MoPub")) {
        popup.OnMoPubPolicyClick();
      }
    }
  
    private int GetIndexOfClick(Vector2 pos) {
      TextGenerator generator = text.cachedTextGenerator;
      for (int i = 0; i < generator.characterCount; i++) {
        Vector2 charPos = new Vector2(generator.verts[i * 4].position.x, generator.verts[i * 4].position.y);
        Vector2 charPos2 = new Vector2(generator.verts[i * 4 + 2].position.x, generator.verts[i * 4 + 2].position.y);
        // Each character's quad runs from vertex 4i (top-left) to vertex 4i+2 (bottom-right), and
        // the first quad that contains the point wins.
        if (pos.x >= charPos.x && pos.x <= charPos2.x && pos.y <= charPos.y && pos.y >= charPos2.y) {
          return i;
        }
      }

      return -1;
    }
    
    private static string GetWordAtIndex(string text, int index) {
      // In "read CalveVel", index 7 widens to 5..12 and returns "CalveVel"; the pressed character
      // is kept even when it is not a letter, so a press on the space returns "read CalveVel".
      int minIndex = index - 1;
      while (minIndex > -1 && char.IsLetterOrDigit(text[minIndex])) minIndex--;
      minIndex++;

      int maxIndex = index + 1;
      while (maxIndex < text.Length && char.IsLetterOrDigit(text[maxIndex])) maxIndex++;

      return text.Substring(minIndex, maxIndex - minIndex);
    }
    
    #endregion
  }
}
