// Stands in for the native audio plugin (DaldalinAudioPlugin) behind the SWIG binding: every entry point the binding's
// wrappers call. These answer plainly (nothing done, default values); the ones the game reaches do the work in AudioEngine.cs.
using System;
using System.Runtime.InteropServices;

namespace Daldalin.Audio {
partial class DaldalinAudioPluginPINVOKE {
/// <summary>
/// In SWIG's generated class, Pending is true while native code has set an exception that has not
/// yet been taken, and Retrieve returns that exception and clears it. Here Pending is always false
/// and Retrieve always returns null. So when a wrapper checks Pending after a call and would throw
/// what Retrieve gives, it never throws, and no exception from a call into this stub ever reaches
/// managed code.
/// </summary>
public class SWIGPendingException { public static bool Pending { get { return false; } } public static Exception Retrieve() { return null; } }
public static bool CSharp_AudioBusCallable__MakeSamples(HandleRef a0, int a1, float a2, int a3, int a4, bool a5) { return default; }
public static bool CSharp_AudioBusCallable__PrepareToMakeSamples(HandleRef a0, int a1, float a2, int a3, int a4, bool a5) { return default; }
public static void CSharp_AudioEmitterCom_ContinueAllSounds(HandleRef a0) { }
public static string CSharp_AudioEmitterCom_GetCurrentSectionName(HandleRef a0) { return default; }
public static IntPtr CSharp_AudioEmitterCom_GetCurrentSongPos(HandleRef a0) { return default; }
public static uint CSharp_AudioEmitterCom_GetMasterMusic(HandleRef a0) { return default; }
public static bool CSharp_AudioEmitterCom_Is2D(HandleRef a0) { return default; }
public static bool CSharp_AudioEmitterCom_Is3D(HandleRef a0) { return default; }
public static bool CSharp_AudioEmitterCom_IsPlaying(HandleRef a0) { return default; }
public static void CSharp_AudioEmitterCom_KillAllSounds(HandleRef a0) { }
public static void CSharp_AudioEmitterCom_PauseAllSounds(HandleRef a0) { }
public static uint CSharp_AudioEmitterCom_PlayMusic__SWIG_1(HandleRef a0, string a1, int a2, int a3, int a4) { return default; }
public static uint CSharp_AudioEmitterCom_PlayMusic__SWIG_2(HandleRef a0, string a1, int a2, int a3) { return default; }
public static uint CSharp_AudioEmitterCom_PlayMusic__SWIG_4(HandleRef a0, string a1) { return default; }
public static uint CSharp_AudioEmitterCom_PlayMusic__SWIG_5(HandleRef a0, string a1, string a2) { return default; }
public static uint CSharp_AudioEmitterCom_PlaySound__SWIG_0(HandleRef a0, HandleRef a1) { return default; }
public static uint CSharp_AudioEmitterCom_PrepareMusic__SWIG_0(HandleRef a0, string a1, int a2) { return default; }
public static uint CSharp_AudioEmitterCom_PrepareMusic__SWIG_1(HandleRef a0, string a1) { return default; }
public static uint CSharp_AudioEmitterCom_PrepareMusic__SWIG_2(HandleRef a0, string a1, string a2) { return default; }
public static uint CSharp_AudioEmitterCom_PrepareSound(HandleRef a0, string a1) { return default; }
public static void CSharp_AudioEmitterCom_Set2D(HandleRef a0, bool a1) { }
public static void CSharp_AudioEmitterCom_Set3D(HandleRef a0, bool a1) { }
public static void CSharp_AudioEmitterCom_SetParameter(HandleRef a0, string a1, float a2) { }
public static void CSharp_AudioGeneratorManager_FreeGenerator(HandleRef a0, HandleRef a1) { }
public static uint CSharp_AudioGeneratorManager_GetNumFreeGenerators(HandleRef a0) { return default; }
public static IntPtr CSharp_AudioGeneratorManager_Play__SWIG_0(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_AudioGeneratorManager_Play__SWIG_1(HandleRef a0, string a1, HandleRef a2, bool a3) { return default; }
public static IntPtr CSharp_AudioGeneratorManager_Play__SWIG_2(HandleRef a0, string a1, HandleRef a2) { return default; }
public static IntPtr CSharp_AudioGeneratorManager_Play__SWIG_3(HandleRef a0, string a1) { return default; }
public static IntPtr CSharp_AudioGeneratorManager_Prepare__SWIG_0(HandleRef a0, string a1, HandleRef a2) { return default; }
public static IntPtr CSharp_AudioGeneratorManager_Prepare__SWIG_1(HandleRef a0, string a1) { return default; }
public static void CSharp_AudioGenerator_Continue(HandleRef a0) { }
public static float CSharp_AudioGenerator_GetElapsedMs(HandleRef a0) { return default; }
public static float CSharp_AudioGenerator_GetGain(HandleRef a0) { return default; }
public static uint CSharp_AudioGenerator_GetHandle(HandleRef a0) { return default; }
public static bool CSharp_AudioGenerator_GetMute(HandleRef a0) { return default; }
public static float CSharp_AudioGenerator_GetTimelineMs(HandleRef a0) { return default; }
public static int CSharp_AudioGenerator_GetTransportState(HandleRef a0) { return default; }
public static float CSharp_AudioGenerator_GetVolume(HandleRef a0) { return default; }
public static bool CSharp_AudioGenerator_IsInstrument(HandleRef a0) { return default; }
public static bool CSharp_AudioGenerator_IsMusic(HandleRef a0) { return default; }
public static void CSharp_AudioGenerator_Kill(HandleRef a0) { }
public static void CSharp_AudioGenerator_Pause(HandleRef a0) { }
public static void CSharp_AudioGenerator_SeekToMs(HandleRef a0, float a1) { }
public static void CSharp_AudioGenerator_SetGain__SWIG_0(HandleRef a0, float a1, float a2, int a3) { }
public static void CSharp_AudioGenerator_SetGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_AudioGenerator_SetGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_AudioGenerator_SetMute(HandleRef a0, bool a1) { }
public static void CSharp_AudioGenerator_SetParameter(HandleRef a0, string a1, float a2) { }
public static void CSharp_AudioGenerator_SetVolume__SWIG_0(HandleRef a0, float a1, float a2, int a3) { }
public static void CSharp_AudioGenerator_SetVolume__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_AudioGenerator_SetVolume__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_AudioGenerator_Stop(HandleRef a0) { }
public static void CSharp_AudioListenerCom_MakeActive(HandleRef a0) { }
public static int CSharp_BeatInfo_mLevel_get(HandleRef a0) { return default; }
public static void CSharp_BeatInfo_mLevel_set(HandleRef a0, int a1) { }
public static int CSharp_BeatInfo_mTick_get(HandleRef a0) { return default; }
public static void CSharp_BeatInfo_mTick_set(HandleRef a0, int a1) { }
public static bool CSharp_BeatMap_AddBeat(HandleRef a0, int a1, int a2) { return default; }
public static float CSharp_BeatMap_BeatToTick(HandleRef a0, float a1) { return default; }
public static void CSharp_BeatMap_Clear(HandleRef a0) { }
public static int CSharp_BeatMap_DownbeatAfter(HandleRef a0, int a1) { return default; }
public static int CSharp_BeatMap_DownbeatAtOrAfter(HandleRef a0, int a1) { return default; }
public static void CSharp_BeatMap_Finalize(HandleRef a0, int a1) { }
public static IntPtr CSharp_BeatMap_GetBeatPoint(HandleRef a0, uint a1) { return default; }
public static uint CSharp_BeatMap_GetNumBeatPoints(HandleRef a0) { return default; }
public static int CSharp_BeatMap_IsDownbeat(HandleRef a0, int a1) { return default; }
public static float CSharp_BeatMap_TickToBeat__SWIG_0(HandleRef a0, float a1) { return default; }
public static float CSharp_BeatMap_TickToBeat__SWIG_1(HandleRef a0, int a1) { return default; }
public static bool CSharp_BeatSourceOffset_Equal(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_BeatSourceOffset_Plus(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_BeatSourceOffset_PlusEquals(HandleRef a0, HandleRef a1) { return default; }
public static float CSharp_BeatSourceOffset_beats_get(HandleRef a0) { return default; }
public static void CSharp_BeatSourceOffset_beats_set(HandleRef a0, float a1) { }
public static int CSharp_BeatSourceOffset_measures_get(HandleRef a0) { return default; }
public static void CSharp_BeatSourceOffset_measures_set(HandleRef a0, int a1) { }
public static float CSharp_BeatSourceOffset_ms_get(HandleRef a0) { return default; }
public static void CSharp_BeatSourceOffset_ms_set(HandleRef a0, float a1) { }
public static int CSharp_BeatSourceOffset_phrase_get(HandleRef a0) { return default; }
public static void CSharp_BeatSourceOffset_phrase_set(HandleRef a0, int a1) { }
public static int CSharp_BeatSourceOffset_ticks_get(HandleRef a0) { return default; }
public static void CSharp_BeatSourceOffset_ticks_set(HandleRef a0, int a1) { }
public static IntPtr CSharp_BeatSource_FindSection(HandleRef a0, string a1) { return default; }
public static int CSharp_BeatSource_FindSectionIndex(HandleRef a0, string a1) { return default; }
public static int CSharp_BeatSource_GetNumSections(HandleRef a0) { return default; }
public static string CSharp_BeatSource_GetSectionName(HandleRef a0, uint a1) { return default; }
public static string CSharp_BeatSource_GetSectionNameAtTick(HandleRef a0, int a1) { return default; }
public static bool CSharp_CheckCache(HandleRef a0, string a1, IntPtr a2, ref bool a3, IntPtr a4) { return default; }
public static void CSharp_CopyToCache(HandleRef a0) { }
public static void CSharp_EnableProfilerLogging(bool a0) { }
public static uint CSharp_FindLoadedEvents() { return default; }
public static IntPtr CSharp_FmodAudioStreamGeneratorManagerUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_FmodAudioStreamGeneratorManager_AllocateGenerator(HandleRef a0) { return default; }
public static void CSharp_FmodAudioStreamGeneratorManager_Init(HandleRef a0) { }
public static IntPtr CSharp_FmodAudioStreamGeneratorManager_Play(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_FmodAudioStreamGeneratorManager_PlayWithCallback(HandleRef a0, HandleRef a1, HandleRef a2) { return default; }
public static IntPtr CSharp_FmodAudioStreamGeneratorUpcast(IntPtr a0) { return a0; }
public static void CSharp_FmodAudioStreamGenerator_ClearLoop(HandleRef a0) { }
public static void CSharp_FmodAudioStreamGenerator_Continue(HandleRef a0) { }
public static float CSharp_FmodAudioStreamGenerator_GetElapsedMs(HandleRef a0) { return default; }
public static float CSharp_FmodAudioStreamGenerator_GetGain(HandleRef a0) { return default; }
public static float CSharp_FmodAudioStreamGenerator_GetLengthMs(HandleRef a0) { return default; }
public static bool CSharp_FmodAudioStreamGenerator_GetMute(HandleRef a0) { return default; }
public static float CSharp_FmodAudioStreamGenerator_GetTimelineMs(HandleRef a0) { return default; }
public static void CSharp_FmodAudioStreamGenerator_Init(HandleRef a0, HandleRef a1, int a2) { }
public static void CSharp_FmodAudioStreamGenerator_Kill(HandleRef a0) { }
public static void CSharp_FmodAudioStreamGenerator_Pause(HandleRef a0) { }
public static void CSharp_FmodAudioStreamGenerator_SeekToMs(HandleRef a0, float a1) { }
public static void CSharp_FmodAudioStreamGenerator_SetGain__SWIG_0(HandleRef a0, float a1, float a2, int a3) { }
public static void CSharp_FmodAudioStreamGenerator_SetGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_FmodAudioStreamGenerator_SetGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_FmodAudioStreamGenerator_SetLoop(HandleRef a0, float a1, float a2) { }
public static void CSharp_FmodAudioStreamGenerator_SetMute(HandleRef a0, bool a1) { }
public static void CSharp_FmodAudioStreamGenerator_Stop(HandleRef a0) { }
public static IntPtr CSharp_FmodAudioStreamResourceUpcast(IntPtr a0) { return a0; }
public static void CSharp_FmodAudioStreamResource_AddAlias(HandleRef a0, string a1) { }
public static bool CSharp_FmodAudioStreamResource_AsyncProcessInProgress(HandleRef a0) { return default; }
public static bool CSharp_FmodAudioStreamResource_Fail(HandleRef a0) { return default; }
public static int CSharp_FmodAudioStreamResource_GetErrCode(HandleRef a0) { return default; }
public static string CSharp_FmodAudioStreamResource_GetExt() { return default; }
public static float CSharp_FmodAudioStreamResource_GetLengthMs(HandleRef a0) { return default; }
public static IntPtr CSharp_FmodAudioStreamResource_GetOrLoad(HandleRef a0) { return default; }
public static string CSharp_FmodAudioStreamResource_GetPath(HandleRef a0) { return default; }
public static string CSharp_FmodAudioStreamResource_GetSoundId(HandleRef a0) { return default; }
public static void CSharp_FmodAudioStreamResource_Init() { }
public static bool CSharp_FmodAudioStreamResource_LastAsyncProcessDied(HandleRef a0) { return default; }
public static void CSharp_FmodAudioStreamResource_LoadFile(HandleRef a0) { }
public static void CSharp_FmodAudioStreamResource_Load__SWIG_0(HandleRef a0, string a1) { }
public static bool CSharp_FmodAudioStreamResource_Load__SWIG_1(HandleRef a0, IntPtr a1, bool a2) { return default; }
public static void CSharp_FmodAudioStreamResource_Save__SWIG_0(HandleRef a0, string a1) { }
public static void CSharp_FmodAudioStreamResource_Save__SWIG_1(HandleRef a0, IntPtr a1, bool a2) { }
public static void CSharp_FmodAudioStreamResource_StartAsyncSampleProcessor(HandleRef a0, IntPtr a1) { }
public static void CSharp_FmodAudioStreamResource_StopAsyncProcess(HandleRef a0, bool a1) { }
public static void CSharp_FmodAudioStreamResource_WaitForAsyncProcessToComplete(HandleRef a0) { }
public static string CSharp_FmodRoutingInfo_fmodEventName_get(HandleRef a0) { return default; }
public static string CSharp_FmodRoutingInfo_fmodMixerGroupName_get(HandleRef a0) { return default; }
public static void CSharp_FmodRoutingInfo_fmodMixerGroupName_set(HandleRef a0, string a1) { }
public static IntPtr CSharp_FmodStudioSoundGeneratorManagerUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_FmodStudioSoundGeneratorManager_AllocateGenerator(HandleRef a0) { return default; }
public static IntPtr CSharp_FmodStudioSoundGeneratorManager_Play(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_FmodStudioSoundGeneratorUpcast(IntPtr a0) { return a0; }
public static void CSharp_FmodStudioSoundGenerator_Continue(HandleRef a0) { }
public static float CSharp_FmodStudioSoundGenerator_GetElapsedMs(HandleRef a0) { return default; }
public static float CSharp_FmodStudioSoundGenerator_GetTimelineMs(HandleRef a0) { return default; }
public static void CSharp_FmodStudioSoundGenerator_Kill(HandleRef a0) { }
public static void CSharp_FmodStudioSoundGenerator_Pause(HandleRef a0) { }
public static void CSharp_FmodStudioSoundGenerator_SeekToMs(HandleRef a0, float a1) { }
public static void CSharp_FmodStudioSoundGenerator_SetParameter(HandleRef a0, string a1, float a2) { }
public static void CSharp_FmodStudioSoundGenerator_Stop(HandleRef a0) { }
public static IntPtr CSharp_FusionGeneratorManagerUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_FusionGeneratorManager_AllocateGenerator(HandleRef a0) { return default; }
public static void CSharp_FusionGeneratorManager_Init(HandleRef a0) { }
public static IntPtr CSharp_FusionGeneratorManager_Play(HandleRef a0, HandleRef a1) { return default; }
public static void CSharp_FusionGeneratorManager_SetMaxVoices(HandleRef a0, int a1, int a2) { }
public static IntPtr CSharp_FusionGeneratorUpcast(IntPtr a0) { return a0; }
public static void CSharp_FusionGenerator_AddAudioThreadClient(HandleRef a0, HandleRef a1) { }
public static void CSharp_FusionGenerator_Continue(HandleRef a0) { }
public static float CSharp_FusionGenerator_GetElapsedMs(HandleRef a0) { return default; }
public static float CSharp_FusionGenerator_GetGain(HandleRef a0) { return default; }
public static bool CSharp_FusionGenerator_GetMute(HandleRef a0) { return default; }
public static float CSharp_FusionGenerator_GetTimelineMs(HandleRef a0) { return default; }
public static void CSharp_FusionGenerator_Kill(HandleRef a0) { }
public static void CSharp_FusionGenerator_LoadAndSetPatch(HandleRef a0, string a1) { }
public static void CSharp_FusionGenerator_Pause(HandleRef a0) { }
public static void CSharp_FusionGenerator_RemoveAudioThreadClient(HandleRef a0, HandleRef a1) { }
public static void CSharp_FusionGenerator_SeekToMs(HandleRef a0, float a1) { }
public static void CSharp_FusionGenerator_SetGain__SWIG_0(HandleRef a0, float a1, float a2, int a3) { }
public static void CSharp_FusionGenerator_SetGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_FusionGenerator_SetGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_FusionGenerator_SetMute(HandleRef a0, bool a1) { }
public static void CSharp_FusionGenerator_SetParameter(HandleRef a0, string a1, float a2) { }
public static void CSharp_FusionGenerator_Stop(HandleRef a0) { }
public static IntPtr CSharp_FusionSamplerUpcast(IntPtr a0) { return a0; }
public static void CSharp_FusionSampler_AllNotesOff(HandleRef a0) { }
public static float CSharp_FusionSampler_GetPitchBend__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_FusionSampler_GetPitchBend__SWIG_1(HandleRef a0) { return default; }
public static void CSharp_FusionSampler_KillAllVoices(HandleRef a0) { }
public static void CSharp_FusionSampler_NoteOff__SWIG_0(HandleRef a0, sbyte a1, sbyte a2) { }
public static void CSharp_FusionSampler_NoteOff__SWIG_1(HandleRef a0, sbyte a1) { }
public static void CSharp_FusionSampler_NoteOn__SWIG_0(HandleRef a0, sbyte a1, sbyte a2, sbyte a3, float a4) { }
public static void CSharp_FusionSampler_NoteOn__SWIG_1(HandleRef a0, sbyte a1, sbyte a2, sbyte a3) { }
public static void CSharp_FusionSampler_NoteOn__SWIG_2(HandleRef a0, sbyte a1, sbyte a2) { }
public static void CSharp_FusionSampler_Prepare__SWIG_0(HandleRef a0, float a1, uint a2, uint a3, bool a4) { }
public static void CSharp_FusionSampler_Prepare__SWIG_1(HandleRef a0, float a1, uint a2, uint a3) { }
public static void CSharp_FusionSampler_ResetInstrumentState(HandleRef a0) { }
public static void CSharp_FusionSampler_ResetPatchRelatedState(HandleRef a0) { }
public static void CSharp_FusionSampler_SetBeat(HandleRef a0, float a1) { }
public static void CSharp_FusionSampler_SetController__SWIG_0(HandleRef a0, int a1, sbyte a2, sbyte a3, sbyte a4) { }
public static void CSharp_FusionSampler_SetController__SWIG_1(HandleRef a0, int a1, sbyte a2, sbyte a3) { }
public static void CSharp_FusionSampler_SetExtraPitchBend__SWIG_0(HandleRef a0, float a1, sbyte a2) { }
public static void CSharp_FusionSampler_SetExtraPitchBend__SWIG_1(HandleRef a0, float a1) { }
public static void CSharp_FusionSampler_SetPitchBend__SWIG_0(HandleRef a0, float a1, sbyte a2) { }
public static void CSharp_FusionSampler_SetPitchBend__SWIG_1(HandleRef a0, float a1) { }
public static void CSharp_FusionSampler_SetTempo(HandleRef a0, float a1) { }
public static IntPtr CSharp_GeneratorCallableWrapperUpcast(IntPtr a0) { return a0; }
public static void CSharp_GeneratorCallableWrapper_SetCallback(HandleRef a0, GeneratorCallablePreProcessCallback a1, IntPtr a2) { }
public static IntPtr CSharp_GetAudioEmitterCom(uint a0) { return default; }
public static string CSharp_GetCachedResourcePath__SWIG_0(HandleRef a0, string a1) { return default; }
public static string CSharp_GetCachedResourcePath__SWIG_1(HandleRef a0) { return default; }
public static string CSharp_GetLoadedEventAtIdx(uint a0) { return default; }
public static uint CSharp_GetNullObjectId() { return default; }
public static void CSharp_InstrumentHandleLock_AddAudioThreadClient(HandleRef a0, HandleRef a1) { }
public static void CSharp_InstrumentHandleLock_AllNotesOff(HandleRef a0) { }
public static IntPtr CSharp_InstrumentHandleLock_AsAudioGenerator(HandleRef a0) { return default; }
public static void CSharp_InstrumentHandleLock_CallPreProcessCallbacks(HandleRef a0, int a1, float a2, int a3, int a4, bool a5) { }
public static void CSharp_InstrumentHandleLock_ClearPeakProcessingTime(HandleRef a0) { }
public static void CSharp_InstrumentHandleLock_ClearPeakVoiceUsage(HandleRef a0) { }
public static float CSharp_InstrumentHandleLock_GetController__SWIG_0(HandleRef a0, int a1, sbyte a2) { return default; }
public static float CSharp_InstrumentHandleLock_GetController__SWIG_1(HandleRef a0, int a1) { return default; }
public static uint CSharp_InstrumentHandleLock_GetHandle(HandleRef a0) { return default; }
public static int CSharp_InstrumentHandleLock_GetMaxNumVoices(HandleRef a0) { return default; }
public static float CSharp_InstrumentHandleLock_GetMidiChannelGain__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_InstrumentHandleLock_GetMidiChannelGain__SWIG_1(HandleRef a0) { return default; }
public static bool CSharp_InstrumentHandleLock_GetMidiChannelMute__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static bool CSharp_InstrumentHandleLock_GetMidiChannelMute__SWIG_1(HandleRef a0) { return default; }
public static float CSharp_InstrumentHandleLock_GetMidiChannelVolume__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_InstrumentHandleLock_GetMidiChannelVolume__SWIG_1(HandleRef a0) { return default; }
public static string CSharp_InstrumentHandleLock_GetName(HandleRef a0) { return default; }
public static int CSharp_InstrumentHandleLock_GetNumVoicesInUse(HandleRef a0) { return default; }
public static float CSharp_InstrumentHandleLock_GetPitchBend__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_InstrumentHandleLock_GetPitchBend__SWIG_1(HandleRef a0) { return default; }
public static void CSharp_InstrumentHandleLock_GetProcessingTimeMs(HandleRef a0, ref double a1, ref double a2) { }
public static void CSharp_InstrumentHandleLock_GetVoiceUsage(HandleRef a0, ref int a1, ref int a2) { }
public static void CSharp_InstrumentHandleLock_HandleMidiMessage__SWIG_0(HandleRef a0, sbyte a1, sbyte a2, sbyte a3, float a4) { }
public static void CSharp_InstrumentHandleLock_HandleMidiMessage__SWIG_1(HandleRef a0, sbyte a1, sbyte a2, sbyte a3) { }
public static bool CSharp_InstrumentHandleLock_IsInstrument(HandleRef a0) { return default; }
public static void CSharp_InstrumentHandleLock_KillAllVoices(HandleRef a0) { }
public static void CSharp_InstrumentHandleLock_NoteOff__SWIG_0(HandleRef a0, sbyte a1, sbyte a2) { }
public static void CSharp_InstrumentHandleLock_NoteOff__SWIG_1(HandleRef a0, sbyte a1) { }
public static void CSharp_InstrumentHandleLock_NoteOn__SWIG_0(HandleRef a0, sbyte a1, sbyte a2, sbyte a3, float a4) { }
public static void CSharp_InstrumentHandleLock_NoteOn__SWIG_1(HandleRef a0, sbyte a1, sbyte a2, sbyte a3) { }
public static void CSharp_InstrumentHandleLock_NoteOn__SWIG_2(HandleRef a0, sbyte a1, sbyte a2) { }
public static bool CSharp_InstrumentHandleLock_OK(HandleRef a0) { return default; }
public static double CSharp_InstrumentHandleLock_PeekAtPeakProcessingTime(HandleRef a0) { return default; }
public static bool CSharp_InstrumentHandleLock_ProcessCallWillProduceSilence(HandleRef a0) { return default; }
public static void CSharp_InstrumentHandleLock_Release(HandleRef a0) { }
public static void CSharp_InstrumentHandleLock_RemoveAudioThreadClient(HandleRef a0, HandleRef a1) { }
public static void CSharp_InstrumentHandleLock_ResetInstrumentState(HandleRef a0) { }
public static void CSharp_InstrumentHandleLock_SetBeat(HandleRef a0, float a1) { }
public static void CSharp_InstrumentHandleLock_SetController__SWIG_0(HandleRef a0, int a1, sbyte a2, sbyte a3, sbyte a4) { }
public static void CSharp_InstrumentHandleLock_SetController__SWIG_1(HandleRef a0, int a1, sbyte a2, sbyte a3) { }
public static void CSharp_InstrumentHandleLock_SetController__SWIG_2(HandleRef a0, int a1, float a2, sbyte a3) { }
public static void CSharp_InstrumentHandleLock_SetController__SWIG_3(HandleRef a0, int a1, float a2) { }
public static void CSharp_InstrumentHandleLock_SetExtraPitchBend__SWIG_0(HandleRef a0, float a1, sbyte a2) { }
public static void CSharp_InstrumentHandleLock_SetExtraPitchBend__SWIG_1(HandleRef a0, float a1) { }
public static void CSharp_InstrumentHandleLock_SetMidiChannelGain__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_InstrumentHandleLock_SetMidiChannelGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_InstrumentHandleLock_SetMidiChannelGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_InstrumentHandleLock_SetMidiChannelMute__SWIG_0(HandleRef a0, bool a1, sbyte a2) { }
public static void CSharp_InstrumentHandleLock_SetMidiChannelMute__SWIG_1(HandleRef a0, bool a1) { }
public static void CSharp_InstrumentHandleLock_SetMidiChannelVolume__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_InstrumentHandleLock_SetMidiChannelVolume__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_InstrumentHandleLock_SetMidiChannelVolume__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_InstrumentHandleLock_SetName(HandleRef a0, string a1) { }
public static void CSharp_InstrumentHandleLock_SetPitchBend__SWIG_0(HandleRef a0, float a1, sbyte a2) { }
public static void CSharp_InstrumentHandleLock_SetPitchBend__SWIG_1(HandleRef a0, float a1) { }
public static void CSharp_InstrumentHandleLock_SetShouldPrintMidiActivity(HandleRef a0, bool a1) { }
public static void CSharp_InstrumentHandleLock_SetTempo(HandleRef a0, float a1) { }
public static bool CSharp_InstrumentHandleLock_ShouldPrintMidiActivity(HandleRef a0) { return default; }
public static IntPtr CSharp_InstrumentHandleLock___deref__(HandleRef a0) { return default; }
public static IntPtr CSharp_InstrumentHandleLock_mContainer_get(HandleRef a0) { return default; }
public static void CSharp_InstrumentHandleLock_mContainer_set(HandleRef a0, HandleRef a1) { }
public static string CSharp_MakeResourceCompanionFilepath(HandleRef a0) { return default; }
public static bool CSharp_MeasureMap_AddTimeSignature__SWIG_0(HandleRef a0, int a1, int a2, int a3, bool a4) { return default; }
public static bool CSharp_MeasureMap_AddTimeSignature__SWIG_1(HandleRef a0, int a1, int a2, int a3) { return default; }
public static void CSharp_MeasureMap_Clear(HandleRef a0) { }
public static void CSharp_MeasureMap_Finalize(HandleRef a0, int a1) { }
public static int CSharp_MeasureMap_FractionalMeasureToTick(HandleRef a0, float a1) { return default; }
public static float CSharp_MeasureMap_GetMsPerMeasureAtTick(HandleRef a0, int a1, HandleRef a2) { return default; }
public static uint CSharp_MeasureMap_GetNumTimeSignaturePoints(HandleRef a0) { return default; }
public static int CSharp_MeasureMap_GetTicksPerMeasureAtTick(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_MeasureMap_GetTimeSignatureAtTick(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_MeasureMap_GetTimeSignaturePoint(HandleRef a0, uint a1) { return default; }
public static int CSharp_MeasureMap_MeasureBeatTickToTick(HandleRef a0, int a1, int a2, int a3) { return default; }
public static float CSharp_MeasureMap_TickToFractionalMeasure(HandleRef a0, int a1) { return default; }
public static void CSharp_MeasureMap_TickToMeasureBeatTick__SWIG_0(HandleRef a0, int a1, ref int a2, ref int a3, ref int a4) { }
public static void CSharp_MeasureMap_TickToMeasureBeatTick__SWIG_1(HandleRef a0, int a1, ref int a2, ref int a3, ref int a4, ref int a5) { }
public static IntPtr CSharp_MidiEvent_GetMsg__SWIG_0(HandleRef a0) { return default; }
public static int CSharp_MidiEvent_GetTick(HandleRef a0) { return default; }
public static bool CSharp_MidiEvent_LessThan(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_MidiFileResourceUpcast(IntPtr a0) { return a0; }
public static void CSharp_MidiFileResource_AddAlias(HandleRef a0, string a1) { }
public static bool CSharp_MidiFileResource_Fail(HandleRef a0) { return default; }
public static int CSharp_MidiFileResource_FindTrackIndex(HandleRef a0, string a1) { return default; }
public static string CSharp_MidiFileResource_GetExt() { return default; }
public static int CSharp_MidiFileResource_GetNumTracks(HandleRef a0) { return default; }
public static string CSharp_MidiFileResource_GetSoundId(HandleRef a0) { return default; }
public static string CSharp_MidiFileResource_GetTrackName(HandleRef a0, int a1) { return default; }
public static void CSharp_MidiFileResource_Init() { }
public static void CSharp_MidiFileResource_Load__SWIG_0(HandleRef a0, string a1) { }
public static bool CSharp_MidiFileResource_Load__SWIG_1(HandleRef a0, IntPtr a1, bool a2) { return default; }
public static void CSharp_MidiFileResource_Save__SWIG_0(HandleRef a0, string a1) { }
public static void CSharp_MidiFileResource_Save__SWIG_1(HandleRef a0, IntPtr a1, bool a2) { }
public static void CSharp_MidiFile_Clear(HandleRef a0) { }
public static IntPtr CSharp_MidiFile_FindTrackByName(HandleRef a0, string a1) { return default; }
public static uint CSharp_MidiFile_FindTrackIndexByName(HandleRef a0, string a1) { return default; }
public static bool CSharp_MidiFile_GetFailed(HandleRef a0) { return default; }
public static IntPtr CSharp_MidiFile_GetMeasureMap(HandleRef a0) { return default; }
public static IntPtr CSharp_MidiFile_GetTempoMap(HandleRef a0) { return default; }
public static IntPtr CSharp_MidiFile_GetTrack(HandleRef a0, int a1) { return default; }
public static void CSharp_MidiFile_LoadFile(HandleRef a0, IntPtr a1, uint a2, string a3) { }
public static int CSharp_MidiFile_NumTracks(HandleRef a0) { return default; }
public static void CSharp_MidiFile_SetConductorTrack(HandleRef a0, HandleRef a1, HandleRef a2) { }
public static void CSharp_MidiFile_SortAllTracks(HandleRef a0) { }
public static int CSharp_MidiFile_kMaxMidiTracks_get() { return default; }
public static int CSharp_MidiMsg_GetMicrosecPerBeat(HandleRef a0) { return default; }
public static byte CSharp_MidiMsg_GetStdChannel(HandleRef a0) { return default; }
public static byte CSharp_MidiMsg_GetStdData1(HandleRef a0) { return default; }
public static byte CSharp_MidiMsg_GetStdData2(HandleRef a0) { return default; }
public static byte CSharp_MidiMsg_GetStdStatus(HandleRef a0) { return default; }
public static byte CSharp_MidiMsg_GetStdStatusType(HandleRef a0) { return default; }
public static string CSharp_MidiMsg_GetText(HandleRef a0) { return default; }
public static byte CSharp_MidiMsg_GetTextType(HandleRef a0) { return default; }
public static byte CSharp_MidiMsg_GetTimeSigDenom(HandleRef a0) { return default; }
public static byte CSharp_MidiMsg_GetTimeSigNumer(HandleRef a0) { return default; }
public static int CSharp_MidiMsg_MsgType(HandleRef a0) { return default; }
public static int CSharp_Midi_BPMToTempo(float a0) { return default; }
public static uint CSharp_Midi_CreateBankChMsg(byte a0, byte a1, byte a2) { return default; }
public static uint CSharp_Midi_CreateChannelPanMsg(byte a0, byte a1, byte a2) { return default; }
public static uint CSharp_Midi_CreateChannelVolumeMsg(byte a0, byte a1, byte a2) { return default; }
public static uint CSharp_Midi_CreateEventMsg(byte a0, byte a1, byte a2, byte a3, byte a4) { return default; }
public static uint CSharp_Midi_CreateNoteOffMsg(byte a0, byte a1, byte a2, byte a3) { return default; }
public static uint CSharp_Midi_CreateNoteOnMsg(byte a0, byte a1, byte a2, byte a3) { return default; }
public static uint CSharp_Midi_CreatePgmChMsg(byte a0, byte a1, byte a2) { return default; }
public static uint CSharp_Midi_CreatePitchMsg__SWIG_0(byte a0, byte a1, byte a2, byte a3) { return default; }
public static uint CSharp_Midi_CreatePitchMsg__SWIG_1(byte a0, float a1, byte a2) { return default; }
public static byte CSharp_Midi_GetChannel(byte a0) { return default; }
public static string CSharp_Midi_GetNoteNameFromNoteNumber(byte a0, int a1) { return default; }
public static sbyte CSharp_Midi_GetNoteNumberFromNoteName(string a0) { return default; }
public static int CSharp_Midi_GetNoteOctaveFromNoteNumber(byte a0) { return default; }
public static byte CSharp_Midi_GetType(byte a0) { return default; }
public static bool CSharp_Midi_HasData(byte a0) { return default; }
public static bool CSharp_Midi_IsChanPres(byte a0) { return default; }
public static bool CSharp_Midi_IsControl(byte a0) { return default; }
public static bool CSharp_Midi_IsPitch(byte a0) { return default; }
public static bool CSharp_Midi_IsPolyPres(byte a0) { return default; }
public static bool CSharp_Midi_IsProgram(byte a0) { return default; }
public static bool CSharp_Midi_IsStatus(byte a0) { return default; }
public static bool CSharp_Midi_IsSystem(byte a0) { return default; }
public static uint CSharp_Midi_PackMsg(byte a0, byte a1, byte a2, byte a3) { return default; }
public static float CSharp_Midi_TempoToBPM(int a0) { return default; }
public static float CSharp_Midi_kBeatsPerTick_get() { return default; }
public static float CSharp_Midi_kTicksPerBeat_get() { return default; }
public static IntPtr CSharp_MoggGeneratorManagerUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_MoggGeneratorManager_AllocateGenerator(HandleRef a0) { return default; }
public static void CSharp_MoggGeneratorManager_Init(HandleRef a0) { }
public static IntPtr CSharp_MoggGeneratorManager_Play(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_MoggGeneratorManager_PlayWithCallback(HandleRef a0, HandleRef a1, HandleRef a2) { return default; }
public static IntPtr CSharp_MoggGeneratorUpcast(IntPtr a0) { return a0; }
public static void CSharp_MoggGenerator_ClearLoop(HandleRef a0) { }
public static void CSharp_MoggGenerator_Continue(HandleRef a0) { }
public static float CSharp_MoggGenerator_GetElapsedMs(HandleRef a0) { return default; }
public static float CSharp_MoggGenerator_GetGain(HandleRef a0) { return default; }
public static void CSharp_MoggGenerator_GetLoopInMs(HandleRef a0, ref float a1, ref float a2) { }
public static bool CSharp_MoggGenerator_GetMute(HandleRef a0) { return default; }
public static int CSharp_MoggGenerator_GetNumChannels(HandleRef a0) { return default; }
public static int CSharp_MoggGenerator_GetNumTracks(HandleRef a0) { return default; }
public static float CSharp_MoggGenerator_GetSmoothedElapsedMs(HandleRef a0) { return default; }
public static float CSharp_MoggGenerator_GetSpeed(HandleRef a0) { return default; }
public static float CSharp_MoggGenerator_GetTimelineBufferedMs(HandleRef a0) { return default; }
public static float CSharp_MoggGenerator_GetTimelineMs(HandleRef a0) { return default; }
public static float CSharp_MoggGenerator_GetTrackGain__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_MoggGenerator_GetTrackGain__SWIG_1(HandleRef a0) { return default; }
public static bool CSharp_MoggGenerator_GetTrackMute__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static bool CSharp_MoggGenerator_GetTrackMute__SWIG_1(HandleRef a0) { return default; }
public static float CSharp_MoggGenerator_GetTrackVolume__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_MoggGenerator_GetTrackVolume__SWIG_1(HandleRef a0) { return default; }
public static void CSharp_MoggGenerator_Init(HandleRef a0, HandleRef a1, int a2) { }
public static bool CSharp_MoggGenerator_IsReady(HandleRef a0) { return default; }
public static void CSharp_MoggGenerator_Kill(HandleRef a0) { }
public static void CSharp_MoggGenerator_Pause(HandleRef a0) { }
public static void CSharp_MoggGenerator_SeekToMs(HandleRef a0, float a1) { }
public static void CSharp_MoggGenerator_SetGain__SWIG_0(HandleRef a0, float a1, float a2, int a3) { }
public static void CSharp_MoggGenerator_SetGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_MoggGenerator_SetGain__SWIG_2(HandleRef a0, float a1) { }
public static bool CSharp_MoggGenerator_SetLoopInMs(HandleRef a0, float a1, float a2, bool a3) { return default; }
public static void CSharp_MoggGenerator_SetMute(HandleRef a0, bool a1) { }
public static void CSharp_MoggGenerator_SetParameter(HandleRef a0, string a1, float a2) { }
public static void CSharp_MoggGenerator_SetSpeed(HandleRef a0, float a1) { }
public static void CSharp_MoggGenerator_SetTrackGain__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_MoggGenerator_SetTrackGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_MoggGenerator_SetTrackGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_MoggGenerator_SetTrackMute__SWIG_0(HandleRef a0, bool a1, sbyte a2) { }
public static void CSharp_MoggGenerator_SetTrackMute__SWIG_1(HandleRef a0, bool a1) { }
public static void CSharp_MoggGenerator_SetTrackVolume__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_MoggGenerator_SetTrackVolume__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_MoggGenerator_SetTrackVolume__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_MoggGenerator_Stop(HandleRef a0) { }
public static IntPtr CSharp_MoggMusicGeneratorManagerUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_MoggMusicGeneratorManager_AllocateGenerator(HandleRef a0) { return default; }
public static void CSharp_MoggMusicGeneratorManager_Init(HandleRef a0) { }
public static IntPtr CSharp_MoggMusicGeneratorManager_Play(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_MoggMusicGeneratorUpcast(IntPtr a0) { return a0; }
public static int CSharp_MoggMusicGenerator_FindSectionIndex(HandleRef a0, string a1) { return default; }
public static int CSharp_MoggMusicGenerator_GetCountInMeasures(HandleRef a0) { return default; }
public static int CSharp_MoggMusicGenerator_GetCountInTicks(HandleRef a0) { return default; }
public static float CSharp_MoggMusicGenerator_GetElapsedMs(HandleRef a0) { return default; }
public static float CSharp_MoggMusicGenerator_GetGain(HandleRef a0) { return default; }
public static int CSharp_MoggMusicGenerator_GetLengthMeasures(HandleRef a0) { return default; }
public static int CSharp_MoggMusicGenerator_GetLengthTicks(HandleRef a0) { return default; }
public static bool CSharp_MoggMusicGenerator_GetMute(HandleRef a0) { return default; }
public static int CSharp_MoggMusicGenerator_GetNumChannels(HandleRef a0) { return default; }
public static int CSharp_MoggMusicGenerator_GetNumSections(HandleRef a0) { return default; }
public static int CSharp_MoggMusicGenerator_GetNumTracks(HandleRef a0) { return default; }
public static int CSharp_MoggMusicGenerator_GetSectionIndexAtTick(HandleRef a0, int a1) { return default; }
public static string CSharp_MoggMusicGenerator_GetSectionName(HandleRef a0, int a1) { return default; }
public static string CSharp_MoggMusicGenerator_GetSectionNameAtTick(HandleRef a0, int a1) { return default; }
public static float CSharp_MoggMusicGenerator_GetSmoothedElapsedContentMs(HandleRef a0) { return default; }
public static int CSharp_MoggMusicGenerator_GetSmoothedElapsedContentTick(HandleRef a0) { return default; }
public static float CSharp_MoggMusicGenerator_GetSmoothedElapsedSongMs(HandleRef a0) { return default; }
public static int CSharp_MoggMusicGenerator_GetSmoothedElapsedSongTick(HandleRef a0) { return default; }
public static float CSharp_MoggMusicGenerator_GetSpeed(HandleRef a0) { return default; }
public static float CSharp_MoggMusicGenerator_GetTimelineMs(HandleRef a0) { return default; }
public static float CSharp_MoggMusicGenerator_GetTrackDb(HandleRef a0, int a1) { return default; }
public static float CSharp_MoggMusicGenerator_GetTrackGain(HandleRef a0, int a1) { return default; }
public static bool CSharp_MoggMusicGenerator_GetTrackMute(HandleRef a0, int a1) { return default; }
public static bool CSharp_MoggMusicGenerator_IsReady(HandleRef a0) { return default; }
public static bool CSharp_MoggMusicGenerator_ReadyToPlay(HandleRef a0) { return default; }
public static void CSharp_MoggMusicGenerator_Reset(HandleRef a0) { }
public static void CSharp_MoggMusicGenerator_SeekToMs(HandleRef a0, float a1) { }
public static void CSharp_MoggMusicGenerator_SetGain__SWIG_0(HandleRef a0, float a1, float a2, int a3) { }
public static void CSharp_MoggMusicGenerator_SetGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_MoggMusicGenerator_SetGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_MoggMusicGenerator_SetMute(HandleRef a0, bool a1) { }
public static void CSharp_MoggMusicGenerator_SetParameter(HandleRef a0, string a1, float a2) { }
public static void CSharp_MoggMusicGenerator_SetSpeed(HandleRef a0, float a1) { }
public static bool CSharp_MoggMusicGenerator_SetSyncMaster(HandleRef a0, HandleRef a1, HandleRef a2) { return default; }
public static void CSharp_MoggMusicGenerator_SetTrackDb__SWIG_0(HandleRef a0, int a1, float a2, float a3) { }
public static void CSharp_MoggMusicGenerator_SetTrackDb__SWIG_1(HandleRef a0, int a1, float a2) { }
public static void CSharp_MoggMusicGenerator_SetTrackGain__SWIG_0(HandleRef a0, int a1, float a2, float a3) { }
public static void CSharp_MoggMusicGenerator_SetTrackGain__SWIG_1(HandleRef a0, int a1, float a2) { }
public static void CSharp_MoggMusicGenerator_SetTrackMute(HandleRef a0, int a1, bool a2) { }
public static bool CSharp_MoggMusicGenerator__PrepareToMakeSamples(HandleRef a0, int a1, float a2, int a3, int a4, bool a5) { return default; }
public static IntPtr CSharp_MultiInstrumentGeneratorManagerUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_MultiInstrumentGeneratorManager_AllocateGenerator(HandleRef a0) { return default; }
public static void CSharp_MultiInstrumentGeneratorManager_Init(HandleRef a0) { }
public static IntPtr CSharp_MultiInstrumentGeneratorManager_Play(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_MultiInstrumentGeneratorUpcast(IntPtr a0) { return a0; }
public static void CSharp_MultiInstrumentGenerator_AddAudioThreadClient(HandleRef a0, HandleRef a1) { }
public static void CSharp_MultiInstrumentGenerator_AllNotesOff(HandleRef a0) { }
public static void CSharp_MultiInstrumentGenerator_Continue(HandleRef a0) { }
public static int CSharp_MultiInstrumentGenerator_FindInstrumentChannel(HandleRef a0, string a1) { return default; }
public static float CSharp_MultiInstrumentGenerator_GetElapsedMs(HandleRef a0) { return default; }
public static float CSharp_MultiInstrumentGenerator_GetGain(HandleRef a0) { return default; }
public static string CSharp_MultiInstrumentGenerator_GetInstrumentName(HandleRef a0, int a1) { return default; }
public static float CSharp_MultiInstrumentGenerator_GetMidiChannelGain__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_MultiInstrumentGenerator_GetMidiChannelGain__SWIG_1(HandleRef a0) { return default; }
public static bool CSharp_MultiInstrumentGenerator_GetMidiChannelMute__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static bool CSharp_MultiInstrumentGenerator_GetMidiChannelMute__SWIG_1(HandleRef a0) { return default; }
public static float CSharp_MultiInstrumentGenerator_GetMidiChannelVolume__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_MultiInstrumentGenerator_GetMidiChannelVolume__SWIG_1(HandleRef a0) { return default; }
public static bool CSharp_MultiInstrumentGenerator_GetMute(HandleRef a0) { return default; }
public static int CSharp_MultiInstrumentGenerator_GetNumVoicesInUse(HandleRef a0) { return default; }
public static float CSharp_MultiInstrumentGenerator_GetPitchBend__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_MultiInstrumentGenerator_GetPitchBend__SWIG_1(HandleRef a0) { return default; }
public static float CSharp_MultiInstrumentGenerator_GetTimelineMs(HandleRef a0) { return default; }
public static void CSharp_MultiInstrumentGenerator_Init(HandleRef a0, HandleRef a1, int a2) { }
public static void CSharp_MultiInstrumentGenerator_Kill(HandleRef a0) { }
public static void CSharp_MultiInstrumentGenerator_KillAllVoices(HandleRef a0) { }
public static void CSharp_MultiInstrumentGenerator_NoteOff__SWIG_0(HandleRef a0, sbyte a1, sbyte a2) { }
public static void CSharp_MultiInstrumentGenerator_NoteOff__SWIG_1(HandleRef a0, sbyte a1) { }
public static void CSharp_MultiInstrumentGenerator_NoteOn__SWIG_0(HandleRef a0, sbyte a1, sbyte a2, sbyte a3, float a4) { }
public static void CSharp_MultiInstrumentGenerator_NoteOn__SWIG_1(HandleRef a0, sbyte a1, sbyte a2, sbyte a3) { }
public static void CSharp_MultiInstrumentGenerator_NoteOn__SWIG_2(HandleRef a0, sbyte a1, sbyte a2) { }
public static void CSharp_MultiInstrumentGenerator_Pause(HandleRef a0) { }
public static void CSharp_MultiInstrumentGenerator_RemoveAudioThreadClient(HandleRef a0, HandleRef a1) { }
public static void CSharp_MultiInstrumentGenerator_ResetInstrumentState(HandleRef a0) { }
public static void CSharp_MultiInstrumentGenerator_SeekToMs(HandleRef a0, float a1) { }
public static void CSharp_MultiInstrumentGenerator_SetController__SWIG_0(HandleRef a0, int a1, sbyte a2, sbyte a3, sbyte a4) { }
public static void CSharp_MultiInstrumentGenerator_SetController__SWIG_1(HandleRef a0, int a1, sbyte a2, sbyte a3) { }
public static void CSharp_MultiInstrumentGenerator_SetGain__SWIG_0(HandleRef a0, float a1, float a2, int a3) { }
public static void CSharp_MultiInstrumentGenerator_SetGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_MultiInstrumentGenerator_SetGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_MultiInstrumentGenerator_SetInstrument(HandleRef a0, int a1, HandleRef a2) { }
public static void CSharp_MultiInstrumentGenerator_SetInstrumentName(HandleRef a0, int a1, string a2) { }
public static void CSharp_MultiInstrumentGenerator_SetMidiChannelGain__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_MultiInstrumentGenerator_SetMidiChannelGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_MultiInstrumentGenerator_SetMidiChannelGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_MultiInstrumentGenerator_SetMidiChannelMute__SWIG_0(HandleRef a0, bool a1, sbyte a2) { }
public static void CSharp_MultiInstrumentGenerator_SetMidiChannelMute__SWIG_1(HandleRef a0, bool a1) { }
public static void CSharp_MultiInstrumentGenerator_SetMidiChannelVolume__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_MultiInstrumentGenerator_SetMidiChannelVolume__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_MultiInstrumentGenerator_SetMidiChannelVolume__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_MultiInstrumentGenerator_SetMute(HandleRef a0, bool a1) { }
public static void CSharp_MultiInstrumentGenerator_SetParameter(HandleRef a0, string a1, float a2) { }
public static void CSharp_MultiInstrumentGenerator_SetPitchBend__SWIG_0(HandleRef a0, float a1, sbyte a2) { }
public static void CSharp_MultiInstrumentGenerator_SetPitchBend__SWIG_1(HandleRef a0, float a1) { }
public static void CSharp_MultiInstrumentGenerator_SetTempo(HandleRef a0, float a1) { }
public static void CSharp_MultiInstrumentGenerator_Stop(HandleRef a0) { }
public static IntPtr CSharp_MultiTempoTempoMapUpcast(IntPtr a0) { return a0; }
public static bool CSharp_MultiTempoTempoMap_AddTempoInfoPoint(HandleRef a0, int a1, int a2) { return default; }
public static void CSharp_MultiTempoTempoMap_Clear(HandleRef a0) { }
public static void CSharp_MultiTempoTempoMap_ClearLoopPoints(HandleRef a0) { }
public static void CSharp_MultiTempoTempoMap_FinalizeData(HandleRef a0) { }
public static int CSharp_MultiTempoTempoMap_GetLoopTick__SWIG_0(HandleRef a0, int a1, ref int a2) { return default; }
public static int CSharp_MultiTempoTempoMap_GetLoopTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static int CSharp_MultiTempoTempoMap_GetMicrosecondsPerBeat(HandleRef a0, int a1) { return default; }
public static float CSharp_MultiTempoTempoMap_GetMsPerBeat(HandleRef a0, int a1) { return default; }
public static uint CSharp_MultiTempoTempoMap_GetNumTempoChangePoints(HandleRef a0) { return default; }
public static float CSharp_MultiTempoTempoMap_GetTempoBPM(HandleRef a0, int a1) { return default; }
public static int CSharp_MultiTempoTempoMap_GetTempoChangePoint(HandleRef a0, uint a1) { return default; }
public static float CSharp_MultiTempoTempoMap_GetTimeInLoop(HandleRef a0, float a1) { return default; }
public static float CSharp_MultiTempoTempoMap_MsToTick__SWIG_0(HandleRef a0, float a1) { return default; }
public static float CSharp_MultiTempoTempoMap_MsToTick__SWIG_1(HandleRef a0, float a1, uint a2, IntPtr a3) { return default; }
public static void CSharp_MultiTempoTempoMap_SetLoopPoints(HandleRef a0, int a1, int a2) { }
public static void CSharp_MultiTempoTempoMap_SupplyDefault(HandleRef a0) { }
public static float CSharp_MultiTempoTempoMap_TickToMs__SWIG_0(HandleRef a0, float a1) { return default; }
public static float CSharp_MultiTempoTempoMap_TickToMs__SWIG_1(HandleRef a0, float a1, uint a2, IntPtr a3) { return default; }
public static void CSharp_MultiTempoTempoMap_WipeTempoInfoPoints(HandleRef a0, int a1) { }
public static IntPtr CSharp_MusicGeneratorUpcast(IntPtr a0) { return a0; }
public static bool CSharp_MusicGenerator_AddSyncSlave(HandleRef a0, HandleRef a1) { return default; }
public static void CSharp_MusicGenerator_ClearLoop(HandleRef a0, bool a1) { }
public static void CSharp_MusicGenerator_Continue(HandleRef a0) { }
public static int CSharp_MusicGenerator_FindSectionIndex(HandleRef a0, string a1) { return default; }
public static int CSharp_MusicGenerator_FindTrackIndex(HandleRef a0, string a1) { return default; }
public static int CSharp_MusicGenerator_GetCountInMeasures(HandleRef a0) { return default; }
public static int CSharp_MusicGenerator_GetCountInTicks(HandleRef a0) { return default; }
public static float CSharp_MusicGenerator_GetCurrentBPM(HandleRef a0) { return default; }
public static int CSharp_MusicGenerator_GetCurrentContentTick(HandleRef a0) { return default; }
public static int CSharp_MusicGenerator_GetCurrentSectionIndex(HandleRef a0) { return default; }
public static string CSharp_MusicGenerator_GetCurrentSectionName(HandleRef a0) { return default; }
public static IntPtr CSharp_MusicGenerator_GetCurrentSongPos(HandleRef a0) { return default; }
public static int CSharp_MusicGenerator_GetCurrentSongTick(HandleRef a0) { return default; }
public static void CSharp_MusicGenerator_GetLastLoopTicks(HandleRef a0, ref int a1, ref int a2) { }
public static int CSharp_MusicGenerator_GetLengthMeasures(HandleRef a0) { return default; }
public static int CSharp_MusicGenerator_GetLengthTicks(HandleRef a0) { return default; }
public static int CSharp_MusicGenerator_GetNumSections(HandleRef a0) { return default; }
public static int CSharp_MusicGenerator_GetNumTracks(HandleRef a0) { return default; }
public static IntPtr CSharp_MusicGenerator_GetScheduler(HandleRef a0) { return default; }
public static int CSharp_MusicGenerator_GetSectionIndexAtTick(HandleRef a0, int a1) { return default; }
public static string CSharp_MusicGenerator_GetSectionName(HandleRef a0, int a1) { return default; }
public static string CSharp_MusicGenerator_GetSectionNameAtTick(HandleRef a0, int a1) { return default; }
public static int CSharp_MusicGenerator_GetSectionTick(HandleRef a0, string a1) { return default; }
public static float CSharp_MusicGenerator_GetSpeed(HandleRef a0) { return default; }
public static float CSharp_MusicGenerator_GetTempoBPM__SWIG_0(HandleRef a0, int a1) { return default; }
public static float CSharp_MusicGenerator_GetTempoBPM__SWIG_1(HandleRef a0) { return default; }
public static float CSharp_MusicGenerator_GetTrackDb(HandleRef a0, int a1) { return default; }
public static float CSharp_MusicGenerator_GetTrackGain(HandleRef a0, int a1) { return default; }
public static bool CSharp_MusicGenerator_GetTrackMute(HandleRef a0, int a1) { return default; }
public static string CSharp_MusicGenerator_GetTrackName(HandleRef a0, int a1) { return default; }
public static bool CSharp_MusicGenerator_InSlopWindow(HandleRef a0, int a1) { return default; }
public static bool CSharp_MusicGenerator_IsMusic(HandleRef a0) { return default; }
public static void CSharp_MusicGenerator_Kill(HandleRef a0) { }
public static bool CSharp_MusicGenerator_LoopSection__SWIG_0(HandleRef a0, int a1, int a2) { return default; }
public static bool CSharp_MusicGenerator_LoopSection__SWIG_1(HandleRef a0, int a1) { return default; }
public static bool CSharp_MusicGenerator_LoopSection__SWIG_2(HandleRef a0, string a1, int a2) { return default; }
public static bool CSharp_MusicGenerator_LoopSection__SWIG_3(HandleRef a0, string a1) { return default; }
public static bool CSharp_MusicGenerator_Loop__SWIG_0(HandleRef a0, int a1, int a2, int a3) { return default; }
public static bool CSharp_MusicGenerator_Loop__SWIG_1(HandleRef a0, int a1, int a2) { return default; }
public static void CSharp_MusicGenerator_Pause(HandleRef a0) { }
public static bool CSharp_MusicGenerator_ReadyToPlay(HandleRef a0) { return default; }
public static void CSharp_MusicGenerator_ReassignSlavesTo(HandleRef a0, HandleRef a1) { }
public static bool CSharp_MusicGenerator_RegisterHiResMidiPlayCursor(HandleRef a0, HandleRef a1) { return default; }
public static bool CSharp_MusicGenerator_RegisterLowResMidiPlayCursor(HandleRef a0, HandleRef a1) { return default; }
public static bool CSharp_MusicGenerator_RemoveSyncSlave(HandleRef a0, HandleRef a1) { return default; }
public static void CSharp_MusicGenerator_SeekToContentTick(HandleRef a0, int a1) { }
public static void CSharp_MusicGenerator_SeekToSongTick(HandleRef a0, int a1) { }
public static void CSharp_MusicGenerator_SetSpeed(HandleRef a0, float a1) { }
public static bool CSharp_MusicGenerator_SetSyncMaster(HandleRef a0, HandleRef a1, HandleRef a2) { return default; }
public static void CSharp_MusicGenerator_SetTrackDb__SWIG_0(HandleRef a0, int a1, float a2, float a3) { }
public static void CSharp_MusicGenerator_SetTrackDb__SWIG_1(HandleRef a0, int a1, float a2) { }
public static void CSharp_MusicGenerator_SetTrackGain__SWIG_0(HandleRef a0, int a1, float a2, float a3) { }
public static void CSharp_MusicGenerator_SetTrackGain__SWIG_1(HandleRef a0, int a1, float a2) { }
public static void CSharp_MusicGenerator_SetTrackMute(HandleRef a0, int a1, bool a2) { }
public static void CSharp_MusicGenerator_Stop(HandleRef a0) { }
public static int CSharp_MusicGenerator_SymbolToMusicSyncOptions(string a0) { return default; }
public static void CSharp_MusicGenerator_UnregisterMidiPlayCursor(HandleRef a0, HandleRef a1) { }
public static int CSharp_MusicGenerator_WrapTick(HandleRef a0, int a1) { return default; }
public static int CSharp_MusicGenerator_kAllTracks_get() { return default; }
public static int CSharp_MusicGenerator_kNoSectionIndex_get() { return default; }
public static int CSharp_MusicGenerator_kSlopTicks_get() { return default; }
public static int CSharp_MusicGenerator_kWholeSongSectionIndex_get() { return default; }
public static bool CSharp_MusicHandleLock_AddSyncSlave(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_MusicHandleLock_AsMusicGenerator(HandleRef a0) { return default; }
public static void CSharp_MusicHandleLock_ClearLoop(HandleRef a0, bool a1) { }
public static void CSharp_MusicHandleLock_Continue(HandleRef a0) { }
public static int CSharp_MusicHandleLock_FindSectionIndex(HandleRef a0, string a1) { return default; }
public static int CSharp_MusicHandleLock_FindTrackIndex(HandleRef a0, string a1) { return default; }
public static int CSharp_MusicHandleLock_GetCountInMeasures(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_GetCountInTicks(HandleRef a0) { return default; }
public static float CSharp_MusicHandleLock_GetCurrentBPM(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_GetCurrentContentTick(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_GetCurrentSectionIndex(HandleRef a0) { return default; }
public static string CSharp_MusicHandleLock_GetCurrentSectionName(HandleRef a0) { return default; }
public static IntPtr CSharp_MusicHandleLock_GetCurrentSongPos(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_GetCurrentSongTick(HandleRef a0) { return default; }
public static float CSharp_MusicHandleLock_GetElapsedMs(HandleRef a0) { return default; }
public static float CSharp_MusicHandleLock_GetGain(HandleRef a0) { return default; }
public static uint CSharp_MusicHandleLock_GetHandle(HandleRef a0) { return default; }
public static void CSharp_MusicHandleLock_GetLastLoopTicks(HandleRef a0, ref int a1, ref int a2) { }
public static int CSharp_MusicHandleLock_GetLengthMeasures(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_GetLengthTicks(HandleRef a0) { return default; }
public static bool CSharp_MusicHandleLock_GetMute(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_GetNumSections(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_GetNumTracks(HandleRef a0) { return default; }
public static IntPtr CSharp_MusicHandleLock_GetScheduler(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_GetSectionIndexAtTick(HandleRef a0, int a1) { return default; }
public static string CSharp_MusicHandleLock_GetSectionName(HandleRef a0, int a1) { return default; }
public static string CSharp_MusicHandleLock_GetSectionNameAtTick(HandleRef a0, int a1) { return default; }
public static int CSharp_MusicHandleLock_GetSectionTick(HandleRef a0, string a1) { return default; }
public static float CSharp_MusicHandleLock_GetSpeed(HandleRef a0) { return default; }
public static float CSharp_MusicHandleLock_GetTempoBPM__SWIG_0(HandleRef a0, int a1) { return default; }
public static float CSharp_MusicHandleLock_GetTempoBPM__SWIG_1(HandleRef a0) { return default; }
public static float CSharp_MusicHandleLock_GetTimelineMs(HandleRef a0) { return default; }
public static float CSharp_MusicHandleLock_GetTrackDb(HandleRef a0, int a1) { return default; }
public static float CSharp_MusicHandleLock_GetTrackGain(HandleRef a0, int a1) { return default; }
public static bool CSharp_MusicHandleLock_GetTrackMute(HandleRef a0, int a1) { return default; }
public static string CSharp_MusicHandleLock_GetTrackName(HandleRef a0, int a1) { return default; }
public static int CSharp_MusicHandleLock_GetTransportState(HandleRef a0) { return default; }
public static float CSharp_MusicHandleLock_GetVolume(HandleRef a0) { return default; }
public static bool CSharp_MusicHandleLock_InSlopWindow(HandleRef a0, int a1) { return default; }
public static bool CSharp_MusicHandleLock_IsInstrument(HandleRef a0) { return default; }
public static bool CSharp_MusicHandleLock_IsMusic(HandleRef a0) { return default; }
public static void CSharp_MusicHandleLock_Kill(HandleRef a0) { }
public static bool CSharp_MusicHandleLock_LoopSection__SWIG_0(HandleRef a0, int a1, int a2) { return default; }
public static bool CSharp_MusicHandleLock_LoopSection__SWIG_1(HandleRef a0, int a1) { return default; }
public static bool CSharp_MusicHandleLock_LoopSection__SWIG_2(HandleRef a0, string a1, int a2) { return default; }
public static bool CSharp_MusicHandleLock_LoopSection__SWIG_3(HandleRef a0, string a1) { return default; }
public static bool CSharp_MusicHandleLock_Loop__SWIG_0(HandleRef a0, int a1, int a2, int a3) { return default; }
public static bool CSharp_MusicHandleLock_Loop__SWIG_1(HandleRef a0, int a1, int a2) { return default; }
public static void CSharp_MusicHandleLock_Pause(HandleRef a0) { }
public static bool CSharp_MusicHandleLock_ReadyToPlay(HandleRef a0) { return default; }
public static void CSharp_MusicHandleLock_ReassignSlavesTo(HandleRef a0, HandleRef a1) { }
public static bool CSharp_MusicHandleLock_RegisterHiResMidiPlayCursor(HandleRef a0, HandleRef a1) { return default; }
public static bool CSharp_MusicHandleLock_RegisterLowResMidiPlayCursor(HandleRef a0, HandleRef a1) { return default; }
public static bool CSharp_MusicHandleLock_RemoveSyncSlave(HandleRef a0, HandleRef a1) { return default; }
public static void CSharp_MusicHandleLock_SeekToContentTick(HandleRef a0, int a1) { }
public static void CSharp_MusicHandleLock_SeekToMs(HandleRef a0, float a1) { }
public static void CSharp_MusicHandleLock_SeekToSongTick(HandleRef a0, int a1) { }
public static void CSharp_MusicHandleLock_SetGain__SWIG_0(HandleRef a0, float a1, float a2, int a3) { }
public static void CSharp_MusicHandleLock_SetGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_MusicHandleLock_SetGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_MusicHandleLock_SetMute(HandleRef a0, bool a1) { }
public static void CSharp_MusicHandleLock_SetParameter(HandleRef a0, string a1, float a2) { }
public static void CSharp_MusicHandleLock_SetSpeed(HandleRef a0, float a1) { }
public static bool CSharp_MusicHandleLock_SetSyncMaster(HandleRef a0, HandleRef a1, HandleRef a2) { return default; }
public static void CSharp_MusicHandleLock_SetTrackDb__SWIG_0(HandleRef a0, int a1, float a2, float a3) { }
public static void CSharp_MusicHandleLock_SetTrackDb__SWIG_1(HandleRef a0, int a1, float a2) { }
public static void CSharp_MusicHandleLock_SetTrackGain__SWIG_0(HandleRef a0, int a1, float a2, float a3) { }
public static void CSharp_MusicHandleLock_SetTrackGain__SWIG_1(HandleRef a0, int a1, float a2) { }
public static void CSharp_MusicHandleLock_SetTrackMute(HandleRef a0, int a1, bool a2) { }
public static void CSharp_MusicHandleLock_SetVolume__SWIG_0(HandleRef a0, float a1, float a2, int a3) { }
public static void CSharp_MusicHandleLock_SetVolume__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_MusicHandleLock_SetVolume__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_MusicHandleLock_Stop(HandleRef a0) { }
public static int CSharp_MusicHandleLock_SymbolToMusicSyncOptions(HandleRef a0, string a1) { return default; }
public static void CSharp_MusicHandleLock_UnregisterMidiPlayCursor(HandleRef a0, HandleRef a1) { }
public static int CSharp_MusicHandleLock_WrapTick(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_MusicHandleLock___deref__(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_kAllTracks_get(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_kNoSectionIndex_get(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_kSlopTicks_get(HandleRef a0) { return default; }
public static int CSharp_MusicHandleLock_kWholeSongSectionIndex_get(HandleRef a0) { return default; }
public static IntPtr CSharp_MusicHandleLock_mContainer_get(HandleRef a0) { return default; }
public static void CSharp_MusicHandleLock_mContainer_set(HandleRef a0, HandleRef a1) { }
public static IntPtr CSharp_MusicTimelineGeneratorManagerUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_MusicTimelineGeneratorManager_AllocateGenerator(HandleRef a0) { return default; }
public static IntPtr CSharp_MusicTimelineGeneratorManager_Play(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_MusicTimelineGeneratorUpcast(IntPtr a0) { return a0; }
public static int CSharp_MusicTimelineGenerator_GetCountInMeasures(HandleRef a0) { return default; }
public static int CSharp_MusicTimelineGenerator_GetCountInTicks(HandleRef a0) { return default; }
public static float CSharp_MusicTimelineGenerator_GetElapsedMs(HandleRef a0) { return default; }
public static int CSharp_MusicTimelineGenerator_GetLengthMeasures(HandleRef a0) { return default; }
public static int CSharp_MusicTimelineGenerator_GetLengthTicks(HandleRef a0) { return default; }
public static void CSharp_MusicTimelineGenerator_GetLengthTimeSigAndTempo(HandleRef a0, ref int a1, ref float a2, ref int a3, ref int a4) { }
public static float CSharp_MusicTimelineGenerator_GetTimelineMs(HandleRef a0) { return default; }
public static bool CSharp_MusicTimelineGenerator_ReadyToPlay(HandleRef a0) { return default; }
public static void CSharp_MusicTimelineGenerator_SeekToMs(HandleRef a0, float a1) { }
public static void CSharp_MusicTimelineGenerator_SetLengthTimeSigAndTempo__SWIG_1(HandleRef a0, int a1, float a2, int a3) { }
public static void CSharp_MusicTimelineGenerator_SetLengthTimeSigAndTempo__SWIG_2(HandleRef a0, int a1, float a2) { }
public static void CSharp_MusicTimelineGenerator_SetParameter(HandleRef a0, string a1, float a2) { }
public static bool CSharp_MusicTimelineGenerator_SetSyncMaster(HandleRef a0, HandleRef a1, HandleRef a2) { return default; }
public static void CSharp_Music_ClearLoop(uint a0, bool a1) { }
public static int CSharp_Music_FindSectionindex(uint a0, string a1) { return default; }
public static int CSharp_Music_FindTrackIndex(uint a0, string a1) { return default; }
public static string CSharp_Music_GetCurrentSectionName(uint a0) { return default; }
public static int CSharp_Music_GetCurrentSongTick(uint a0) { return default; }
public static int CSharp_Music_GetNumSections(uint a0) { return default; }
public static int CSharp_Music_GetNumTracks(uint a0) { return default; }
public static IntPtr CSharp_Music_GetScheduler(uint a0) { return default; }
public static string CSharp_Music_GetSectionName(uint a0, uint a1) { return default; }
public static string CSharp_Music_GetSectionNameAtTick(uint a0, int a1) { return default; }
public static float CSharp_Music_GetSpeed(uint a0) { return default; }
public static float CSharp_Music_GetTrackDb(uint a0, int a1) { return default; }
public static float CSharp_Music_GetTrackGain(uint a0, int a1) { return default; }
public static bool CSharp_Music_GetTrackMute(uint a0, int a1) { return default; }
public static string CSharp_Music_GetTrackName(uint a0, int a1) { return default; }
public static bool CSharp_Music_IsValid(uint a0) { return default; }
public static bool CSharp_Music_LoopSection__SWIG_0(uint a0, int a1, int a2) { return default; }
public static bool CSharp_Music_LoopSection__SWIG_1(uint a0, int a1) { return default; }
public static bool CSharp_Music_LoopSection__SWIG_2(uint a0, string a1, int a2) { return default; }
public static bool CSharp_Music_LoopSection__SWIG_3(uint a0, string a1) { return default; }
public static bool CSharp_Music_RegisterHiResMidiPlayCursor(uint a0, HandleRef a1) { return default; }
public static void CSharp_Music_SeekToContentTick(uint a0, int a1) { }
public static void CSharp_Music_SeekToSongTick(uint a0, int a1) { }
public static void CSharp_Music_SetSpeed(uint a0, float a1) { }
public static void CSharp_Music_SetSyncMaster__SWIG_0(uint a0, HandleRef a1, HandleRef a2) { }
public static void CSharp_Music_SetSyncMaster__SWIG_1(uint a0, HandleRef a1) { }
public static void CSharp_Music_SetSyncMaster__SWIG_2(uint a0, uint a1, HandleRef a2) { }
public static void CSharp_Music_SetSyncMaster__SWIG_3(uint a0, uint a1) { }
public static void CSharp_Music_SetTrackDb__SWIG_0(uint a0, int a1, float a2, float a3) { }
public static void CSharp_Music_SetTrackDb__SWIG_1(uint a0, int a1, float a2) { }
public static void CSharp_Music_SetTrackGain__SWIG_0(uint a0, int a1, float a2, float a3) { }
public static void CSharp_Music_SetTrackGain__SWIG_1(uint a0, int a1, float a2) { }
public static void CSharp_Music_SetTrackMute(uint a0, int a1, bool a2) { }
public static uint CSharp_NewAudioEmitter(string a0) { return default; }
public static uint CSharp_NewAudioListener(string a0) { return default; }
public static IntPtr CSharp_PlayArgs_emitter_get(HandleRef a0) { return default; }
public static void CSharp_PlayArgs_fmodRouting_set(HandleRef a0, HandleRef a1) { }
public static string CSharp_PlayArgs_name_get(HandleRef a0) { return default; }
public static bool CSharp_PlayArgs_paused_get(HandleRef a0) { return default; }
public static IntPtr CSharp_PlayMusicArgsUpcast(IntPtr a0) { return a0; }
public static uint CSharp_PlayMusicArgs_masterHandle_get(HandleRef a0) { return default; }
public static int CSharp_PlayMusicArgs_syncOption_get(HandleRef a0) { return default; }
public static int CSharp_PlayMusicArgs_timelineMapping_get(HandleRef a0) { return default; }
public static int CSharp_PlayMusicArgs_unmutePoint_get(HandleRef a0) { return default; }
public static IntPtr CSharp_RegisterFmodAudioStream(string a0) { return default; }
public static void CSharp_Reset() { }
public static IntPtr CSharp_ResourceLoader_GetResource(HandleRef a0) { return default; }
public static bool CSharp_ResourceLoader_IsLoaded(HandleRef a0) { return default; }
public static void CSharp_ResourceLoader_Start(HandleRef a0) { }
public static void CSharp_ResourceLoader_ThreadDone(HandleRef a0, int a1) { }
public static int CSharp_ResourceLoader_ThreadStart(HandleRef a0) { return default; }
public static string CSharp_ResourcePath_GetFilepathAndSubObject(HandleRef a0, IntPtr a1) { return default; }
public static string CSharp_ResourcePath_GetFullPath(HandleRef a0) { return default; }
public static string CSharp_ResourcePath_GetSubObject(HandleRef a0) { return default; }
public static void CSharp_ResourcePath_SetFilepathAndSubObject(HandleRef a0, string a1, string a2) { }
public static void CSharp_Resource_AddRef(HandleRef a0) { }
public static bool CSharp_Resource_Fail(HandleRef a0) { return default; }
public static void CSharp_Resource_FileChangedOnDisk(IntPtr a0) { }
public static IntPtr CSharp_Resource_Get(HandleRef a0) { return default; }
public static IntPtr CSharp_Resource_GetCacheTime(HandleRef a0) { return default; }
public static IntPtr CSharp_Resource_GetFile(HandleRef a0) { return default; }
public static uint CSharp_Resource_GetMemorySize(HandleRef a0) { return default; }
public static IntPtr CSharp_Resource_GetOrLoad(HandleRef a0, string a1) { return default; }
public static void CSharp_Resource_Init() { }
public static bool CSharp_Resource_IsDirty(HandleRef a0) { return default; }
public static bool CSharp_Resource_IsInline(HandleRef a0) { return default; }
public static void CSharp_Resource_LoadFile(HandleRef a0) { }
public static IntPtr CSharp_Resource_LoadUnique(HandleRef a0, string a1) { return default; }
public static void CSharp_Resource_Load__SWIG_0(HandleRef a0, string a1) { }
public static bool CSharp_Resource_Load__SWIG_1(HandleRef a0, IntPtr a1, bool a2) { return default; }
public static IntPtr CSharp_Resource_New__SWIG_0(string a0, bool a1) { return default; }
public static IntPtr CSharp_Resource_New__SWIG_1(string a0) { return default; }
public static bool CSharp_Resource_Precached() { return default; }
public static bool CSharp_Resource_Precaching() { return default; }
public static int CSharp_Resource_RefCount(HandleRef a0) { return default; }
public static void CSharp_Resource_ReleaseRef(HandleRef a0) { }
public static void CSharp_Resource_Save__SWIG_0(HandleRef a0, string a1) { }
public static void CSharp_Resource_Save__SWIG_1(HandleRef a0, IntPtr a1, bool a2) { }
public static void CSharp_Resource_SetDirty(HandleRef a0, bool a1) { }
public static void CSharp_Resource_SetFile__SWIG_0(HandleRef a0, HandleRef a1, bool a2) { }
public static void CSharp_Resource_SetFile__SWIG_1(HandleRef a0, HandleRef a1) { }
public static void CSharp_Resource_SetInline(HandleRef a0, bool a1) { }
public static void CSharp_Resource_SetPrecached(bool a0) { }
public static void CSharp_Resource_SetPrecaching(bool a0) { }
public static bool CSharp_Resource_SupportsCompanionFile(HandleRef a0) { return default; }
public static void CSharp_ScheduledCallbackWrapper_SetCallback(HandleRef a0, SchedulerScheduledCallback a1, IntPtr a2) { }
public static IntPtr CSharp_ScheduledInstrumentNoteUpcast(IntPtr a0) { return a0; }
public static int CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_0(HandleRef a0, uint a1, int a2, bool a3, byte a4, byte a5, byte a6, HandleRef a7) { return default; }
public static int CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_1(HandleRef a0, uint a1, int a2, bool a3, byte a4, byte a5, byte a6) { return default; }
public static int CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_2(HandleRef a0, uint a1, int a2, bool a3, byte a4, byte a5) { return default; }
public static int CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_3(uint a0, uint a1, int a2, bool a3, byte a4, byte a5, byte a6, HandleRef a7) { return default; }
public static int CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_4(uint a0, uint a1, int a2, bool a3, byte a4, byte a5, byte a6) { return default; }
public static int CSharp_ScheduledInstrumentNote_CreateRepeatingAtTickInBar__SWIG_5(uint a0, uint a1, int a2, bool a3, byte a4, byte a5) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_0(HandleRef a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5, byte a6, HandleRef a7, bool a8, bool a9) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_1(HandleRef a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5, byte a6, HandleRef a7, bool a8) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_2(HandleRef a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5, byte a6, HandleRef a7) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_3(HandleRef a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5, byte a6) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_4(HandleRef a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_5(uint a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5, byte a6, HandleRef a7, bool a8, bool a9) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_6(uint a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5, byte a6, HandleRef a7, bool a8) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_7(uint a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5, byte a6, HandleRef a7) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_8(uint a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5, byte a6) { return default; }
public static int CSharp_ScheduledInstrumentNote_Create__SWIG_9(uint a0, uint a1, HandleRef a2, bool a3, byte a4, byte a5) { return default; }
public static IntPtr CSharp_ScheduledMusicSwitchUpcast(IntPtr a0) { return a0; }
public static int CSharp_ScheduledMusicSwitch_Create__SWIG_0(HandleRef a0, uint a1, int a2, uint a3) { return default; }
public static int CSharp_ScheduledMusicSwitch_Create__SWIG_1(uint a0, uint a1, int a2, uint a3) { return default; }
public static IntPtr CSharp_ScheduledPlaySoundUpcast(IntPtr a0) { return a0; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_0(HandleRef a0, IntPtr a1, uint a2, string a3, int a4, HandleRef a5) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_1(HandleRef a0, IntPtr a1, uint a2, string a3, int a4) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_10(uint a0, string a1, int a2, HandleRef a3) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_11(uint a0, string a1, int a2) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_12(uint a0, IntPtr a1, uint a2, HandleRef a3, int a4, HandleRef a5) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_13(uint a0, IntPtr a1, uint a2, HandleRef a3, int a4) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_14(uint a0, HandleRef a1, int a2, HandleRef a3) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_15(uint a0, HandleRef a1, int a2) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_2(HandleRef a0, string a1, int a2, HandleRef a3) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_3(HandleRef a0, string a1, int a2) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_4(HandleRef a0, IntPtr a1, uint a2, HandleRef a3, int a4, HandleRef a5) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_5(HandleRef a0, IntPtr a1, uint a2, HandleRef a3, int a4) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_6(HandleRef a0, HandleRef a1, int a2, HandleRef a3) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_7(HandleRef a0, HandleRef a1, int a2) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_8(uint a0, IntPtr a1, uint a2, string a3, int a4, HandleRef a5) { return default; }
public static int CSharp_ScheduledPlaySound_CreateRepeatingAtTickInBar__SWIG_9(uint a0, IntPtr a1, uint a2, string a3, int a4) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_0(HandleRef a0, IntPtr a1, uint a2, string a3, HandleRef a4, HandleRef a5, bool a6, bool a7) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_1(HandleRef a0, IntPtr a1, uint a2, string a3, HandleRef a4, HandleRef a5, bool a6) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_10(HandleRef a0, IntPtr a1, uint a2, HandleRef a3, HandleRef a4, HandleRef a5) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_11(HandleRef a0, IntPtr a1, uint a2, HandleRef a3, HandleRef a4) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_12(HandleRef a0, HandleRef a1, HandleRef a2, HandleRef a3, bool a4, bool a5) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_13(HandleRef a0, HandleRef a1, HandleRef a2, HandleRef a3, bool a4) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_14(HandleRef a0, HandleRef a1, HandleRef a2, HandleRef a3) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_15(HandleRef a0, HandleRef a1, HandleRef a2) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_16(uint a0, IntPtr a1, uint a2, string a3, HandleRef a4, HandleRef a5, bool a6, bool a7) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_17(uint a0, IntPtr a1, uint a2, string a3, HandleRef a4, HandleRef a5, bool a6) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_18(uint a0, IntPtr a1, uint a2, string a3, HandleRef a4, HandleRef a5) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_19(uint a0, IntPtr a1, uint a2, string a3, HandleRef a4) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_2(HandleRef a0, IntPtr a1, uint a2, string a3, HandleRef a4, HandleRef a5) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_20(uint a0, string a1, HandleRef a2, HandleRef a3, bool a4, bool a5) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_21(uint a0, string a1, HandleRef a2, HandleRef a3, bool a4) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_22(uint a0, string a1, HandleRef a2, HandleRef a3) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_23(uint a0, string a1, HandleRef a2) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_24(uint a0, IntPtr a1, uint a2, HandleRef a3, HandleRef a4, HandleRef a5, bool a6, bool a7) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_25(uint a0, IntPtr a1, uint a2, HandleRef a3, HandleRef a4, HandleRef a5, bool a6) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_26(uint a0, IntPtr a1, uint a2, HandleRef a3, HandleRef a4, HandleRef a5) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_27(uint a0, IntPtr a1, uint a2, HandleRef a3, HandleRef a4) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_28(uint a0, HandleRef a1, HandleRef a2, HandleRef a3, bool a4, bool a5) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_29(uint a0, HandleRef a1, HandleRef a2, HandleRef a3, bool a4) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_3(HandleRef a0, IntPtr a1, uint a2, string a3, HandleRef a4) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_30(uint a0, HandleRef a1, HandleRef a2, HandleRef a3) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_31(uint a0, HandleRef a1, HandleRef a2) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_4(HandleRef a0, string a1, HandleRef a2, HandleRef a3, bool a4, bool a5) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_5(HandleRef a0, string a1, HandleRef a2, HandleRef a3, bool a4) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_6(HandleRef a0, string a1, HandleRef a2, HandleRef a3) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_7(HandleRef a0, string a1, HandleRef a2) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_8(HandleRef a0, IntPtr a1, uint a2, HandleRef a3, HandleRef a4, HandleRef a5, bool a6, bool a7) { return default; }
public static int CSharp_ScheduledPlaySound_Create__SWIG_9(HandleRef a0, IntPtr a1, uint a2, HandleRef a3, HandleRef a4, HandleRef a5, bool a6) { return default; }
public static IntPtr CSharp_ScheduledSimpleCallbackUpcast(IntPtr a0) { return a0; }
public static int CSharp_ScheduledSimpleCallback_CreateRepeatingAtTickInBar__SWIG_0(HandleRef a0, int a1, HandleRef a2, string a3, uint a4) { return default; }
public static int CSharp_ScheduledSimpleCallback_CreateRepeatingAtTickInBar__SWIG_1(HandleRef a0, int a1, HandleRef a2, string a3) { return default; }
public static int CSharp_ScheduledSimpleCallback_CreateRepeatingAtTickInBar__SWIG_2(uint a0, int a1, HandleRef a2, string a3, uint a4) { return default; }
public static int CSharp_ScheduledSimpleCallback_CreateRepeatingAtTickInBar__SWIG_3(uint a0, int a1, HandleRef a2, string a3) { return default; }
public static int CSharp_ScheduledSimpleCallback_Create__SWIG_0(HandleRef a0, HandleRef a1, HandleRef a2, string a3, uint a4, bool a5, bool a6) { return default; }
public static int CSharp_ScheduledSimpleCallback_Create__SWIG_1(HandleRef a0, HandleRef a1, HandleRef a2, string a3, uint a4, bool a5) { return default; }
public static int CSharp_ScheduledSimpleCallback_Create__SWIG_2(HandleRef a0, HandleRef a1, HandleRef a2, string a3, uint a4) { return default; }
public static int CSharp_ScheduledSimpleCallback_Create__SWIG_3(HandleRef a0, HandleRef a1, HandleRef a2, string a3) { return default; }
public static int CSharp_ScheduledSimpleCallback_Create__SWIG_4(uint a0, HandleRef a1, HandleRef a2, string a3, uint a4, bool a5, bool a6) { return default; }
public static int CSharp_ScheduledSimpleCallback_Create__SWIG_5(uint a0, HandleRef a1, HandleRef a2, string a3, uint a4, bool a5) { return default; }
public static int CSharp_ScheduledSimpleCallback_Create__SWIG_6(uint a0, HandleRef a1, HandleRef a2, string a3, uint a4) { return default; }
public static int CSharp_ScheduledSimpleCallback_Create__SWIG_7(uint a0, HandleRef a1, HandleRef a2, string a3) { return default; }
public static bool CSharp_SchedulerEventAction_Execute(HandleRef a0, HandleRef a1, IntPtr a2) { return default; }
public static string CSharp_SchedulerEventAction_GetCallbackId(HandleRef a0) { return default; }
public static uint CSharp_SchedulerEventAction_GetCancelGroupId(HandleRef a0) { return default; }
public static void CSharp_Scheduler_CancelEvent(HandleRef a0, int a1) { }
public static bool CSharp_Scheduler_CancelEvents__SWIG_0(HandleRef a0, uint a1) { return default; }
public static bool CSharp_Scheduler_CancelEvents__SWIG_1(HandleRef a0, HandleRef a1) { return default; }
public static bool CSharp_Scheduler_CancelEvents__SWIG_2(HandleRef a0, string a1) { return default; }
public static void CSharp_SectionMap_Clear(HandleRef a0) { }
public static void CSharp_SectionMap_Finalize(HandleRef a0, int a1) { }
public static int CSharp_SectionMap_FindSectionIndex(HandleRef a0, string a1) { return default; }
public static IntPtr CSharp_SectionMap_FindSectionInfo(HandleRef a0, string a1) { return default; }
public static int CSharp_SectionMap_GetNumSections(HandleRef a0) { return default; }
public static IntPtr CSharp_SectionMap_GetSection(HandleRef a0, int a1) { return default; }
public static string CSharp_SectionMap_GetSectionName(HandleRef a0, int a1) { return default; }
public static string CSharp_SectionMap_GetSectionNameAtTick(HandleRef a0, int a1) { return default; }
public static int CSharp_SectionMap_SectionToTick__SWIG_0(HandleRef a0, string a1) { return default; }
public static int CSharp_SectionMap_SectionToTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_SectionMap_TickToSection(HandleRef a0, int a1) { return default; }
public static int CSharp_SectionMap_TickToSectionIndex(HandleRef a0, int a1) { return default; }
public static int CSharp_SectionMap_kInvalidIndex_get() { return default; }
public static int CSharp_SectionMap_kInvalidTick_get() { return default; }
public static IntPtr CSharp_SongMapBeatSourceUpcast(IntPtr a0) { return a0; }
public static float CSharp_SongMapBeatSource_BeatToTick(HandleRef a0, float a1) { return default; }
public static float CSharp_SongMapBeatSource_GetTempoBPM(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_SongMapBeatSource_GetTimeSignatureAtTick(HandleRef a0, int a1) { return default; }
public static int CSharp_SongMapBeatSource_MBTToTick(HandleRef a0, int a1, int a2, int a3) { return default; }
public static float CSharp_SongMapBeatSource_MsToTick(HandleRef a0, float a1) { return default; }
public static float CSharp_SongMapBeatSource_TickToBeat__SWIG_0_0(HandleRef a0, int a1) { return default; }
public static float CSharp_SongMapBeatSource_TickToBeat__SWIG_1(HandleRef a0, float a1) { return default; }
public static void CSharp_SongMapBeatSource_TickToMBT(HandleRef a0, int a1, ref int a2, ref int a3, ref int a4) { }
public static float CSharp_SongMapBeatSource_TickToMs__SWIG_0_0(HandleRef a0, int a1) { return default; }
public static float CSharp_SongMapBeatSource_TickToMs__SWIG_1(HandleRef a0, float a1) { return default; }
public static IntPtr CSharp_SongMapsUpcast(IntPtr a0) { return a0; }
public static void CSharp_SongMaps_AddSection(HandleRef a0, int a1, string a2) { }
public static bool CSharp_SongMaps_BeatMapIsEmpty(HandleRef a0) { return default; }
public static void CSharp_SongMaps_Clear(HandleRef a0) { }
public static void CSharp_SongMaps_ClearBeatMap(HandleRef a0) { }
public static void CSharp_SongMaps_ClearMeasureMap(HandleRef a0) { }
public static void CSharp_SongMaps_ClearSectionMap(HandleRef a0) { }
public static void CSharp_SongMaps_ClearTempoMap(HandleRef a0) { }
public static IntPtr CSharp_SongMaps_GetBeatMap__SWIG_0(HandleRef a0) { return default; }
public static IntPtr CSharp_SongMaps_GetMeasureMap__SWIG_0(HandleRef a0) { return default; }
public static IntPtr CSharp_SongMaps_GetSectionMap__SWIG_0(HandleRef a0) { return default; }
public static IntPtr CSharp_SongMaps_GetTempoMap__SWIG_0(HandleRef a0) { return default; }
public static bool CSharp_SongMaps_MeasureMapIsEmpty(HandleRef a0) { return default; }
public static bool CSharp_SongMaps_SectionMapIsEmpty(HandleRef a0) { return default; }
public static bool CSharp_SongMaps_TempoMapIsEmpty(HandleRef a0) { return default; }
public static void CSharp_SongPos_AddOffset(HandleRef a0, float a1, int a2, float a3, int a4, int a5) { }
public static int CSharp_SongPos_GetBeat(HandleRef a0) { return default; }
public static float CSharp_SongPos_GetElapsedBeats(HandleRef a0) { return default; }
public static float CSharp_SongPos_GetElapsedBeatsRounded(HandleRef a0) { return default; }
public static float CSharp_SongPos_GetElapsedSeconds(HandleRef a0) { return default; }
public static string CSharp_SongPos_GetMBTString(HandleRef a0) { return default; }
public static int CSharp_SongPos_GetMeasure(HandleRef a0) { return default; }
public static int CSharp_SongPos_GetPhrase(HandleRef a0) { return default; }
public static int CSharp_SongPos_GetTick(HandleRef a0) { return default; }
public static bool CSharp_SongPos_LessThan(HandleRef a0, HandleRef a1) { return default; }
public static void CSharp_SongPos_RecalculateMeasureNumber(HandleRef a0, int a1) { }
public static void CSharp_SongPos_Set(HandleRef a0, float a1, float a2, int a3, int a4, int a5, int a6, int a7) { }
public static void CSharp_SongPos_SetPhrase(HandleRef a0, int a1) { }
public static double CSharp_SongPos_kElapsedBeatPrecision_get(HandleRef a0) { return default; }
public static void CSharp_SongSectionHistory_Append(HandleRef a0, HandleRef a1) { }
public static float CSharp_SongSectionHistory_BeatToTick(HandleRef a0, float a1) { return default; }
public static void CSharp_SongSectionHistory_Clear(HandleRef a0) { }
public static IntPtr CSharp_SongSectionHistory_GetCurrentDuration(HandleRef a0) { return default; }
public static IntPtr CSharp_SongSectionHistory_GetCurrentOffset(HandleRef a0) { return default; }
public static IntPtr CSharp_SongSectionHistory_GetCurrentSectionOffset(HandleRef a0) { return default; }
public static uint CSharp_SongSectionHistory_GetNumSections(HandleRef a0) { return default; }
public static float CSharp_SongSectionHistory_GetTempoBPM(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_SongSectionHistory_GetTimeSignatureAtTick(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_SongSectionHistory_GetTotalDuration(HandleRef a0) { return default; }
public static int CSharp_SongSectionHistory_MBTToTick(HandleRef a0, int a1, int a2, int a3) { return default; }
public static float CSharp_SongSectionHistory_MsToTick(HandleRef a0, float a1) { return default; }
public static IntPtr CSharp_SongSectionHistory_SectionOffsetFromBeat(HandleRef a0, float a1) { return default; }
public static IntPtr CSharp_SongSectionHistory_SectionOffsetFromIndex(HandleRef a0, uint a1) { return default; }
public static IntPtr CSharp_SongSectionHistory_SectionOffsetFromMeasure(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_SongSectionHistory_SectionOffsetFromMs(HandleRef a0, float a1) { return default; }
public static IntPtr CSharp_SongSectionHistory_SectionOffsetFromTick(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSectionHistory_TickToBeat__SWIG_0_0(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSectionHistory_TickToBeat__SWIG_1(HandleRef a0, float a1) { return default; }
public static void CSharp_SongSectionHistory_TickToMBT(HandleRef a0, int a1, ref int a2, ref int a3, ref int a4) { }
public static float CSharp_SongSectionHistory_TickToMs__SWIG_0_0(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSectionHistory_TickToMs__SWIG_1(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSectionHistory_ToBeatSourceMs(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSectionHistory_ToBeatSourceTick__SWIG_0(HandleRef a0, float a1) { return default; }
public static int CSharp_SongSectionHistory_ToBeatSourceTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSectionHistory_ToSectionMs(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSectionHistory_ToSectionTick__SWIG_0(HandleRef a0, float a1) { return default; }
public static int CSharp_SongSectionHistory_ToSectionTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSectionOffset_BeatToTick(HandleRef a0, float a1) { return default; }
public static bool CSharp_SongSectionOffset_Equal(HandleRef a0, HandleRef a1) { return default; }
public static float CSharp_SongSectionOffset_FromBeatSourceMs(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSectionOffset_FromBeatSourceTick__SWIG_0(HandleRef a0, float a1) { return default; }
public static int CSharp_SongSectionOffset_FromBeatSourceTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSectionOffset_FromSectionMs(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSectionOffset_FromSectionTick__SWIG_0(HandleRef a0, float a1) { return default; }
public static int CSharp_SongSectionOffset_FromSectionTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_SongSectionOffset_GetOffset(HandleRef a0) { return default; }
public static IntPtr CSharp_SongSectionOffset_GetRange(HandleRef a0) { return default; }
public static float CSharp_SongSectionOffset_GetTempoBPM(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_SongSectionOffset_GetTimeSignatureAtTick(HandleRef a0, int a1) { return default; }
public static int CSharp_SongSectionOffset_MBTToTick(HandleRef a0, int a1, int a2, int a3) { return default; }
public static float CSharp_SongSectionOffset_MsToTick(HandleRef a0, float a1) { return default; }
public static bool CSharp_SongSectionOffset_NotEqual(HandleRef a0, HandleRef a1) { return default; }
public static void CSharp_SongSectionOffset_SetOffset(HandleRef a0, HandleRef a1) { }
public static void CSharp_SongSectionOffset_SetSection(HandleRef a0, HandleRef a1) { }
public static float CSharp_SongSectionOffset_TickToBeat__SWIG_0_0(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSectionOffset_TickToBeat__SWIG_1(HandleRef a0, float a1) { return default; }
public static void CSharp_SongSectionOffset_TickToMBT(HandleRef a0, int a1, ref int a2, ref int a3, ref int a4) { }
public static float CSharp_SongSectionOffset_TickToMs__SWIG_0_0(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSectionOffset_TickToMs__SWIG_1(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSectionOffset_ToBeatSourceMs(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSectionOffset_ToBeatSourceTick__SWIG_0(HandleRef a0, float a1) { return default; }
public static int CSharp_SongSectionOffset_ToBeatSourceTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSectionOffset_ToSectionMs(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSectionOffset_ToSectionTick__SWIG_0(HandleRef a0, float a1) { return default; }
public static int CSharp_SongSectionOffset_ToSectionTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSection_BeatToTick(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSection_FromBeatSourceMs(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSection_FromBeatSourceTick__SWIG_0(HandleRef a0, float a1) { return default; }
public static int CSharp_SongSection_FromBeatSourceTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_SongSection_GetBeatSource(HandleRef a0) { return default; }
public static IntPtr CSharp_SongSection_GetDuration(HandleRef a0) { return default; }
public static float CSharp_SongSection_GetEndMs(HandleRef a0) { return default; }
public static int CSharp_SongSection_GetEndTick(HandleRef a0) { return default; }
public static string CSharp_SongSection_GetName(HandleRef a0) { return default; }
public static IntPtr CSharp_SongSection_GetOffset(HandleRef a0) { return default; }
public static float CSharp_SongSection_GetOffsetBeats(HandleRef a0) { return default; }
public static float CSharp_SongSection_GetOffsetMs(HandleRef a0) { return default; }
public static int CSharp_SongSection_GetOffsetTicks(HandleRef a0) { return default; }
public static float CSharp_SongSection_GetTempoBPM(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_SongSection_GetTimeSignatureAtTick(HandleRef a0, int a1) { return default; }
public static bool CSharp_SongSection_HasDuration(HandleRef a0) { return default; }
public static bool CSharp_SongSection_IsInRange(HandleRef a0, float a1) { return default; }
public static int CSharp_SongSection_MBTToTick(HandleRef a0, int a1, int a2, int a3) { return default; }
public static float CSharp_SongSection_MsToTick(HandleRef a0, float a1) { return default; }
public static void CSharp_SongSection_SetDuration(HandleRef a0, int a1) { }
public static float CSharp_SongSection_TickToBeat__SWIG_0_0(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSection_TickToBeat__SWIG_1(HandleRef a0, float a1) { return default; }
public static void CSharp_SongSection_TickToMBT(HandleRef a0, int a1, ref int a2, ref int a3, ref int a4) { }
public static float CSharp_SongSection_TickToMs__SWIG_0_0(HandleRef a0, int a1) { return default; }
public static float CSharp_SongSection_TickToMs__SWIG_1(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSection_ToBeatSourceMs(HandleRef a0, float a1) { return default; }
public static float CSharp_SongSection_ToBeatSourceTick__SWIG_0(HandleRef a0, float a1) { return default; }
public static int CSharp_SongSection_ToBeatSourceTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static bool CSharp_Sound_Continue(uint a0) { return default; }
public static float CSharp_Sound_GetElapsedMs(uint a0) { return default; }
public static IntPtr CSharp_Sound_GetFmodAudioStreamGenerator(uint a0) { return default; }
public static IntPtr CSharp_Sound_GetFusionGenerator(uint a0) { return default; }
public static float CSharp_Sound_GetGain(uint a0) { return default; }
public static IntPtr CSharp_Sound_GetMidiMusicGenerator(uint a0) { return default; }
public static IntPtr CSharp_Sound_GetMoggMusicGenerator(uint a0) { return default; }
public static IntPtr CSharp_Sound_GetMultiInstrumentGenerator(uint a0) { return default; }
public static bool CSharp_Sound_GetMute(uint a0) { return default; }
public static float CSharp_Sound_GetTimelineMs(uint a0) { return default; }
public static int CSharp_Sound_GetTransportState(uint a0) { return default; }
public static float CSharp_Sound_GetVolume(uint a0) { return default; }
public static bool CSharp_Sound_Kill(uint a0) { return default; }
public static bool CSharp_Sound_Pause(uint a0) { return default; }
public static void CSharp_Sound_SeekToMs(uint a0, float a1) { }
public static void CSharp_Sound_SetGain__SWIG_0(uint a0, float a1, float a2, int a3) { }
public static void CSharp_Sound_SetGain__SWIG_1(uint a0, float a1, float a2) { }
public static void CSharp_Sound_SetGain__SWIG_2(uint a0, float a1) { }
public static void CSharp_Sound_SetMute(uint a0, bool a1) { }
public static void CSharp_Sound_SetVolume__SWIG_0(uint a0, float a1, float a2, int a3) { }
public static void CSharp_Sound_SetVolume__SWIG_1(uint a0, float a1, float a2) { }
public static void CSharp_Sound_SetVolume__SWIG_2(uint a0, float a1) { }
public static uint CSharp_Sound_kInvalidSoundHandle_get() { return default; }
public static IntPtr CSharp_TimeAtNextSubDivUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_TimeAtNextSubDiv_Clone(HandleRef a0) { return default; }
public static int CSharp_TimeAtNextSubDiv_Evaluate__SWIG_0(HandleRef a0, HandleRef a1, out float a2) { a2 = 0; return default; }
public static int CSharp_TimeAtNextSubDiv_Evaluate__SWIG_1(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_TimeAtNextTickInBarUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_TimeAtNextTickInBar_Clone(HandleRef a0) { return default; }
public static int CSharp_TimeAtNextTickInBar_Evaluate__SWIG_0(HandleRef a0, HandleRef a1, out float a2) { a2 = 0; return default; }
public static int CSharp_TimeAtNextTickInBar_Evaluate__SWIG_1(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_TimeAtSubDivFromQuantizedNowUpcast(IntPtr a0) { return a0; }
public static IntPtr CSharp_TimeAtSubDivFromQuantizedNow_Clone(HandleRef a0) { return default; }
public static int CSharp_TimeAtSubDivFromQuantizedNow_Evaluate__SWIG_0(HandleRef a0, HandleRef a1, out float a2) { a2 = 0; return default; }
public static int CSharp_TimeAtSubDivFromQuantizedNow_Evaluate__SWIG_1(HandleRef a0, HandleRef a1) { return default; }
public static float CSharp_TimeConversion_BeatToFrame(HandleRef a0, float a1) { return default; }
public static float CSharp_TimeConversion_BeatToMs(HandleRef a0, float a1) { return default; }
public static float CSharp_TimeConversion_BeatToSeconds(HandleRef a0, float a1) { return default; }
public static float CSharp_TimeConversion_BeatToTick(HandleRef a0, float a1) { return default; }
public static float CSharp_TimeConversion_FrameToBeat(HandleRef a0, float a1) { return default; }
public static string CSharp_TimeConversion_GetMBTString(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_TimeConversion_GetPosition__SWIG_0(HandleRef a0, float a1) { return default; }
public static IntPtr CSharp_TimeConversion_GetPosition__SWIG_1(HandleRef a0, int a1) { return default; }
public static float CSharp_TimeConversion_GetTempoBPM(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_TimeConversion_GetTimeSignatureAtTick(HandleRef a0, int a1) { return default; }
public static int CSharp_TimeConversion_MBTToTick(HandleRef a0, int a1, int a2, int a3) { return default; }
public static float CSharp_TimeConversion_MsToBeat(HandleRef a0, float a1) { return default; }
public static float CSharp_TimeConversion_MsToTick(HandleRef a0, float a1) { return default; }
public static float CSharp_TimeConversion_SecondsToBeat(HandleRef a0, float a1) { return default; }
public static float CSharp_TimeConversion_TickToBeat__SWIG_0(HandleRef a0, float a1) { return default; }
public static float CSharp_TimeConversion_TickToBeat__SWIG_1(HandleRef a0, int a1) { return default; }
public static void CSharp_TimeConversion_TickToMBT(HandleRef a0, int a1, ref int a2, ref int a3, ref int a4) { }
public static float CSharp_TimeConversion_TickToMs__SWIG_0(HandleRef a0, float a1) { return default; }
public static float CSharp_TimeConversion_TickToMs__SWIG_1(HandleRef a0, int a1) { return default; }
public static IntPtr CSharp_TimeConverter_Clone(HandleRef a0) { return default; }
public static float CSharp_TimeConverter_EstimateTime(HandleRef a0, uint a1, bool a2) { return default; }
public static int CSharp_TimeConverter_Evaluate__SWIG_0(HandleRef a0, HandleRef a1, out float a2) { a2 = 0; return default; }
public static int CSharp_TimeConverter_Evaluate__SWIG_1(HandleRef a0, HandleRef a1) { return default; }
public static int CSharp_TimeSigChange_GetDenom(HandleRef a0) { return default; }
public static int CSharp_TimeSigChange_GetMeasure(HandleRef a0) { return default; }
public static int CSharp_TimeSigChange_GetNum(HandleRef a0) { return default; }
public static int CSharp_TimeSigChange_GetTick(HandleRef a0) { return default; }
public static int CSharp_TimeSigChange_GetTicksPerBeat(HandleRef a0) { return default; }
public static IntPtr CSharp_TimeSigChange_GetTimeSig(HandleRef a0) { return default; }
public static int CSharp_TimeSignature_GetDenom(HandleRef a0) { return default; }
public static int CSharp_TimeSignature_GetNum(HandleRef a0) { return default; }
public static int CSharp_TimeSignature_GetTicksPerBeat(HandleRef a0) { return default; }
public static string CSharp_Transport_ToSymbol(int a0) { return default; }
public static bool CSharp_UnloadResource__SWIG_0(string a0) { return default; }
public static void CSharp_UpdateTransform(uint a0, float a1, float a2, float a3, float a4, float a5, float a6, float a7, float a8, float a9) { }
public static void CSharp_VirtualInstrument_AllNotesOff(HandleRef a0) { }
public static void CSharp_VirtualInstrument_CallPreProcessCallbacks(HandleRef a0, int a1, float a2, int a3, int a4, bool a5) { }
public static void CSharp_VirtualInstrument_ClearPeakProcessingTime(HandleRef a0) { }
public static void CSharp_VirtualInstrument_ClearPeakVoiceUsage(HandleRef a0) { }
public static float CSharp_VirtualInstrument_GetController__SWIG_0(HandleRef a0, int a1, sbyte a2) { return default; }
public static float CSharp_VirtualInstrument_GetController__SWIG_1(HandleRef a0, int a1) { return default; }
public static int CSharp_VirtualInstrument_GetMaxNumVoices(HandleRef a0) { return default; }
public static float CSharp_VirtualInstrument_GetMidiChannelGain__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_VirtualInstrument_GetMidiChannelGain__SWIG_1(HandleRef a0) { return default; }
public static bool CSharp_VirtualInstrument_GetMidiChannelMute__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static bool CSharp_VirtualInstrument_GetMidiChannelMute__SWIG_1(HandleRef a0) { return default; }
public static float CSharp_VirtualInstrument_GetMidiChannelVolume__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_VirtualInstrument_GetMidiChannelVolume__SWIG_1(HandleRef a0) { return default; }
public static string CSharp_VirtualInstrument_GetName(HandleRef a0) { return default; }
public static int CSharp_VirtualInstrument_GetNumVoicesInUse(HandleRef a0) { return default; }
public static float CSharp_VirtualInstrument_GetPitchBend__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_VirtualInstrument_GetPitchBend__SWIG_1(HandleRef a0) { return default; }
public static void CSharp_VirtualInstrument_GetProcessingTimeMs(HandleRef a0, ref double a1, ref double a2) { }
public static void CSharp_VirtualInstrument_GetVoiceUsage(HandleRef a0, ref int a1, ref int a2) { }
public static void CSharp_VirtualInstrument_HandleMidiMessage__SWIG_0(HandleRef a0, sbyte a1, sbyte a2, sbyte a3, float a4) { }
public static void CSharp_VirtualInstrument_HandleMidiMessage__SWIG_1(HandleRef a0, sbyte a1, sbyte a2, sbyte a3) { }
public static void CSharp_VirtualInstrument_KillAllVoices(HandleRef a0) { }
public static void CSharp_VirtualInstrument_NoteOff__SWIG_0(HandleRef a0, sbyte a1, sbyte a2) { }
public static void CSharp_VirtualInstrument_NoteOff__SWIG_1(HandleRef a0, sbyte a1) { }
public static void CSharp_VirtualInstrument_NoteOn__SWIG_0(HandleRef a0, sbyte a1, sbyte a2, sbyte a3, float a4) { }
public static void CSharp_VirtualInstrument_NoteOn__SWIG_1(HandleRef a0, sbyte a1, sbyte a2, sbyte a3) { }
public static void CSharp_VirtualInstrument_NoteOn__SWIG_2(HandleRef a0, sbyte a1, sbyte a2) { }
public static double CSharp_VirtualInstrument_PeekAtPeakProcessingTime(HandleRef a0) { return default; }
public static bool CSharp_VirtualInstrument_ProcessCallWillProduceSilence(HandleRef a0) { return default; }
public static void CSharp_VirtualInstrument_ResetInstrumentState(HandleRef a0) { }
public static void CSharp_VirtualInstrument_SetBeat(HandleRef a0, float a1) { }
public static void CSharp_VirtualInstrument_SetController__SWIG_0(HandleRef a0, int a1, sbyte a2, sbyte a3, sbyte a4) { }
public static void CSharp_VirtualInstrument_SetController__SWIG_1(HandleRef a0, int a1, sbyte a2, sbyte a3) { }
public static void CSharp_VirtualInstrument_SetController__SWIG_2(HandleRef a0, int a1, float a2, sbyte a3) { }
public static void CSharp_VirtualInstrument_SetController__SWIG_3(HandleRef a0, int a1, float a2) { }
public static void CSharp_VirtualInstrument_SetExtraPitchBend__SWIG_0(HandleRef a0, float a1, sbyte a2) { }
public static void CSharp_VirtualInstrument_SetExtraPitchBend__SWIG_1(HandleRef a0, float a1) { }
public static void CSharp_VirtualInstrument_SetMidiChannelGain__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_VirtualInstrument_SetMidiChannelGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_VirtualInstrument_SetMidiChannelGain__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_VirtualInstrument_SetMidiChannelMute__SWIG_0(HandleRef a0, bool a1, sbyte a2) { }
public static void CSharp_VirtualInstrument_SetMidiChannelMute__SWIG_1(HandleRef a0, bool a1) { }
public static void CSharp_VirtualInstrument_SetMidiChannelVolume__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_VirtualInstrument_SetMidiChannelVolume__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_VirtualInstrument_SetMidiChannelVolume__SWIG_2(HandleRef a0, float a1) { }
public static void CSharp_VirtualInstrument_SetName(HandleRef a0, string a1) { }
public static void CSharp_VirtualInstrument_SetPitchBend__SWIG_0(HandleRef a0, float a1, sbyte a2) { }
public static void CSharp_VirtualInstrument_SetPitchBend__SWIG_1(HandleRef a0, float a1) { }
public static void CSharp_VirtualInstrument_SetShouldPrintMidiActivity(bool a0) { }
public static void CSharp_VirtualInstrument_SetTempo(HandleRef a0, float a1) { }
public static bool CSharp_VirtualInstrument_ShouldPrintMidiActivity() { return default; }
public static void CSharp_delete_AudioBusCallable(HandleRef a0) { }
public static void CSharp_delete_AudioEmitterCom(HandleRef a0) { }
public static void CSharp_delete_AudioGenerator(HandleRef a0) { }
public static void CSharp_delete_AudioListenerCom(HandleRef a0) { }
public static void CSharp_delete_BeatInfo(HandleRef a0) { }
public static void CSharp_delete_BeatMap(HandleRef a0) { }
public static void CSharp_delete_BeatSource(HandleRef a0) { }
public static void CSharp_delete_BeatSourceOffset(HandleRef a0) { }
public static void CSharp_delete_FmodAudioStreamGenerator(HandleRef a0) { }
public static void CSharp_delete_FmodAudioStreamResource(HandleRef a0) { }
public static void CSharp_delete_FmodRoutingInfo(HandleRef a0) { }
public static void CSharp_delete_FmodStudioSoundGenerator(HandleRef a0) { }
public static void CSharp_delete_FusionGenerator(HandleRef a0) { }
public static void CSharp_delete_FusionSampler(HandleRef a0) { }
public static void CSharp_delete_GeneratorCallableWrapper(HandleRef a0) { }
public static void CSharp_delete_InstrumentHandleLock(HandleRef a0) { }
public static void CSharp_delete_MeasureMap(HandleRef a0) { }
public static void CSharp_delete_Midi(HandleRef a0) { }
public static void CSharp_delete_MidiEvent(HandleRef a0) { }
public static void CSharp_delete_MidiFile(HandleRef a0) { }
public static void CSharp_delete_MidiFileResource(HandleRef a0) { }
public static void CSharp_delete_MidiMsg(HandleRef a0) { }
public static void CSharp_delete_MoggGenerator(HandleRef a0) { }
public static void CSharp_delete_MoggMusicGenerator(HandleRef a0) { }
public static void CSharp_delete_MultiInstrumentGenerator(HandleRef a0) { }
public static void CSharp_delete_MultiTempoTempoMap(HandleRef a0) { }
public static void CSharp_delete_Music(HandleRef a0) { }
public static void CSharp_delete_MusicGenerator(HandleRef a0) { }
public static void CSharp_delete_MusicTimelineGenerator(HandleRef a0) { }
public static void CSharp_delete_PlayArgs(HandleRef a0) { }
public static void CSharp_delete_Resource(HandleRef a0) { }
public static void CSharp_delete_ResourceLoader(HandleRef a0) { }
public static void CSharp_delete_ResourcePath(HandleRef a0) { }
public static void CSharp_delete_ScheduledCallbackWrapper(HandleRef a0) { }
public static void CSharp_delete_ScheduledInstrumentNote(HandleRef a0) { }
public static void CSharp_delete_ScheduledMusicSwitch(HandleRef a0) { }
public static void CSharp_delete_ScheduledPlaySound(HandleRef a0) { }
public static void CSharp_delete_ScheduledSimpleCallback(HandleRef a0) { }
public static void CSharp_delete_Scheduler(HandleRef a0) { }
public static void CSharp_delete_SchedulerEventAction(HandleRef a0) { }
public static void CSharp_delete_SectionMap(HandleRef a0) { }
public static void CSharp_delete_SongMapBeatSource(HandleRef a0) { }
public static void CSharp_delete_SongMaps(HandleRef a0) { }
public static void CSharp_delete_SongSection(HandleRef a0) { }
public static void CSharp_delete_SongSectionHistory(HandleRef a0) { }
public static void CSharp_delete_SongSectionOffset(HandleRef a0) { }
public static void CSharp_delete_Sound(HandleRef a0) { }
public static void CSharp_delete_TimeAtNextSubDiv(HandleRef a0) { }
public static void CSharp_delete_TimeAtNextTickInBar(HandleRef a0) { }
public static void CSharp_delete_TimeAtSubDivFromQuantizedNow(HandleRef a0) { }
public static void CSharp_delete_TimeConversion(HandleRef a0) { }
public static void CSharp_delete_TimeConverter(HandleRef a0) { }
public static void CSharp_delete_TimeSigChange(HandleRef a0) { }
public static void CSharp_delete_TimeSignature(HandleRef a0) { }
public static void CSharp_delete_Transport(HandleRef a0) { }
public static void CSharp_delete_VirtualInstrument(HandleRef a0) { }
public static IntPtr CSharp_new_AudioEmitterCom() { return default; }
public static IntPtr CSharp_new_BeatInfo(int a0, int a1) { return default; }
public static IntPtr CSharp_new_BeatMap() { return default; }
public static IntPtr CSharp_new_BeatSourceOffset__SWIG_0() { return default; }
public static IntPtr CSharp_new_BeatSourceOffset__SWIG_1(int a0, float a1, float a2, int a3, int a4) { return default; }
public static IntPtr CSharp_new_BeatSourceOffset__SWIG_2(int a0, float a1, float a2, int a3) { return default; }
public static IntPtr CSharp_new_FmodAudioStreamResource() { return default; }
public static IntPtr CSharp_new_GeneratorCallableWrapper() { return default; }
public static IntPtr CSharp_new_InstrumentHandleLock__SWIG_0() { return default; }
public static IntPtr CSharp_new_InstrumentHandleLock__SWIG_1(HandleRef a0) { return default; }
public static IntPtr CSharp_new_InstrumentHandleLock__SWIG_2(uint a0) { return default; }
public static IntPtr CSharp_new_MeasureMap__SWIG_0() { return default; }
public static IntPtr CSharp_new_MeasureMap__SWIG_1(HandleRef a0) { return default; }
public static IntPtr CSharp_new_MidiEvent__SWIG_0() { return default; }
public static IntPtr CSharp_new_MidiEvent__SWIG_1(int a0, HandleRef a1) { return default; }
public static IntPtr CSharp_new_MidiFile__SWIG_0(IntPtr a0, uint a1, string a2) { return default; }
public static IntPtr CSharp_new_MidiFile__SWIG_1(HandleRef a0) { return default; }
public static IntPtr CSharp_new_MidiFile__SWIG_2() { return default; }
public static IntPtr CSharp_new_MidiMsg__SWIG_0(byte a0, byte a1, byte a2) { return default; }
public static IntPtr CSharp_new_MidiMsg__SWIG_1(int a0) { return default; }
public static IntPtr CSharp_new_MidiMsg__SWIG_2(int a0, int a1) { return default; }
public static IntPtr CSharp_new_MultiTempoTempoMap__SWIG_0() { return default; }
public static IntPtr CSharp_new_MultiTempoTempoMap__SWIG_1(HandleRef a0) { return default; }
public static IntPtr CSharp_new_MusicHandleLock__SWIG_0() { return default; }
public static IntPtr CSharp_new_MusicHandleLock__SWIG_1(HandleRef a0) { return default; }
public static IntPtr CSharp_new_PlayArgs() { return default; }
public static IntPtr CSharp_new_PlayMusicArgs__SWIG_1(int a0, uint a1, int a2, int a3) { return default; }
public static IntPtr CSharp_new_PlayMusicArgs__SWIG_2(int a0, uint a1, int a2) { return default; }
public static IntPtr CSharp_new_PlayMusicArgs__SWIG_3(int a0, uint a1) { return default; }
public static IntPtr CSharp_new_PlayMusicArgs__SWIG_4(int a0) { return default; }
public static IntPtr CSharp_new_PlayMusicArgs__SWIG_5(string a0, int a1, uint a2, int a3, int a4) { return default; }
public static IntPtr CSharp_new_PlayMusicArgs__SWIG_6(string a0, int a1, uint a2, int a3) { return default; }
public static IntPtr CSharp_new_PlayMusicArgs__SWIG_7(string a0, int a1, uint a2) { return default; }
public static IntPtr CSharp_new_PlayMusicArgs__SWIG_8(string a0, int a1) { return default; }
public static IntPtr CSharp_new_ResourceLoader(HandleRef a0) { return default; }
public static IntPtr CSharp_new_ResourcePath__SWIG_0() { return default; }
public static IntPtr CSharp_new_ResourcePath__SWIG_1(string a0) { return default; }
public static IntPtr CSharp_new_ScheduledCallbackWrapper() { return default; }
public static IntPtr CSharp_new_SectionMap() { return default; }
public static IntPtr CSharp_new_SongMaps() { return default; }
public static IntPtr CSharp_new_SongPos__SWIG_0() { return default; }
public static IntPtr CSharp_new_SongPos__SWIG_1(float a0, float a1, int a2) { return default; }
public static IntPtr CSharp_new_SongPos__SWIG_2(float a0, HandleRef a1) { return default; }
public static IntPtr CSharp_new_SongPos__SWIG_3(int a0, HandleRef a1) { return default; }
public static IntPtr CSharp_new_SongSectionHistory(HandleRef a0) { return default; }
public static IntPtr CSharp_new_SongSectionOffset__SWIG_0() { return default; }
public static IntPtr CSharp_new_SongSectionOffset__SWIG_1(HandleRef a0, HandleRef a1) { return default; }
public static IntPtr CSharp_new_SongSection__SWIG_0(HandleRef a0, string a1, int a2, int a3) { return default; }
public static IntPtr CSharp_new_SongSection__SWIG_1(string a0, int a1, int a2) { return default; }
public static IntPtr CSharp_new_SongSection__SWIG_2(string a0, int a1) { return default; }
public static IntPtr CSharp_new_TimeAtNextSubDiv(int a0) { return default; }
public static IntPtr CSharp_new_TimeAtNextTickInBar(int a0) { return default; }
public static IntPtr CSharp_new_TimeAtSubDivFromQuantizedNow(int a0, int a1, int a2) { return default; }
public static IntPtr CSharp_new_TimeSigChange__SWIG_0() { return default; }
public static IntPtr CSharp_new_TimeSigChange__SWIG_1(int a0, HandleRef a1, int a2) { return default; }
public static IntPtr CSharp_new_TimeSignature(int a0, int a1) { return default; }
public static IntPtr CSharp_theSoundManager_get() { return default; }
public static void CSharp_theSoundManager_set(HandleRef a0) { }
public static void CSharp_delete_InstrumentGenerator(HandleRef a0) { }
public static void CSharp_InstrumentGenerator_ResetInstrumentState(HandleRef a0) { }
public static void CSharp_InstrumentGenerator_NoteOn__SWIG_0(HandleRef a0, sbyte a1, sbyte a2, sbyte a3, float a4) { }
public static void CSharp_InstrumentGenerator_NoteOn__SWIG_1(HandleRef a0, sbyte a1, sbyte a2, sbyte a3) { }
public static void CSharp_InstrumentGenerator_NoteOn__SWIG_2(HandleRef a0, sbyte a1, sbyte a2) { }
public static void CSharp_InstrumentGenerator_NoteOff__SWIG_0(HandleRef a0, sbyte a1, sbyte a2) { }
public static void CSharp_InstrumentGenerator_NoteOff__SWIG_1(HandleRef a0, sbyte a1) { }
public static void CSharp_InstrumentGenerator_SetPitchBend__SWIG_0(HandleRef a0, float a1, sbyte a2) { }
public static void CSharp_InstrumentGenerator_SetPitchBend__SWIG_1(HandleRef a0, float a1) { }
public static float CSharp_InstrumentGenerator_GetPitchBend__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_InstrumentGenerator_GetPitchBend__SWIG_1(HandleRef a0) { return default; }
public static void CSharp_InstrumentGenerator_SetController__SWIG_0(HandleRef a0, int a1, sbyte a2, sbyte a3, sbyte a4) { }
public static void CSharp_InstrumentGenerator_SetController__SWIG_1(HandleRef a0, int a1, sbyte a2, sbyte a3) { }
public static void CSharp_InstrumentGenerator_KillAllVoices(HandleRef a0) { }
public static void CSharp_InstrumentGenerator_AllNotesOff(HandleRef a0) { }
public static void CSharp_InstrumentGenerator_SetTempo(HandleRef a0, float a1) { }
public static int CSharp_InstrumentGenerator_GetNumVoicesInUse(HandleRef a0) { return default; }
public static void CSharp_InstrumentGenerator_SetMidiChannelVolume__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_InstrumentGenerator_SetMidiChannelVolume__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_InstrumentGenerator_SetMidiChannelVolume__SWIG_2(HandleRef a0, float a1) { }
public static float CSharp_InstrumentGenerator_GetMidiChannelVolume__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_InstrumentGenerator_GetMidiChannelVolume__SWIG_1(HandleRef a0) { return default; }
public static void CSharp_InstrumentGenerator_SetMidiChannelGain__SWIG_0(HandleRef a0, float a1, float a2, sbyte a3) { }
public static void CSharp_InstrumentGenerator_SetMidiChannelGain__SWIG_1(HandleRef a0, float a1, float a2) { }
public static void CSharp_InstrumentGenerator_SetMidiChannelGain__SWIG_2(HandleRef a0, float a1) { }
public static float CSharp_InstrumentGenerator_GetMidiChannelGain__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static float CSharp_InstrumentGenerator_GetMidiChannelGain__SWIG_1(HandleRef a0) { return default; }
public static void CSharp_InstrumentGenerator_SetMidiChannelMute__SWIG_0(HandleRef a0, bool a1, sbyte a2) { }
public static void CSharp_InstrumentGenerator_SetMidiChannelMute__SWIG_1(HandleRef a0, bool a1) { }
public static bool CSharp_InstrumentGenerator_GetMidiChannelMute__SWIG_0(HandleRef a0, sbyte a1) { return default; }
public static bool CSharp_InstrumentGenerator_GetMidiChannelMute__SWIG_1(HandleRef a0) { return default; }
public static void CSharp_InstrumentGenerator_AddAudioThreadClient(HandleRef a0, HandleRef a1) { }
public static void CSharp_InstrumentGenerator_RemoveAudioThreadClient(HandleRef a0, HandleRef a1) { }
public static void CSharp_InstrumentGenerator_SetExtraPitchBend__SWIG_0(HandleRef a0, float a1, sbyte a2) { }
public static void CSharp_InstrumentGenerator_SetExtraPitchBend__SWIG_1(HandleRef a0, float a1) { }
public static void CSharp_InstrumentGenerator_SetBeat(HandleRef a0, float a1) { }
public static void CSharp_delete_TempoMap(HandleRef a0) { }
public static void CSharp_TempoMap_Clear(HandleRef a0) { }
public static float CSharp_TempoMap_TickToMs__SWIG_0(HandleRef a0, float a1, uint a2, IntPtr a3) { return default; }
public static float CSharp_TempoMap_TickToMs__SWIG_1(HandleRef a0, float a1) { return default; }
public static float CSharp_TempoMap_MsToTick__SWIG_0(HandleRef a0, float a1, uint a2, IntPtr a3) { return default; }
public static float CSharp_TempoMap_MsToTick__SWIG_1(HandleRef a0, float a1) { return default; }
public static float CSharp_TempoMap_GetMsPerBeat(HandleRef a0, int a1) { return default; }
public static int CSharp_TempoMap_GetMicrosecondsPerBeat(HandleRef a0, int a1) { return default; }
public static float CSharp_TempoMap_GetTempoBPM(HandleRef a0, int a1) { return default; }
public static uint CSharp_TempoMap_GetNumTempoChangePoints(HandleRef a0) { return default; }
public static int CSharp_TempoMap_GetTempoChangePoint(HandleRef a0, uint a1) { return default; }
public static void CSharp_TempoMap_FinalizeData(HandleRef a0) { }
public static void CSharp_TempoMap_ClearLoopPoints(HandleRef a0) { }
public static void CSharp_TempoMap_SetLoopPoints(HandleRef a0, int a1, int a2) { }
public static int CSharp_TempoMap_GetLoopTick__SWIG_0(HandleRef a0, int a1, ref int a2) { return default; }
public static int CSharp_TempoMap_GetLoopTick__SWIG_1(HandleRef a0, int a1) { return default; }
public static float CSharp_TempoMap_GetTimeInLoop(HandleRef a0, float a1) { return default; }
public static void CSharp_delete_SoundManager(HandleRef a0) { }
public static void CSharp_delete_MidiTrack(HandleRef a0) { }
public static IntPtr CSharp_MidiMusicGeneratorUpcast(IntPtr a0) { return a0; }
public static void CSharp_delete_MidiMusicGenerator(HandleRef a0) { }
}
}
