using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class GameAudio : MonoBehaviour
    , CardAudioMidiInterface.MidiHandler
{
	// -------- Inspector Variables --------
	public float cardDuckingValueUnducked;
	public int pointsSfxThreshold = 5;
	public int maxScoringCards = 6;
	public int loopLengthInBars = 32;
	public float startingTempo = 128f;
	public string cardDuckingParam = "Preview";
	public float cardDuckingValueDucked = 0.5f;
	public float cardDuckingSeconds = 4f;
	public float cardUnduckingSeconds = 0.5f;

	// -------- Private Variables/Types --------
	private CardDatabase mCardDatabase;
	private Daldalin.Audio.AudioEmitterCom mEmitter;
	private CardAudio mCurrentPreviewAudio;
	private uint mMasterTimelineHandle;
	private Dictionary<CardAudio, CardMixData> mMixData;
	private MidiHandler mMidiHandler;
	private Dictionary<CardAudioMidiInterface, int> mMidiMap;

	private CrowdState mCrowdState;
	private float mCrowdStateTime;
	private uint mCrowdLoopHandle;
	private uint mCrowdChantHandle;

	private float mGameProgress;
	private float mCrowdLoopParamValue;

	private uint mIntroDroneHandle;

	private float mPreviewParamValue;

	private GameKey mCurrentKey;

	// ---- Subtypes & Delegates ----
	public interface MidiHandler
	{
		void OnMidi(CardAudioMidiInterface.MidiSize size, bool on, int cardID);
	}

	private class CardMixData
	{
		public uint handle;
		public int count;
		public Daldalin.Audio.Resource resource;
	}

	private enum CrowdState
	{
		kBeginning, kWaiting, kNormal, kHyped, kAnnoyed, kGameOver
	}

	private enum GameKey
	{
		kEMajor, kAMinor
	}

   // -------- Static Methods --------
   public static GameAudio Instance { get; private set; }

   private static string FileNameForCardAudio(CardAudio audio, GameKey key)
   {
		if (audio.hasMultipleKeys && key == GameKey.kAMinor)
		{
			return audio.tag + "_a.midisong";
		}
		else
		{
			return audio.tag + ".midisong";
		}
   }

   private static string FilePathForCardAudio(CardAudio audio, GameKey key)
   {
	  return "card_audio/" + audio.tag + "/" + FileNameForCardAudio(audio, key);
   }

   // -------- Public Methods --------
   public void SetMidiHandler(MidiHandler handler)
	{
		mMidiHandler = handler;
	}

	public int MasterTimelineTick()
	{
		int tick = -1;

		Daldalin.Audio.MusicHandleLock musicLock = new Daldalin.Audio.MusicHandleLock(mMasterTimelineHandle);
		if (musicLock.OK())
		{
			Daldalin.Audio.SongPos timelinePos = Daldalin.Audio.Music.GetCurrentSongPos(mMasterTimelineHandle);
			tick = timelinePos.GetElapsedTicks();

			musicLock.Release();
		}
		else
		{
			Debug.LogError("Couldn't get MusicHandleLock on master timeline!");
		}

		return tick;
	}

	// -------- Unity/MonoBehaviour --------
	void Awake()
	{
		mCardDatabase = GameObject.FindGameObjectWithTag("GameController").GetComponent<CardDatabase>();
		mEmitter = Daldalin.Audio.SoundManager.GetTheDefault2DEmitter();
		mMixData = new Dictionary<CardAudio, CardMixData>();
		mMidiMap = new Dictionary<CardAudioMidiInterface, int>();

		if (Instance == null)
		{
			Instance = this;
		}
		else
		{
			Destroy(gameObject);
		}
	}

	public void StartGameAudio()
	{
		SetCrowdState(CrowdState.kBeginning);

		mMasterTimelineHandle = mEmitter.PlayMusic(".musictimeline", Daldalin.Audio.MusicSyncOptions.kSync_Master);
		if(!Daldalin.Audio.Sound.IsValid(mMasterTimelineHandle))
		{
			Debug.LogError("Master music failed to play!");
		}

		Daldalin.Audio.MusicHandleLock musicLock = new Daldalin.Audio.MusicHandleLock(mMasterTimelineHandle);
		if (musicLock.OK())
		{
			Daldalin.Audio.MusicTimelineGenerator track = musicLock.GetMusicTimelineGenerator();
			if(track != null)
			{
				track.SetLengthTimeSigAndTempo(loopLengthInBars, startingTempo, 4, 4);
			}

			musicLock.Release();
		}
	}

	void Update()
	{
		UpdatePreviewParam();

		switch (mCrowdState)
		{
			case CrowdState.kBeginning:
			if (Time.timeSinceLevelLoad - mCrowdStateTime >= 1f)
			{
				SetCrowdState(CrowdState.kWaiting);
			}
			break;

			case CrowdState.kWaiting:
			UpdateCrowdLoopParam(1f);

			if (!MixIsEmpty())
			{
				PlayEvent("Crowd/crowd_oneoff");
				StartCoroutine(PlayEventOnNextBeat("Crowd/crowd_clap_sync", 4));
				SetCrowdState(CrowdState.kNormal);
				}
			else if (Time.timeSinceLevelLoad - mCrowdStateTime >= 10f)
			{
				PlayEvent("Crowd/crowd_waiting_oneoff");
				mCrowdStateTime = Time.timeSinceLevelLoad;
				}
			break;

			case CrowdState.kNormal:
			UpdateCrowdLoopParam(0.5f);

			if (mGameProgress >= 1f)
			{
				SetCrowdState(CrowdState.kGameOver);
				}
			else if (mGameProgress > 0.666f)
			{
				SetCrowdState(CrowdState.kHyped);
				}
			else if (MixIsEmpty())
			{
				SetCrowdState(CrowdState.kAnnoyed);
			}
			break;

			case CrowdState.kHyped:
			UpdateCrowdLoopParam(1f);

			if (mGameProgress >= 1f)
			{
				SetCrowdState(CrowdState.kGameOver);
			}
				else if (MixIsEmpty())
			{
				SetCrowdState(CrowdState.kAnnoyed);
			}
			break;

			case CrowdState.kAnnoyed:
			UpdateCrowdLoopParam(1f);

			if (!MixIsEmpty())
			{
				if (mGameProgress > 0.666f)
				{
					SetCrowdState(CrowdState.kHyped);
					}
				else
				{
					SetCrowdState(CrowdState.kNormal);
				}
			}
			else if (mGameProgress >= 1f)
			{
				SetCrowdState(CrowdState.kGameOver);
			}
			break;

			case CrowdState.kGameOver:
			UpdateCrowdLoopParam(0f);
			break;
		}
	}

	private void UpdatePreviewParam()
	{
		if (mCurrentPreviewAudio != null)
		{
			if (mPreviewParamValue == cardDuckingValueDucked)
			{
				return;
			}

			float range = cardDuckingValueDucked - cardDuckingValueUnducked;
			float paramRate = range / cardDuckingSeconds;
			mPreviewParamValue = Mathf.Min(mPreviewParamValue + paramRate * Time.deltaTime, cardDuckingValueDucked);
		}
		else
		{
			if (mPreviewParamValue == cardDuckingValueUnducked)
			{
				return;
			}

			float range = cardDuckingValueDucked - cardDuckingValueUnducked;
			float paramRate = range / cardUnduckingSeconds;
			mPreviewParamValue = Mathf.Max(mPreviewParamValue - paramRate * Time.deltaTime, cardDuckingValueUnducked);
		}

		foreach (CardAudio audio in mMixData.Keys)
		{
			if(mMixData[audio].count > 0)
			{
				if (audio == mCurrentPreviewAudio)
				{
					Daldalin.Audio.Sound.SetParameter(mMixData[audio].handle, cardDuckingParam, cardDuckingValueUnducked);
		}
		else
		{
					Daldalin.Audio.Sound.SetParameter(mMixData[audio].handle, cardDuckingParam, mPreviewParamValue);
				}
			}
		}

		if (Daldalin.Audio.Sound.IsValid(mCrowdLoopHandle))
		{
			Daldalin.Audio.Sound.SetParameter(mCrowdLoopHandle, cardDuckingParam, mPreviewParamValue);
		}
	}

	private void UpdateCrowdLoopParam(float goal)
	{
		if (goal == mCrowdLoopParamValue)
		{
			return;
						}

		if (goal < mCrowdLoopParamValue)
						{
			mCrowdLoopParamValue = Mathf.Max(mCrowdLoopParamValue - Time.deltaTime * 0.05f, goal);
						}
						else
						{
			mCrowdLoopParamValue = Mathf.Min(mCrowdLoopParamValue + Time.deltaTime * 0.25f, goal);
						}

		Daldalin.Audio.Sound.SetParameter(mCrowdLoopHandle, "crowd_loop_vol", mCrowdLoopParamValue);
					}

	private void SetCrowdState(CrowdState state)
					{
		switch (state)
						{
			case CrowdState.kBeginning:
			PlayEvent("Crowd/intro_outro_cheer");
			break;

			case CrowdState.kWaiting:
			mCrowdLoopHandle = PlayEvent("Crowd/crowd_loop_main");
			Daldalin.Audio.Sound.SetParameter(mCrowdLoopHandle, "crowd_loop_vol", 0.5f);
			break;

			case CrowdState.kNormal:
			if (Daldalin.Audio.Sound.IsValid(mCrowdChantHandle))
			{
				Daldalin.Audio.Sound.Stop(mCrowdChantHandle);
							}
			break;

			case CrowdState.kHyped:
			if (Daldalin.Audio.Sound.IsValid(mCrowdChantHandle))
			{
				Daldalin.Audio.Sound.Stop(mCrowdChantHandle);
							}
			break;

			case CrowdState.kAnnoyed:
			mCrowdChantHandle = PlayEvent("Crowd/silence_cheer_chant");
			break;

			case CrowdState.kGameOver:
			if (Daldalin.Audio.Sound.IsValid(mCrowdChantHandle))
			{
				Daldalin.Audio.Sound.Stop(mCrowdChantHandle);
							}
			break;
						}

		mCrowdState = state;
		mCrowdStateTime = Time.timeSinceLevelLoad;
	}

	public void EndGameAudio()
	{
		StopPreviewing();

		// Unload the resources used by card audio and clean up structures.
		foreach (CardMixData data in mMixData.Values)
		{
			Daldalin.Audio.Sound.Stop(data.handle);
			Daldalin.Audio.DaldalinAudioPlugin.UnloadResource(data.resource);
	}
	mMixData.Clear();

		mMidiMap.Clear();

		Daldalin.Audio.Sound.Stop(mMasterTimelineHandle);
		mMasterTimelineHandle = 0;

						mEmitter.StopAllSounds();
		Debug.Log("All sounds stopped.");

		mCrowdChantHandle = 0;
		mCrowdLoopHandle = 0;
	}

   void OnDestroy()
	{
		if(Instance == this)
		{
			Instance = null;

			// Only clean up while the audio manager is still running.
			if(!DaldalinAudioMgr.HasTerminated)
			{
				EndGameAudio();
			}
		}
	}

	public void StartPreviewing(int cardID)
	{
		CardAudio cardAudio = AudioForCardID(cardID);

		// This audio's already previewing. There's no reason to start anything.
		if (mCurrentPreviewAudio == cardAudio)
		{
			return;
		}

		// If we're already previewing something, stop that first.
		if (mCurrentPreviewAudio != null)
		{
				StopPreviewing();
			}

		switch(cardAudio.type)
		{
			// Loop audio is added to the main mix while previewing.
			case CardAudio.Type.kLoop:
				AddToMix(cardAudio);
				break;

			case CardAudio.Type.kOneOff:
				break;

			case CardAudio.Type.kEffect:
				break;
		}

		mCurrentPreviewAudio = cardAudio;
	}

	public void StopPreviewing()
	{
		if (mCurrentPreviewAudio == null)
		{
			return;
		}

		switch(mCurrentPreviewAudio.type)
		{
			case CardAudio.Type.kLoop:
				RemoveFromMix(mCurrentPreviewAudio);
				break;

			case CardAudio.Type.kOneOff:
				break;

			case CardAudio.Type.kEffect:
				break;
		}

		mCurrentPreviewAudio = null;
	}

	public void PlayCard(int cardID)
	{
		CardAudio cardAudio = AudioForCardID(cardID);

		// Only fx and ooc should call this. All of these play discretely.
		PlayEvent(cardAudio.tag);
	}

	public void AddToMainMix(int cardID)
	{
		CardAudio cardAudio = AudioForCardID(cardID);

		AddToMix(cardAudio);

		if(Daldalin.Audio.Sound.IsValid(mIntroDroneHandle))
		{
			Daldalin.Audio.Sound.Stop(mIntroDroneHandle);
		}

		// Update the midi handler if it's the first of this type being added.
		CardMixData data = mMixData[cardAudio];
		if (data.count == (mCurrentPreviewAudio == cardAudio ? 2 : 1) && Daldalin.Audio.Sound.IsValid(data.handle))
		{
			CardAudioMidiInterface midiInterface = new CardAudioMidiInterface();
			midiInterface.Init(data.handle, this);
			mMidiMap[midiInterface] = cardID;
		}
		}

	public void RemoveFromMainMix(int cardID)
	{
		CardAudio cardAudio = AudioForCardID(cardID);

		RemoveFromMix(cardAudio);

		// Remove the anim handler if this was the last copy removed.
		CardMixData data = mMixData[cardAudio];
		if(data.count == 0)
		{
			CardAudioMidiInterface target = null;
			foreach (CardAudioMidiInterface midiInterface in mMidiMap.Keys)
			{
				if (mMidiMap[midiInterface] == cardID)
				{
					target = midiInterface;
					break;
				}
			}

			if(target != null)
			{
				mMidiMap.Remove(target);
			}
		}
	}

	private void AddToMix(CardAudio audio)
	{
		if(!mMixData.ContainsKey(audio))
		{
			CardMixData data = new CardMixData();
			data.count = 0;
			data.resource = LoadMusic(FilePathForCardAudio(audio, mCurrentKey));
			mMixData[audio] = data;
		}

		CardMixData mixData = mMixData[audio];
		if(mixData.count == 0)
		{
			mixData.handle = PlayMusic(FileNameForCardAudio(audio, mCurrentKey), audio.routingEvent);
		}
		mixData.count++;
	}

	private void RemoveFromMix(CardAudio audio)
	{
		CardMixData mixData = mMixData[audio];
		mixData.count--;

		if (mixData.count == 0)
		{
			if (Daldalin.Audio.Sound.IsValid(mixData.handle))
			{
				Daldalin.Audio.Sound.Stop(mixData.handle);
			}
			else
			{
				Debug.LogWarning("Trying to remove a mix sound with an invalid handle!");
			}
		}
	}

	private bool MixIsEmpty()
	{
		foreach (CardAudio audio in mMixData.Keys)
		{
			if (audio == mCurrentPreviewAudio)
			{
				if (mMixData[audio].count > 1)
				{
					return false;
				}
			}
			else if (mMixData[audio].count > 0)
			{
				return false;
			}
		}

		return true;
	}

	private CardAudio AudioForCardID(int cardID)
	{
		return mCardDatabase.GetAudioForCardID(cardID);
	}

	public void PlayScoreSfx(int pointsScored, GamePlayer player)
	{
		// Only play SFX on point score if a threshold is passed.
		if (pointsScored >= pointsSfxThreshold)
		{
			PlayEvent("Crowd/crowd_oneoff");
#if !UNITY_EDITOR
			GlobalManager<VOManager>.Instance.TriggerVO(player.Opponent().AvatarGenre(), "Scoring");
#endif
		}
	}

	public void PlayCardScoreSfx(int scoringCardIx)
	{
		uint handle = PlayEvent("score");
		float param = Mathf.Clamp((float)scoringCardIx / (maxScoringCards - 1), 0f, 1f);
		Daldalin.Audio.Sound.SetParameter(handle, "scoreAdvance", param);
	}

	public uint PlayEvent(string eventName)
	{
		string path = "event:/" + eventName;
		uint handle = mEmitter.PlaySound(path);
		if(!Daldalin.Audio.Sound.IsValid(handle))
		{
			Debug.LogWarning("Sound \"" + path + "\" didn't play! Is it in a loaded bank?");
		}

		return handle;
	}

	IEnumerator PlayEventOnNextBeat(string eventName, int multiple)
	{
		yield return StartCoroutine(AnimationWait.WaitUntilNextBeat(multiple, 0f));
		PlayEvent(eventName);
	}

	private Daldalin.Audio.Resource LoadMusic(string filename)
	{
		string path = DaldalinAudioMgr.MakePlatformResourcePath(filename);
		return Daldalin.Audio.DaldalinAudioPlugin.LoadResource(path);
			}

	private uint PlayMusic(string musicName, string routingEvent)
	{
		Daldalin.Audio.PlayMusicArgs args = new Daldalin.Audio.PlayMusicArgs();
		args.emitter = mEmitter;
		args.name = musicName;
		args.paused = false;
		args.masterHandle = mMasterTimelineHandle;
		args.syncOption = Daldalin.Audio.MusicSyncOptions.kSync_Slave;
		args.timelineMapping = Daldalin.Audio.MusicTimelineMapping.kTimelineMapping_FromStart;
		args.unmutePoint = Daldalin.Audio.MusicUnmutePoint.kUnmutePoint_Immediate;
		args.fmodRouting.fmodEventName = "event:/" + routingEvent;

		uint musicHandle = mEmitter.PlayMusic(args);
		if(!Daldalin.Audio.Sound.IsValid(musicHandle))
		{
			Debug.LogWarning("Music \"" + musicName + "\" failed to play!");
		}
		return musicHandle;
		}

	public void PlayIntroDrone()
	{
		mIntroDroneHandle = PlayEvent("VS_intro_to_gameplay");
	}

	public void UpdateGameProgress(float progress, bool otherPlayerWinning)
	{
		// Only play sting when the player is transitioning into the hype stage
		// from normal.
		bool playingPlayerLosing = progress > 0.666f && mGameProgress < 0.666f;
		mGameProgress = progress;

		if (playingPlayerLosing)
		{
			Instance.PlayEvent("20_CP_change");
		}
	}

	public void OnMidi(CardAudioMidiInterface.MidiSize size, bool on, CardAudioMidiInterface source)
	{
		int cardID = mMidiMap[source];

		if (mMidiHandler != null)
		{
			mMidiHandler.OnMidi(size, on, cardID);
		}
	}

	private void SetCurrentKey(GameKey key)
	{
		if(key == mCurrentKey)
		{
			return;
		}

		mCurrentKey = key;
		foreach(CardAudio audio in mMixData.Keys)
		{
			if(audio.hasMultipleKeys)
			{
				// Stop the playing resource
				CardMixData data = mMixData[audio];
				var cardID = -1;
				if (data.count > 0)
				{
					CardAudioMidiInterface target = null;
					foreach (CardAudioMidiInterface midiInterface in mMidiMap.Keys)
					{
						if (midiInterface.Handle() == data.handle)
						{
							target = midiInterface;
							break;
						}
					}

					cardID = mMidiMap[target];
					mMidiMap.Remove(target);

					Daldalin.Audio.Sound.Stop(data.handle);
				}
				Daldalin.Audio.DaldalinAudioPlugin.UnloadResource(data.resource);

				// Update the file it points to and start it playing again
				data.resource = LoadMusic(FilePathForCardAudio(audio, mCurrentKey));
				if (data.count > 0)
		{
					data.handle = PlayMusic(FileNameForCardAudio(audio, mCurrentKey), audio.routingEvent);

					CardAudioMidiInterface iface = new CardAudioMidiInterface();
					iface.Init(data.handle, this);
					mMidiMap[iface] = cardID;
				}
		}
	}
}
}
