/// <summary>
/// Holds Unity tag strings as constants; VOManager passes the two player tags to
/// FindGameObjectWithTag.
/// </summary>
public class Tags {

  public const string audioMgr = "AudioMgr";
  public const string gameController = "GameController";
  public const string playerThis = "ThisPlayer";
  public const string playerOther = "OtherPlayer";
  public const string playerPopup = "PlayerPopup";
  public const string venueAnimator = "VenueAnimator";

} // end class Tags
