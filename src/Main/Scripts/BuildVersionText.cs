using UnityEngine;
using System.Text.RegularExpressions;

public class BuildVersionText : MonoBehaviour {

  public TextAsset versionDta;

  // HACK: only log to the console once, since we have multiple instances of this
  // class (e.g. in both normal and Shequencer versions of SettingsMenu)
  static bool hasLogged = false;

  // Use this for initialization
  void Start () {
    // Expects text like (version "Build: X")(sync_changelist Y). If nothing matches, both groups
    // are empty and the label reads " @ ".
    Match match = Regex.Match(versionDta.text, @".*\(version ""Build: (.*)""\)\(sync_changelist (.*)\).*");
    string buildId = match.Groups[1].Value;
    string changelist = match.Groups[2].Value;
    string displayedVersion = buildId + " @ " + changelist;
    GetComponent<UnityEngine.UI.Text>().text = displayedVersion;

    if (!hasLogged) {
      Debug.Log("Build: " + buildId + " @ CL" + changelist);
      hasLogged = true;
    }
  }
}
