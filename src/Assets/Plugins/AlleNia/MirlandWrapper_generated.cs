/*
 * Lists the kMir result codes. Success and progress states come first, followed by errors for
 * missing or unreadable audio files, song length limits, beat detection and cache writes.
 */
namespace Daldalin.Audio
{
  // -----------------------------------------------------------------------------
  // enummirRetCode_generated 
  // -----------------------------------------------------------------------------
public enum MirRetCode
{
  kMirOK,
  kMirYes,
  kMirNo,
  kMirWorking,
  kMirDone,
  kMirCanceled,
  kMirErrAudioFileNotFound,
  kMirErrCantReadAudioFile,
  kMirErrSongTooShort,
  kMirErrSongTooLong,
  kMirErrNoBeats,
  kMirErrCantWriteToCache
}

} // End namespace Daldalin.Audio
