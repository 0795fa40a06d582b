/*
 * Exposes a native MIDI helper to C# through P/Invoke calls on DaldalinAudioPluginPINVOKE. It
 * supplies byte constants for status, controller, meta and system values. Its static functions
 * classify status bytes, convert tempos and note names, and build packed messages as uint values.
 * Each method forwards its arguments to a native entry point and returns that result unchanged, so
 * the logic itself runs natively. The class has no public constructor, so it is used through its
 * static members. A wrapped instance releases its native memory through Dispose or, failing that,
 * the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {

/// <summary>
/// Holds a native pointer and an ownership flag; disposal deletes the native object only when this
/// wrapper owns it.
/// </summary>
public class Midi : IDisposable {
  /// <summary>
  /// The pointer is wrapped in a HandleRef so this wrapper stays reachable for the length of each
  /// native call that receives it. It is replaced by a zero handle once disposal has run.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is protected so a derived wrapper
  /// can clear it before the base disposal runs.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only binding code wraps pointers it got from native calls. With cMemoryOwn false
  /// the wrapper only borrows the object, and its Dispose frees nothing.
  /// </summary>
  internal Midi(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// This constant and those below are read from the native library once, when the type's static
  /// fields are initialized. The first use of Midi's statics therefore crosses into native code,
  /// and a missing library fails there. Their values are defined only on the native side.
  /// </summary>
  public static readonly byte kNumChannels = DaldalinAudioPluginPINVOKE.CSharp_Midi_kNumChannels_get();
  public static readonly byte kFile_Escape = DaldalinAudioPluginPINVOKE.CSharp_Midi_kFile_Escape_get();
  public static readonly byte kFile_SysEx = DaldalinAudioPluginPINVOKE.CSharp_Midi_kFile_SysEx_get();
  public static readonly byte kFile_Meta = DaldalinAudioPluginPINVOKE.CSharp_Midi_kFile_Meta_get();
  public static readonly byte kMeta_Text = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_Text_get();
  public static readonly byte kMeta_Copyright = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_Copyright_get();
  public static readonly byte kMeta_TrackName = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_TrackName_get();
  public static readonly byte kMeta_InstrumentName = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_InstrumentName_get();
  public static readonly byte kMeta_Lyric = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_Lyric_get();
  public static readonly byte kMeta_Marker = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_Marker_get();
  public static readonly byte kMeta_CuePoint = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_CuePoint_get();
  public static readonly byte kMeta_ChannelPrefix = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_ChannelPrefix_get();
  public static readonly byte kMeta_Port = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_Port_get();
  public static readonly byte kMeta_EndOfTrack = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_EndOfTrack_get();
  public static readonly byte kMeta_Tempo = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_Tempo_get();
  public static readonly byte kMeta_SMPTE = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_SMPTE_get();
  public static readonly byte kMeta_TimeSig = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_TimeSig_get();
  public static readonly byte kMeta_KeySig = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_KeySig_get();
  public static readonly byte kMeta_Special = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMeta_Special_get();
  /// <summary>
  /// The masks are fetched like the other constants, but no code in this class uses them. The
  /// status helpers below do their masking natively.
  /// </summary>
  public static readonly byte kStatusBitMask = DaldalinAudioPluginPINVOKE.CSharp_Midi_kStatusBitMask_get();
  public static readonly byte kMessageTypeMask = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMessageTypeMask_get();
  public static readonly byte kChannelMask = DaldalinAudioPluginPINVOKE.CSharp_Midi_kChannelMask_get();
  public static readonly byte kRealTimeMask = DaldalinAudioPluginPINVOKE.CSharp_Midi_kRealTimeMask_get();
  public static readonly byte kNoteOff = DaldalinAudioPluginPINVOKE.CSharp_Midi_kNoteOff_get();
  public static readonly byte kNoteOn = DaldalinAudioPluginPINVOKE.CSharp_Midi_kNoteOn_get();
  public static readonly byte kPolyPres = DaldalinAudioPluginPINVOKE.CSharp_Midi_kPolyPres_get();
  public static readonly byte kControl = DaldalinAudioPluginPINVOKE.CSharp_Midi_kControl_get();
  public static readonly byte kProgram = DaldalinAudioPluginPINVOKE.CSharp_Midi_kProgram_get();
  public static readonly byte kChanPres = DaldalinAudioPluginPINVOKE.CSharp_Midi_kChanPres_get();
  public static readonly byte kPitch = DaldalinAudioPluginPINVOKE.CSharp_Midi_kPitch_get();
  public static readonly byte kSystem = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSystem_get();
  public static readonly byte kCtrl_Bank = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Bank_get();
  public static readonly byte kCtrl_ModWheel = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_ModWheel_get();
  public static readonly byte kCtrl_Breath = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Breath_get();
  public static readonly byte kCtrl_Volume = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Volume_get();
  public static readonly byte kCtrl_Balance = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Balance_get();
  public static readonly byte kCtrl_Pan = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Pan_get();
  public static readonly byte kCtrl_Expression = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Expression_get();
  public static readonly byte kCtrl_DataCoarse = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_DataCoarse_get();
  public static readonly byte kCtrl_DataFine = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_DataFine_get();
  public static readonly byte kCtrl_Hold = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Hold_get();
  public static readonly byte kCtrl_Portamento = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Portamento_get();
  public static readonly byte kCtrl_Sustenuto = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Sustenuto_get();
  public static readonly byte kCtrl_SoftPedal = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_SoftPedal_get();
  public static readonly byte kCtrl_Legato = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Legato_get();
  public static readonly byte kCtrl_Hold2 = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Hold2_get();
  public static readonly byte kCtrl_RPNFine = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_RPNFine_get();
  public static readonly byte kCtrl_RPNCourse = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_RPNCourse_get();
  public static readonly byte kCtrl_AllSoundOff = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_AllSoundOff_get();
  public static readonly byte kCtrl_Reset = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_Reset_get();
  public static readonly byte kCtrl_AllNotesOff = DaldalinAudioPluginPINVOKE.CSharp_Midi_kCtrl_AllNotesOff_get();
  public static readonly byte kRPN_BendRangeC = DaldalinAudioPluginPINVOKE.CSharp_Midi_kRPN_BendRangeC_get();
  public static readonly byte kRPN_BendRangeF = DaldalinAudioPluginPINVOKE.CSharp_Midi_kRPN_BendRangeF_get();
  public static readonly byte kSys_MTC = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_MTC_get();
  public static readonly byte kSys_SongPos = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_SongPos_get();
  public static readonly byte kSys_SongSelect = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_SongSelect_get();
  public static readonly byte kSys_TuneRequest = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_TuneRequest_get();
  public static readonly byte kSys_EOX = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_EOX_get();
  public static readonly byte kSys_TimingClock = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_TimingClock_get();
  public static readonly byte kSys_Start = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_Start_get();
  public static readonly byte kSys_Continue = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_Continue_get();
  public static readonly byte kSys_Stop = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_Stop_get();
  public static readonly byte kSys_ActiveSense = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_ActiveSense_get();
  public static readonly byte kSys_Reset = DaldalinAudioPluginPINVOKE.CSharp_Midi_kSys_Reset_get();
  /// <summary>
  /// Note and velocity bounds are fetched here, but nothing in this class checks arguments against
  /// them. For example, CreateNoteOnMsg passes any note byte straight through.
  /// </summary>
  public static readonly byte kMinNote = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMinNote_get();
  public static readonly byte kMaxNote = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMaxNote_get();
  public static readonly byte kMaxNumNotes = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMaxNumNotes_get();
  public static readonly byte kMiddleC = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMiddleC_get();
  public static readonly byte kMinVelocity = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMinVelocity_get();
  public static readonly byte kMaxVelocity = DaldalinAudioPluginPINVOKE.CSharp_Midi_kMaxVelocity_get();
  /// <summary>
  /// Integer form of the tick resolution, read once at type initialization like the byte constants.
  /// </summary>
  public static readonly int kTicksPerBeatInt = DaldalinAudioPluginPINVOKE.CSharp_Midi_kTicksPerBeatInt_get();
  /// <summary>
  /// Unlike the readonly fields, kTicksPerBeat and kBeatsPerTick are properties that call native
  /// code on every read. Copy them into a local before a tight loop.
  /// </summary>
  public static float kTicksPerBeat {
    get {
      float ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_kTicksPerBeat_get();
      return ret;
    } 
  }

  public static float kBeatsPerTick {
    get {
      float ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_kBeatsPerTick_get();
      return ret;
    } 
  }

  /// <summary>
  /// Returns a zero HandleRef for null, so native code receives a null pointer instead of the
  /// managed side throwing. Otherwise it returns the wrapper's own handle.
  /// </summary>
  internal static HandleRef getCPtr(Midi obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: runs Dispose when a caller did not, so an owned native object is still freed,
  /// though on the finalizer thread.
  /// </summary>
  ~Midi() {
    Dispose();
  }

  /// <summary>
  /// A second call finds the handle already zeroed and the flag cleared, so it deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    // Locking the instance stops two threads that dispose at once from both passing the ownership
    // check.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before the native delete, so a repeated or derived-class Dispose
        // cannot delete the same pointer again.
        swigCMemOwn = false;
        DaldalinAudioPluginPINVOKE.CSharp_delete_Midi(swigCPtr);
      }
      // Reset even for non-owning wrappers, so later calls pass a zero pointer to native code
      // instead of one that may already be freed.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Once disposal has run, the finalizer has nothing left to do, so it is skipped.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The status checks each forward the byte to native code and return its answer. No byte is
  /// validated here, so any value from 0 to 255 reaches the native side.
  /// </summary>
  public static bool IsStatus(byte arg0) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_IsStatus(arg0);
    return ret;
  }

  /// <summary>
  /// Static overload taking a byte. It does not clash with object.GetType(), which takes no
  /// arguments; call it as Midi.GetType(status).
  /// </summary>
  public static byte GetType(byte status) {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_GetType(status);
    return ret;
  }

  public static bool IsNoteOff(byte status) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_IsNoteOff(status);
    return ret;
  }

  public static bool IsNoteOn(byte status) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_IsNoteOn(status);
    return ret;
  }

  public static bool IsPolyPres(byte status) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_IsPolyPres(status);
    return ret;
  }

  public static bool IsControl(byte status) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_IsControl(status);
    return ret;
  }

  public static bool IsProgram(byte status) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_IsProgram(status);
    return ret;
  }

  public static bool IsChanPres(byte status) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_IsChanPres(status);
    return ret;
  }

  public static bool IsPitch(byte status) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_IsPitch(status);
    return ret;
  }

  public static bool IsSystem(byte status) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_IsSystem(status);
    return ret;
  }

  /// <summary>
  /// Both tempo conversions run natively. BPMToTempo returns an int, so passing a bpm through
  /// BPMToTempo and then TempoToBPM need not give back the exact float whenever the tempo for that
  /// bpm is not a whole number.
  /// </summary>
  public static float TempoToBPM(int usPerBeat) {
    float ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_TempoToBPM(usPerBeat);
    return ret;
  }

  public static int BPMToTempo(float bpm) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_BPMToTempo(bpm);
    return ret;
  }

  /// <summary>
  /// Channel extraction is native too; the result is not checked against kNumChannels here.
  /// </summary>
  public static byte GetChannel(byte status) {
    byte ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_GetChannel(status);
    return ret;
  }

  public static bool HasData(byte status) {
    bool ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_HasData(status);
    return ret;
  }

  /// <summary>
  /// Combines three message bytes and a time offset into one 32-bit value. Four bytes fill a uint
  /// exactly, and the layout is set by the native side.
  /// </summary>
  public static uint PackMsg(byte iStatusByte, byte iDataByte1, byte iDataByte2, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_PackMsg(iStatusByte, iDataByte1, iDataByte2, iTimeOffset);
    return ret;
  }

  /// <summary>
  /// Takes the type and the channel as separate bytes rather than one combined status byte. None of
  /// the Create*Msg builders range-check their bytes on this side.
  /// </summary>
  public static uint CreateEventMsg(byte iType, byte iChannel, byte iData1, byte iData2, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_CreateEventMsg(iType, iChannel, iData1, iData2, iTimeOffset);
    return ret;
  }

  public static uint CreateNoteOnMsg(byte iChannel, byte iNoteNum, byte iVelocity, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_CreateNoteOnMsg(iChannel, iNoteNum, iVelocity, iTimeOffset);
    return ret;
  }

  public static uint CreateNoteOffMsg(byte iChannel, byte iNoteNum, byte iVelocity, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_CreateNoteOffMsg(iChannel, iNoteNum, iVelocity, iTimeOffset);
    return ret;
  }

  public static uint CreateChannelPanMsg(byte iChannel, byte iPosition, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_CreateChannelPanMsg(iChannel, iPosition, iTimeOffset);
    return ret;
  }

  public static uint CreateChannelVolumeMsg(byte iChannel, byte iVolume, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_CreateChannelVolumeMsg(iChannel, iVolume, iTimeOffset);
    return ret;
  }

  public static uint CreateBankChMsg(byte iChannel, byte iBank, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_CreateBankChMsg(iChannel, iBank, iTimeOffset);
    return ret;
  }

  public static uint CreatePgmChMsg(byte iChannel, byte iPgm, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_CreatePgmChMsg(iChannel, iPgm, iTimeOffset);
    return ret;
  }

  /// <summary>
  /// The two CreatePitchMsg overloads call separate native entry points. This one takes raw fine
  /// and coarse bytes; the other takes a float delta and converts it natively.
  /// </summary>
  public static uint CreatePitchMsg(byte iChannel, byte iFine, byte iCoarse, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_CreatePitchMsg__SWIG_0(iChannel, iFine, iCoarse, iTimeOffset);
    return ret;
  }

  public static uint CreatePitchMsg(byte iChannel, float delta, byte iTimeOffset) {
    uint ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_CreatePitchMsg__SWIG_1(iChannel, delta, iTimeOffset);
    return ret;
  }

  /// <summary>
  /// Returns an sbyte, so any native result must fit in -128 to 127. The name string is marshalled
  /// as given.
  /// </summary>
  public static sbyte GetNoteNumberFromNoteName(string inName) {
    sbyte ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_GetNoteNumberFromNoteName(inName);
    return ret;
  }

  /// <summary>
  /// The style is sent as its int value, so the enum's member order must match what native code
  /// expects: Sharp is 0, Flat 1, SharpAndFlat 2.
  /// </summary>
  public static string GetNoteNameFromNoteNumber(byte midiNoteNumber, Midi.NoteNameEnharmonicStyle style) {
    string ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_GetNoteNameFromNoteNumber(midiNoteNumber, (int)style);
    return ret;
  }

  public static int GetNoteOctaveFromNoteNumber(byte midiNoteNumber) {
    int ret = DaldalinAudioPluginPINVOKE.CSharp_Midi_GetNoteOctaveFromNoteNumber(midiNoteNumber);
    return ret;
  }

  /// <summary>
  /// Members use implicit numbering from 0; inserting or reordering them changes the integers that
  /// GetNoteNameFromNoteNumber sends to native code.
  /// </summary>
  public enum NoteNameEnharmonicStyle {
    kNoteNameEnharmonicStyleSharp,
    kNoteNameEnharmonicStyleFlat,
    kNoteNameEnharmonicStyleSharpAndFlat
  }

}

}
