using UnityEngine;

/// <summary>
/// Word-wraps text into the TextMesh at spaces. wrapWidth uses the units of WidthOfTextWithStyle,
/// and 0 disables wrapping.
/// </summary>
public class TextWrapper : MonoBehaviour {

  // fudge factors calibrated based on sample text
  const float kGuiScaleFactor = 0.1f;

  public float wrapWidth;
  public string wrapText = string.Empty;

  TextMesh mTextMesh;
  // tracks text as it's being assembled
  string mLastWrappedText = string.Empty;

  void Awake() {
    mTextMesh = GetComponent<TextMesh>();
  }

  public void TrimWrapAndSetText(string rawText) {
    // Lines accumulate here and reach the mesh only in AddAndSetText.
    mLastWrappedText = string.Empty;
    string text = rawText.Trim();

    if (wrapWidth == 0 || text.Length == 0) {
      AddAndSetText(text);
      return;
    }

    GUIStyle style = new GUIStyle();
    style.font = mTextMesh.font;
    style.fontSize = mTextMesh.fontSize;
    style.fontStyle = mTextMesh.fontStyle;

    while (true) {
      // calculate the width of the whole sentence
      float fullTextWidth = WidthOfTextWithStyle(text, style);
      if (fullTextWidth <= wrapWidth) {
        AddAndSetText(text);
        return;
      }

      // estimate the length of a line (in characters)
      float charsWidth = fullTextWidth / text.Length;
      int startIx = (int)(wrapWidth / charsWidth);

      // find nearby breaks between words before and after the estimated break point
      while (true) {
        int breakBefore, breakAtOrAfter;
        FindBreakMarkersAroundIx(text, startIx, out breakBefore, out breakAtOrAfter);

        // With no space left, the rest stays on one line even if it overflows.
        if (breakBefore < 0 && breakAtOrAfter < 0) {
          // this is the last line
          AddAndSetText(text);
          return;
        }

        // choose a break to adjust within
        if (breakBefore < 0) {
          // only next break available
          string postBreakString = text.Substring(0, breakAtOrAfter);
          fullTextWidth = WidthOfTextWithStyle(postBreakString, style);
          // With no earlier space, the first word is taken once its prefix reaches the width, even
          // if it overflows.
          if (fullTextWidth >= wrapWidth) {
            // add new break here
            AddLine(postBreakString);
            // Trim drops the space at the break so the next line does not start with it.
            text = text.Substring(breakAtOrAfter).Trim();
            break;
          }
          // +1 starts the next search past this space.
          startIx = breakAtOrAfter + 1;
          continue;

        } else if (breakAtOrAfter < 0) {
          // only previous break available
          string sectionString = text.Substring(0, breakBefore);
          fullTextWidth = WidthOfTextWithStyle(sectionString, style);
          if (fullTextWidth <= wrapWidth) {
            // add new break after this one
            AddLine(sectionString);
            text = text.Substring(breakBefore).Trim();
            break;
          }
          // Substring(0, breakBefore) excludes this space, so the next search finds an earlier
          // one.
          startIx = breakBefore;
          continue;

        } else {
          string sectionString;
          // both before break and after break are available
          // see if there's room after the current break
          sectionString = text.Substring(0, breakAtOrAfter);
          fullTextWidth = WidthOfTextWithStyle(sectionString, style);
          // if there's room for any more of text on this line, try again with a later break
          if (fullTextWidth < wrapWidth) {
            startIx = breakAtOrAfter + 1;
            continue;
          }
          // if there's room before the current break, take it
          sectionString = text.Substring(0, breakBefore);
          fullTextWidth = WidthOfTextWithStyle(sectionString, style);
          if (fullTextWidth <= wrapWidth) {
            // add new break here
            AddLine(sectionString);
            text = text.Substring(breakBefore).Trim();
            break;
          }
          startIx = breakBefore;
          continue;

        }
      }
    }
  }

  void AddLine(string text, bool andNewLine = true) {
    mLastWrappedText += text;
    if (andNewLine) {
      mLastWrappedText += '\n';
    }
  }

  void AddAndSetText(string text) {
    AddLine(text, andNewLine: false);
    mTextMesh.text = mLastWrappedText;
  }

  // returns index of break character before or at text[index], or -1
  // returns index of break character at or after text[index], or -1
  static void FindBreakMarkersAroundIx(string text, int ix, out int breakBefore, out int breakAtOrAfter) {
    breakAtOrAfter = text.Substring(ix).IndexOf(' ');
    bool foundAfter = breakAtOrAfter >= 0;
    if (foundAfter) {
      breakAtOrAfter = breakAtOrAfter + ix;
    }
    // Searches only text[0..ix-1], so a space at ix is reported only as breakAtOrAfter.
    breakBefore = text.Substring(0, ix).LastIndexOf(' ');
  }

  float WidthOfTextWithStyle(string text, GUIStyle style) {
    // CalcSize gives GUI units. These are scaled to mesh units by the fudge factor and
    // characterSize.
    return style.CalcSize(new GUIContent(text)).x * kGuiScaleFactor * mTextMesh.characterSize;
  }

} // class TextWrapper
