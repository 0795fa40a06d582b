/*
 * Controls a music instance identified by a uint handle. Apart from ownership bookkeeping, every
 * member is static and forwards the handle straight to DaldalinAudioPluginPINVOKE, so no Music
 * instance is needed to call them. Queries cover sections, tracks and song position; commands
 * seek, loop sections, set per-track mute and level, register MIDI play cursors and set a sync
 * master. Handles are passed on without checks here; IsValid is the call that asks the native side
 * about one.
 */
namespace Daldalin.Audio {
public class Music : System.IDisposable {
	private System.Runtime.InteropServices.HandleRef swigCPtr;
	/// <summary>
	/// Protected so derived wrappers can read and clear ownership. Dispose deletes the native
	/// object only while this is true.
	/// </summary>
	protected bool swigCMemOwn;
	
	internal Music(System.IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
	}
	
	internal static System.Runtime.InteropServices.HandleRef getCPtr(Music obj) {
		return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
	}
	
	~Music() {
		Dispose();
	}
	
	/// <summary>
	/// Deletes only when the handle is non-zero and this wrapper owns the memory, clearing the flag
	/// first so repeats skip the delete, then zeroes the handle.
	/// </summary>
	public virtual void Dispose() {
		lock(this) {
			if(swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
				swigCMemOwn = false;
				DaldalinAudioPluginPINVOKE.CSharp_delete_Music(swigCPtr);
			}
			swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
			System.GC.SuppressFinalize(this);
		}
	}
	
	/// <summary>
	/// Handles are plain uint values, so only the native side can say whether one still refers to
	/// live music.
	/// </summary>
	public static bool IsValid(uint handle) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_Music_IsValid(handle);
		return ret;
	}
	
	public static SongPos GetCurrentSongPos(uint handle) {
		// The SongPos wrapper is built as owner of the returned native object, so disposing it
		// frees that object.
		SongPos ret = new SongPos(DaldalinAudioPluginPINVOKE.CSharp_Music_GetCurrentSongPos(handle), true);
		return ret;
	}
	
	public static string GetCurrentSectionName(uint handle) {
		string ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetCurrentSectionName(handle);
		return ret;
	}

	public static int GetCurrentSongTick(uint handle) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetCurrentSongTick(handle);
		return ret;
	}
	
	public static int FindSectionindex(uint handle, string name) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_Music_FindSectionindex(handle, name);
		return ret;
	}
	
	public static int GetNumSections(uint handle) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetNumSections(handle);
		return ret;
	}
	
	/// <summary>
	/// sectionIndex is uint while FindSectionindex returns int. A negative result cast to uint
	/// becomes a huge index, for example -1 becomes 4294967295.
	/// </summary>
	public static string GetSectionName(uint handle, uint sectionIndex) {
		string ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetSectionName(handle, sectionIndex);
		return ret;
	}
	
	public static string GetSectionNameAtTick(uint handle, int tick) {
		string ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetSectionNameAtTick(handle, tick);
		return ret;
	}

	/// <summary>
	/// Content ticks and song ticks go to distinct native calls, and nothing here converts one into
	/// the other.
	/// </summary>
	public static void SeekToContentTick(uint handle, int tick) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SeekToContentTick(handle, tick);
	}

	public static void SeekToSongTick(uint handle, int tick) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SeekToSongTick(handle, tick);
	}

	/// <summary>
	/// flags is cast to int, so any LoopFlags value, including combined bits, arrives as one
	/// integer. The overloads without flags call their own native entry points.
	/// </summary>
	public static bool LoopSection(uint handle, int sectionIndex, MusicGenerator.LoopFlags flags) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_Music_LoopSection__SWIG_0(handle, sectionIndex, (int)flags);
		return ret;
	}
	
	public static bool LoopSection(uint handle, int sectionIndex) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_Music_LoopSection__SWIG_1(handle, sectionIndex);
		return ret;
	}
	
	public static bool LoopSection(uint handle, string sectionName, MusicGenerator.LoopFlags flags) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_Music_LoopSection__SWIG_2(handle, sectionName, (int)flags);
		return ret;
	}
	
	public static bool LoopSection(uint handle, string sectionName) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_Music_LoopSection__SWIG_3(handle, sectionName);
		return ret;
	}
	
	public static void ClearLoop(uint handle, bool ignoreLookAhead) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_ClearLoop(handle, ignoreLookAhead);
	}
	
	/// <summary>
	/// Only the cursor's native pointer is passed and this class keeps no reference to it, so
	/// keeping the cursor alive until UnregisterMidiPlayCursor is the caller's job.
	/// </summary>
	public static bool RegisterHiResMidiPlayCursor(uint handle, MidiPlayCursor playCursor) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_Music_RegisterHiResMidiPlayCursor(handle, MidiPlayCursor.getCPtr(playCursor));
		return ret;
	}

	public static bool RegisterLowResMidiPlayCursor(uint handle, MidiPlayCursor playCursor) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_Music_RegisterLowResMidiPlayCursor(handle, MidiPlayCursor.getCPtr(playCursor));
		return ret;
	}
	
	public static void UnregisterMidiPlayCursor(uint handle, MidiPlayCursor playCursor) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_UnregisterMidiPlayCursor(handle, MidiPlayCursor.getCPtr(playCursor));
	}
	
	public static int GetNumTracks(uint handle) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetNumTracks(handle);
		return ret;
	}
	
	public static string GetTrackName(uint handle, int index) {
		string ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetTrackName(handle, index);
		return ret;
	}
	
	public static int FindTrackIndex(uint handle, string name) {
		int ret = DaldalinAudioPluginPINVOKE.CSharp_Music_FindTrackIndex(handle, name);
		return ret;
	}
	
	public static void SetTrackMute(uint handle, int index, bool muted) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetTrackMute(handle, index, muted);
	}
	
	public static bool GetTrackMute(uint handle, int index) {
		bool ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetTrackMute(handle, index);
		return ret;
	}
	
	/// <summary>
	/// The overloads without sec call separate native entry points, so any default for sec is set
	/// there.
	/// </summary>
	public static void SetTrackDb(uint handle, int index, float dB, float sec) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetTrackDb__SWIG_0(handle, index, dB, sec);
	}
	
	public static void SetTrackDb(uint handle, int index, float dB) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetTrackDb__SWIG_1(handle, index, dB);
	}
	
	public static float GetTrackDb(uint handle, int index) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetTrackDb(handle, index);
		return ret;
	}
	
	public static void SetTrackGain(uint handle, int index, float gain, float sec) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetTrackGain__SWIG_0(handle, index, gain, sec);
	}
	
	public static void SetTrackGain(uint handle, int index, float gain) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetTrackGain__SWIG_1(handle, index, gain);
	}
	
	public static float GetTrackGain(uint handle, int index) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetTrackGain(handle, index);
		return ret;
	}
	
	public static Scheduler GetScheduler(uint handle) {
		System.IntPtr cPtr = DaldalinAudioPluginPINVOKE.CSharp_Music_GetScheduler(handle);
		// The Scheduler wrapper does not own its native object, so disposing it leaves the
		// scheduler in place. A zero pointer gives null.
		Scheduler ret = (cPtr == System.IntPtr.Zero) ? null : new Scheduler(cPtr, false);
		return ret;
	}
	
	/// <summary>
	/// The master is given either as a MusicGenerator wrapper or as a uint handle. Only the forms
	/// taking PlayMusicArgs check for a pending native exception and rethrow it.
	/// </summary>
	public static void SetSyncMaster(uint handle, MusicGenerator gen, PlayMusicArgs args) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetSyncMaster__SWIG_0(handle, MusicGenerator.getCPtr(gen), PlayMusicArgs.getCPtr(args));
		if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
	}
	
	public static void SetSyncMaster(uint handle, MusicGenerator gen) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetSyncMaster__SWIG_1(handle, MusicGenerator.getCPtr(gen));
	}
	
	public static void SetSyncMaster(uint handle, uint master, PlayMusicArgs args) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetSyncMaster__SWIG_2(handle, master, PlayMusicArgs.getCPtr(args));
		if (DaldalinAudioPluginPINVOKE.SWIGPendingException.Pending) throw DaldalinAudioPluginPINVOKE.SWIGPendingException.Retrieve();
	}
	
	public static void SetSyncMaster(uint handle, uint master) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetSyncMaster__SWIG_3(handle, master);
	}

	public static void SetSpeed(uint handle, float speed) {
		DaldalinAudioPluginPINVOKE.CSharp_Music_SetSpeed(handle, speed);
	}

	public static float GetSpeed(uint handle) {
		float ret = DaldalinAudioPluginPINVOKE.CSharp_Music_GetSpeed(handle);
		return ret;
	}
}

}
