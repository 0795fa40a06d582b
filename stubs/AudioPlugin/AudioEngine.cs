// Stands in for the native audio plugin (DaldalinAudioPlugin) behind the SWIG binding: the entry points the game reaches,
// doing the plain work of an audio engine without sound output. Sounds and music are handles on emitters (every event path
// plays, as there are no banks), with their parameters; music runs on a timeline clock advanced by game time at Poll, a
// slave in step with its master; a music resource is a file, whose Standard MIDI File note messages are the music's content
// and are sent to the music's MIDI play cursors as its position passes them. Starts and stops are printed to the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {
partial class DaldalinAudioPluginPINVOKE {
  const int kTicksPerBeat = 480;

  class Msg { public int track, tick; public uint status, data1, data2; }
  class Content { public string path; public List<Msg> msgs = new List<Msg>(); public int length; }
  class Routing { public string eventName; }
  class Args { public string name; public IntPtr emitter; public bool paused; public uint master; public int sync, mapping, unmute; public IntPtr routing; }
  class Lock { public uint handle; }
  class Pos { public int ticks; }
  class Cursor { public MidiMessageCallback message; public MidiTextCallback text; public IntPtr obj; }
  class Snd {
    public uint handle; public string name; public IntPtr emitter, ptr; public bool music;
    public Dictionary<string, float> parameters = new Dictionary<string, float>();
    public Snd master; public Content content; public List<Cursor> cursors = new List<Cursor>();
    public double tick; public int lengthTicks, contentTick; public float bpm = 120f;
    public int ContentTick() { return (content != null && content.length > 0) ? (int)tick % content.length : (int)tick; }
  }

  static readonly object sLock = new object();
  static readonly Dictionary<IntPtr, object> sObjects = new Dictionary<IntPtr, object>();
  static readonly SortedDictionary<uint, Snd> sSounds = new SortedDictionary<uint, Snd>();
  static long sNextPtr;
  static uint sNextHandle;
  static readonly IntPtr sEmitter = New("2D emitter");
  static TextCallback sPrint;

  static IntPtr New(object o) { lock (sLock) { IntPtr p = new IntPtr(++sNextPtr); sObjects[p] = o; return p; } }
  static T Get<T>(IntPtr p) where T : class { lock (sLock) { object o; return sObjects.TryGetValue(p, out o) ? o as T : null; } }
  static void Delete(HandleRef r) { lock (sLock) { sObjects.Remove(r.Handle); } }
  static Snd Find(uint h) { lock (sLock) { Snd s; return sSounds.TryGetValue(h, out s) ? s : null; } }
  static void Print(string text) { if (sPrint != null) sPrint(text); else UnityEngine.Debug.Log(text); }

  // ---- Plugin ----
  public static void CSharp_RegisterCallbacks(TextCallback a0, TextCallback a1, TextCallback a2) { sPrint = a0; }
  public static void CSharp_Init(string a0, bool a1) { Clear(); Print("Audio: started (resources in " + a0 + ")"); }
  public static void CSharp_Terminate() { Clear(); Print("Audio: terminated"); }
  static void Clear() {
    lock (sLock) { sSounds.Clear(); sObjects.Clear(); sObjects[sEmitter] = "2D emitter"; }
  }

  public static void CSharp_Poll() {
    float seconds = UnityEngine.Time.deltaTime;
    var calls = new List<KeyValuePair<Cursor, Msg>>();
    lock (sLock) {
      foreach (Snd s in sSounds.Values) {
        if (!s.music) continue;
        if (s.master != null) s.tick = s.master.tick;
        else {
          s.tick += seconds * s.bpm / 60f * kTicksPerBeat;
          if (s.lengthTicks > 0) s.tick %= s.lengthTicks;
        }
        int from = s.contentTick, to = s.ContentTick();
        s.contentTick = to;
        if (s.content == null || s.cursors.Count == 0) continue;
        foreach (Msg m in s.content.msgs) {
          if (to >= from ? (m.tick >= from && m.tick < to) : (m.tick >= from || m.tick < to)) {
            foreach (Cursor c in s.cursors) calls.Add(new KeyValuePair<Cursor, Msg>(c, m));
          }
        }
      }
    }
    foreach (var call in calls) {
      Msg m = call.Value;
      call.Key.message(m.track, m.tick, m.status, m.data1, m.data2, call.Key.obj);
    }
  }

  // ---- Sounds and music ----
  public static IntPtr CSharp_SoundManager_GetTheDefault2DEmitter() { return sEmitter; }

  static uint Start(Snd s, string what) {
    lock (sLock) {
      s.handle = ++sNextHandle;
      s.ptr = New(s);
      sSounds[s.handle] = s;
    }
    Print("Audio: play " + what + " (#" + s.handle + ")");
    return s.handle;
  }

  public static uint CSharp_AudioEmitterCom_PlaySound__SWIG_1(HandleRef a0, string a1) {
    return Start(new Snd { name = a1, emitter = a0.Handle }, "sound " + a1);
  }

  public static uint CSharp_AudioEmitterCom_PlayMusic__SWIG_3(HandleRef a0, string a1, int a2) {
    return Start(new Snd { name = a1, emitter = a0.Handle, music = true }, "music " + a1 + " (" + (MusicSyncOptions)a2 + ")");
  }

  public static uint CSharp_AudioEmitterCom_PlayMusic__SWIG_0(HandleRef a0, HandleRef a1) {
    Args a = Get<Args>(a1.Handle);
    Snd s = new Snd { name = a.name, emitter = a0.Handle, music = true };
    if ((MusicSyncOptions)a.sync == MusicSyncOptions.kSync_Slave) s.master = Find(a.master);
    lock (sLock) {
      foreach (object o in sObjects.Values) {
        Content c = o as Content;
        if (c != null && Path.GetFileName(c.path) == a.name) s.content = c;
      }
    }
    if (s.master != null) s.tick = s.master.tick;
    s.contentTick = s.ContentTick();
    Routing r = Get<Routing>(a.routing);
    return Start(s, "music " + a.name + (r != null && r.eventName != null ? " on " + r.eventName : "")
      + (s.master != null ? " in step with #" + a.master : ""));
  }

  public static bool CSharp_Sound_IsValid(uint a0) { return Find(a0) != null; }

  // ends a sound without a line in the log; null when it isn't playing
  static Snd Remove(uint h) {
    lock (sLock) {
      Snd s = Find(h);
      if (s == null) return null;
      sSounds.Remove(h);
      sObjects.Remove(s.ptr);
      return s;
    }
  }

  public static bool CSharp_Sound_Stop(uint a0) {
    Snd s = Remove(a0);
    if (s == null) return false;
    Print("Audio: stop " + (s.music ? "music " : "sound ") + s.name + " (#" + a0 + ")");
    return true;
  }

  // stops the emitter's sounds without a line for each
  public static void CSharp_AudioEmitterCom_StopAllSounds(HandleRef a0) {
    List<uint> handles = new List<uint>();
    lock (sLock) {
      foreach (Snd s in sSounds.Values) if (s.emitter == a0.Handle) handles.Add(s.handle);
    }
    foreach (uint h in handles) Remove(h);
  }

  public static void CSharp_Sound_SetParameter(uint a0, string a1, float a2) {
    Snd s = Find(a0);
    if (s != null) lock (sLock) s.parameters[a1] = a2;
  }

  // ---- Music timeline ----
  public static IntPtr CSharp_new_MusicHandleLock__SWIG_2(uint a0) { return New(new Lock { handle = a0 }); }
  public static void CSharp_delete_MusicHandleLock(HandleRef a0) { Delete(a0); }
  public static void CSharp_MusicHandleLock_Release(HandleRef a0) { }
  public static bool CSharp_MusicHandleLock_OK(HandleRef a0) {
    Snd s = Find(Get<Lock>(a0.Handle).handle);
    return s != null && s.music;
  }
  public static IntPtr CSharp_MusicHandleLock_GetMusicTimelineGenerator(HandleRef a0) {
    Snd s = Find(Get<Lock>(a0.Handle).handle);
    return (s != null && s.music && s.name.EndsWith(".musictimeline")) ? s.ptr : IntPtr.Zero;
  }
  public static void CSharp_MusicTimelineGenerator_SetLengthTimeSigAndTempo__SWIG_0(HandleRef a0, int a1, float a2, int a3, int a4) {
    Snd s = Get<Snd>(a0.Handle);
    lock (sLock) {
      s.bpm = a2;
      s.lengthTicks = a1 * a3 * kTicksPerBeat * 4 / a4;
    }
  }

  public static IntPtr CSharp_Music_GetCurrentSongPos(uint a0) {
    Snd s = Find(a0);
    return New(new Pos { ticks = s == null ? 0 : s.ContentTick() });
  }
  public static int CSharp_SongPos_GetElapsedTicks(HandleRef a0) { return Get<Pos>(a0.Handle).ticks; }
  public static void CSharp_delete_SongPos(HandleRef a0) { Delete(a0); }

  // ---- MIDI play cursors ----
  public static IntPtr CSharp_new_MidiPlayCursor() { return New(new Cursor()); }
  public static void CSharp_MidiPlayCursor_SetCallbacks(HandleRef a0, MidiMessageCallback a1, MidiTextCallback a2, IntPtr a3) {
    Cursor c = Get<Cursor>(a0.Handle);
    c.message = a1; c.text = a2; c.obj = a3;
  }
  public static void CSharp_delete_MidiPlayCursor(HandleRef a0) {
    Cursor c = Get<Cursor>(a0.Handle);
    lock (sLock) foreach (Snd s in sSounds.Values) s.cursors.Remove(c);
    Delete(a0);
  }
  public static bool CSharp_Music_RegisterLowResMidiPlayCursor(uint a0, HandleRef a1) {
    Snd s = Find(a0);
    if (s == null || !s.music) return false;
    lock (sLock) s.cursors.Add(Get<Cursor>(a1.Handle));
    return true;
  }
  public static void CSharp_Music_UnregisterMidiPlayCursor(uint a0, HandleRef a1) {
    Snd s = Find(a0);
    if (s != null) lock (sLock) s.cursors.Remove(Get<Cursor>(a1.Handle));
  }

  // ---- Resources ----
  public static IntPtr CSharp_LoadResource(string a0) {
    Content c = new Content { path = a0 };
    if (File.Exists(a0) && File.ReadAllText(a0).StartsWith("MThd")) {
      var file = new NAudio.Midi.MidiFile(a0, false);
      for (int track = 0; track < file.Tracks; track++) {
        foreach (NAudio.Midi.MidiEvent e in file.Events[track]) {
          int tick = (int)(e.AbsoluteTime * kTicksPerBeat / file.DeltaTicksPerQuarterNote);
          c.length = Math.Max(c.length, tick);
          int msg = e.GetAsShortMessage();
          if ((msg & 0xE0) == 0x80) {
            c.msgs.Add(new Msg { track = track, tick = tick, status = (uint)(msg & 0xFF), data1 = (uint)(msg >> 8 & 0xFF), data2 = (uint)(msg >> 16 & 0xFF) });
          }
        }
      }
      int bar = 4 * kTicksPerBeat;
      c.length = Math.Max(bar, (c.length + bar - 1) / bar * bar);
      foreach (Msg m in c.msgs) m.tick %= c.length; // what ends the loop comes at the start of the next
    }
    return New(c);
  }
  public static bool CSharp_UnloadResource__SWIG_1(HandleRef a0) {
    lock (sLock) return sObjects.Remove(a0.Handle);
  }

  // ---- Play arguments ----
  public static IntPtr CSharp_new_PlayMusicArgs__SWIG_0() { return New(new Args { routing = New(new Routing()), sync = (int)MusicSyncOptions.kSync_Master }); }
  public static void CSharp_delete_PlayMusicArgs(HandleRef a0) {
    lock (sLock) {
      Args a = Get<Args>(a0.Handle);
      if (a != null) sObjects.Remove(a.routing);
      sObjects.Remove(a0.Handle);
    }
  }
  public static void CSharp_PlayMusicArgs_masterHandle_set(HandleRef a0, uint a1) { Get<Args>(a0.Handle).master = a1; }
  public static void CSharp_PlayMusicArgs_syncOption_set(HandleRef a0, int a1) { Get<Args>(a0.Handle).sync = a1; }
  public static void CSharp_PlayMusicArgs_timelineMapping_set(HandleRef a0, int a1) { Get<Args>(a0.Handle).mapping = a1; }
  public static void CSharp_PlayMusicArgs_unmutePoint_set(HandleRef a0, int a1) { Get<Args>(a0.Handle).unmute = a1; }
  public static void CSharp_PlayArgs_emitter_set(HandleRef a0, HandleRef a1) { Get<Args>(a0.Handle).emitter = a1.Handle; }
  public static void CSharp_PlayArgs_name_set(HandleRef a0, string a1) { Get<Args>(a0.Handle).name = a1; }
  public static void CSharp_PlayArgs_paused_set(HandleRef a0, bool a1) { Get<Args>(a0.Handle).paused = a1; }
  public static IntPtr CSharp_PlayArgs_fmodRouting_get(HandleRef a0) { return Get<Args>(a0.Handle).routing; }
  public static void CSharp_FmodRoutingInfo_fmodEventName_set(HandleRef a0, string a1) { Get<Routing>(a0.Handle).eventName = a1; }

  // ---- MIDI definitions ----
  public static bool CSharp_Midi_IsNoteOn(byte a0) { return (a0 & 0xF0) == 0x90; }
  public static bool CSharp_Midi_IsNoteOff(byte a0) { return (a0 & 0xF0) == 0x80; }
  public static int CSharp_Midi_kTicksPerBeatInt_get() { return kTicksPerBeat; }
  public static byte CSharp_Midi_kNumChannels_get() { return 16; }
  public static byte CSharp_Midi_kFile_Escape_get() { return 0xF7; }
  public static byte CSharp_Midi_kFile_SysEx_get() { return 0xF0; }
  public static byte CSharp_Midi_kFile_Meta_get() { return 0xFF; }
  public static byte CSharp_Midi_kMeta_Text_get() { return 0x01; }
  public static byte CSharp_Midi_kMeta_Copyright_get() { return 0x02; }
  public static byte CSharp_Midi_kMeta_TrackName_get() { return 0x03; }
  public static byte CSharp_Midi_kMeta_InstrumentName_get() { return 0x04; }
  public static byte CSharp_Midi_kMeta_Lyric_get() { return 0x05; }
  public static byte CSharp_Midi_kMeta_Marker_get() { return 0x06; }
  public static byte CSharp_Midi_kMeta_CuePoint_get() { return 0x07; }
  public static byte CSharp_Midi_kMeta_ChannelPrefix_get() { return 0x20; }
  public static byte CSharp_Midi_kMeta_Port_get() { return 0x21; }
  public static byte CSharp_Midi_kMeta_EndOfTrack_get() { return 0x2F; }
  public static byte CSharp_Midi_kMeta_Tempo_get() { return 0x51; }
  public static byte CSharp_Midi_kMeta_SMPTE_get() { return 0x54; }
  public static byte CSharp_Midi_kMeta_TimeSig_get() { return 0x58; }
  public static byte CSharp_Midi_kMeta_KeySig_get() { return 0x59; }
  public static byte CSharp_Midi_kMeta_Special_get() { return 0x7F; }
  public static byte CSharp_Midi_kStatusBitMask_get() { return 0x80; }
  public static byte CSharp_Midi_kMessageTypeMask_get() { return 0xF0; }
  public static byte CSharp_Midi_kChannelMask_get() { return 0x0F; }
  public static byte CSharp_Midi_kRealTimeMask_get() { return 0xF8; }
  public static byte CSharp_Midi_kNoteOff_get() { return 0x80; }
  public static byte CSharp_Midi_kNoteOn_get() { return 0x90; }
  public static byte CSharp_Midi_kPolyPres_get() { return 0xA0; }
  public static byte CSharp_Midi_kControl_get() { return 0xB0; }
  public static byte CSharp_Midi_kProgram_get() { return 0xC0; }
  public static byte CSharp_Midi_kChanPres_get() { return 0xD0; }
  public static byte CSharp_Midi_kPitch_get() { return 0xE0; }
  public static byte CSharp_Midi_kSystem_get() { return 0xF0; }
  public static byte CSharp_Midi_kCtrl_Bank_get() { return 0; }
  public static byte CSharp_Midi_kCtrl_ModWheel_get() { return 1; }
  public static byte CSharp_Midi_kCtrl_Breath_get() { return 2; }
  public static byte CSharp_Midi_kCtrl_DataCoarse_get() { return 6; }
  public static byte CSharp_Midi_kCtrl_Volume_get() { return 7; }
  public static byte CSharp_Midi_kCtrl_Balance_get() { return 8; }
  public static byte CSharp_Midi_kCtrl_Pan_get() { return 10; }
  public static byte CSharp_Midi_kCtrl_Expression_get() { return 11; }
  public static byte CSharp_Midi_kCtrl_DataFine_get() { return 38; }
  public static byte CSharp_Midi_kCtrl_Hold_get() { return 64; }
  public static byte CSharp_Midi_kCtrl_Portamento_get() { return 65; }
  public static byte CSharp_Midi_kCtrl_Sustenuto_get() { return 66; }
  public static byte CSharp_Midi_kCtrl_SoftPedal_get() { return 67; }
  public static byte CSharp_Midi_kCtrl_Legato_get() { return 68; }
  public static byte CSharp_Midi_kCtrl_Hold2_get() { return 69; }
  public static byte CSharp_Midi_kCtrl_RPNFine_get() { return 100; }
  public static byte CSharp_Midi_kCtrl_RPNCourse_get() { return 101; }
  public static byte CSharp_Midi_kCtrl_AllSoundOff_get() { return 120; }
  public static byte CSharp_Midi_kCtrl_Reset_get() { return 121; }
  public static byte CSharp_Midi_kCtrl_AllNotesOff_get() { return 123; }
  public static byte CSharp_Midi_kRPN_BendRangeC_get() { return 0; }
  public static byte CSharp_Midi_kRPN_BendRangeF_get() { return 0; }
  public static byte CSharp_Midi_kSys_MTC_get() { return 0xF1; }
  public static byte CSharp_Midi_kSys_SongPos_get() { return 0xF2; }
  public static byte CSharp_Midi_kSys_SongSelect_get() { return 0xF3; }
  public static byte CSharp_Midi_kSys_TuneRequest_get() { return 0xF6; }
  public static byte CSharp_Midi_kSys_EOX_get() { return 0xF7; }
  public static byte CSharp_Midi_kSys_TimingClock_get() { return 0xF8; }
  public static byte CSharp_Midi_kSys_Start_get() { return 0xFA; }
  public static byte CSharp_Midi_kSys_Continue_get() { return 0xFB; }
  public static byte CSharp_Midi_kSys_Stop_get() { return 0xFC; }
  public static byte CSharp_Midi_kSys_ActiveSense_get() { return 0xFE; }
  public static byte CSharp_Midi_kSys_Reset_get() { return 0xFF; }
  public static byte CSharp_Midi_kMinNote_get() { return 0; }
  public static byte CSharp_Midi_kMaxNote_get() { return 127; }
  public static byte CSharp_Midi_kMaxNumNotes_get() { return 128; }
  public static byte CSharp_Midi_kMiddleC_get() { return 60; }
  public static byte CSharp_Midi_kMinVelocity_get() { return 0; }
  public static byte CSharp_Midi_kMaxVelocity_get() { return 127; }
}
}
