/*
 * At startup, checks that a DaldalinAudioMgr component sits on the same object and logs an error
 * if it is missing.
 */
using UnityEngine;

public class AudioManager : GlobalManager<AudioManager>
{
  private void Start()
  {
    DaldalinAudioMgr daldalin_audio = GetComponent<DaldalinAudioMgr>();
    if ( !daldalin_audio ) {
      Debug.LogError( "There should be an DaldalinAudioMgr component on the prefab that has the AudioManager component on it!" );
    }
  }
}
