/*
 * Loads a binary music-analysis file into public fields: beats, transients, sections, global
 * energy, two single curves, an array of curves and a float array. Both entry points build a
 * BinaryReader and hand it to Load. Load reads every field in a fixed sequence that must match the
 * file layout. It also sets the static mIsOld flag from the version before any curve is read,
 * because MirCurve.Read checks that flag to choose the sample format.
 */
using UnityEngine;
using System.IO;
using Daldalin.Audio;

public class MirData
{
    public int mVersion;
    public string mDebugText;
    public MirBeat[] mBeats;
    public MirTransient[] mKicks, mSnares, mOnsets;
    public MirSection[] mSections;
    public int mGlobalEnergy;
    public MirCurve mKickCurve, mSnareCurve;
    public MirCurve[] mFreqCurves;
    public float[] mFreqBands;

    /// <summary>
    /// Shared by all instances. Versions below 10 set it to true, which makes MirCurve.Read read
    /// 32-bit floats instead of 16-bit values scaled by 1/65535.
    /// </summary>
    public static bool mIsOld = false;

    public void LoadFromStreamingAssets(string filename)
    {
        string path = Path.Combine(Application.streamingAssetsPath, filename);
        // A path containing "://" is treated as a URL and fetched with WWW, blocking this thread
        // in 5 ms sleeps until the fetch is done. Any other path is opened as a file.
        if (path.Contains("://"))
        {
            var www = new WWW(path);
            while (!www.isDone)
            {
                System.Threading.Thread.Sleep(5);
            }

            byte[] bytes = www.bytes;
            MemoryStream stream = new MemoryStream(bytes);
            BinaryReader b = new BinaryReader(stream);
            Load(b);
        }
        else
        {
            LoadFromFile(path);
        }
    }

    public void LoadFromFile(string filename)
    {
        FileStream f = File.OpenRead(filename);
        BinaryReader b = new BinaryReader(f);
        Load(b);
    }

    private void Load(BinaryReader b)
    {
        mVersion = b.ReadInt32();
        if (mVersion < 10)
            mIsOld = true;
        else
            mIsOld = false;
        int currentVersion = MirApi.GetCurVersion();
        // A mismatch is only logged; loading continues with the same reader.
        if (mVersion != currentVersion)
        {
            Debug.LogError("Error: Mir Data File version mismatch (is " + mVersion + ". Should be " + currentVersion + ").");
        }
        mDebugText = MirUtl.ReadString(b);
        MirUtl.ReadArray<MirBeat>(b, ref mBeats);
        MirUtl.ReadArray<MirTransient>(b, ref mKicks);
        MirUtl.ReadArray<MirTransient>(b, ref mSnares);
        MirUtl.ReadArray<MirTransient>(b, ref mOnsets);
        MirUtl.ReadArray<MirSection>(b, ref mSections);
        mGlobalEnergy = b.ReadInt32();

        mKickCurve = new MirCurve();
        mKickCurve.Read(b);
        mSnareCurve = new MirCurve();
        mSnareCurve.Read(b);
        MirUtl.ReadArray<MirCurve>(b, ref mFreqCurves);

        mFreqBands = MirUtl.ReadFloatArray(b);
    }

    public void Print()
    {
        Debug.Log("version - " + mVersion);
        Debug.Log("debug - " + mDebugText);
        MirUtl.PrintArray(mBeats);
        MirUtl.PrintArray(mKicks);
        MirUtl.PrintArray(mSnares);
        MirUtl.PrintArray(mOnsets);
        MirUtl.PrintArray(mSections);
        Debug.Log("global E - " + mGlobalEnergy);
        Debug.Log("kick curve - " + mKickCurve);
        Debug.Log("snare curve - " + mSnareCurve);
        MirUtl.PrintArray(mFreqCurves);
        MirUtl.PrintArray(mFreqBands);
    }
}
