using System;

namespace Daldalin.Audio
{
// -----------------------------------------------------------------------------
// enummusicUnmutePoint_generated 
// -----------------------------------------------------------------------------
public enum MusicUnmutePoint
{
  kUnmutePoint_Immediate,
  kUnmutePoint_NextSixteenth,
  kUnmutePoint_NextEigth,
  kUnmutePoint_NextQuarter,
  kUnmutePoint_NextDownbeat // note: immediate if we're synced to beats
}

// -----------------------------------------------------------------------------
// enummusicTimelineMapping_generated 
// -----------------------------------------------------------------------------
public enum MusicTimelineMapping
{
  kTimelineMapping_FromStart        = 1,
  kTimelineMapping_FromNextDownbeat = 2,
  kTimelineMapping_FromSectionMarkers = 3, // Sunspot style: only between section markers
  kTimelineMapping_FromNearestBeat  = 4, // Sunspot style: to nearest beat marker
  /// <summary>
  /// Start positions 1-4 sit in the low byte, and flags such as OneShot sit above it. For example,
  /// FromNextDownbeat|OneShot is 0x102, and masking it gives back 2.
  /// </summary>
  kTimelineMapping_PositionMask     = 0xff, // Used to mask out the mapping flags and just get the start position

  kTimelineMapping_OneShot          = 0x100, // After it's finished, don't loop

  /// <summary>
  /// This is int.MaxValue. Masking it with PositionMask yields 0xff, which matches none of the
  /// start positions.
  /// </summary>
  kTimelineMapping_NO_MAP           = 0x7fffffff
}

// -----------------------------------------------------------------------------
// enummusicSyncOptions_generated 
// -----------------------------------------------------------------------------
public enum MusicSyncOptions
{
  kSync_Wild, // No syncing
  kSync_Master,
  kSync_Slave
}

public enum PlayArgsTypes
{
  kPlayArgsTypeBasic,
  kPlayArgsTypeMusic
}

/// <summary>
/// Same arguments as MidiPlayCursorInterface.OnMidiMessage, plus a trailing IntPtr obj.
/// </summary>
public delegate void MidiMessageCallback(int trackIndex, int tick, uint status, uint data1, uint data2, IntPtr obj);

public delegate void MidiTextCallback(int trackIndex, int tick, string text, uint type, IntPtr obj);

public interface MidiPlayCursorInterface
{
  void OnMidiMessage(int trackIndex, int tick, uint status, uint data1, uint data2);
  void OnText(int trackIndex, int tick, string text, uint type);
}
} // End namespace Daldalin.Audio
