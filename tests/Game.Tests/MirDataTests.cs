/*
 * Writes a temporary binary MIR file field by field, in the order MirData reads it, then loads and
 * prints it while capturing the log. The current-version file stores its curves as 16-bit samples;
 * a version below 10 stores them as floats, sets the static MirData.mIsOld and logs a version
 * mismatch error. The temporary file is deleted in finally, even when loading throws.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

public class MirDataTests
{
    /// <summary>
    /// BinaryWriter writes the count as a little-endian int32, followed by the UTF-8 bytes with no
    /// terminator.
    /// </summary>
    static void WriteString(BinaryWriter w, string s)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(s);
        w.Write(bytes.Length);
        w.Write(bytes);
    }

    /// <summary>
    /// The sample rate is written first, then the sample count, then each sample. New files store
    /// v*65535 truncated to ushort, so 1 becomes 65535 and 0.5 becomes 32767; old files store the
    /// float as is.
    /// </summary>
    static void WriteCurve(BinaryWriter w, bool old, float rate, params float[] data)
    {
        w.Write(rate);
        w.Write(data.Length);
        foreach (float v in data)
        {
            if (old) w.Write(v);
            else w.Write((ushort)(v * 65535));
        }
    }

    // a MIR file: version, debug text, beats, kicks, snares, onsets, sections, global energy, kick and snare curves,
    // frequency curves, frequency bands
    static string WriteMirFile(int version)
    {
        bool old = version < 10;
        // GetTempFileName creates an empty file, which File.Create then overwrites.
        string path = Path.GetTempFileName();
        using (BinaryWriter w = new BinaryWriter(File.Create(path)))
        {
            w.Write(version);
            WriteString(w, "song.wav 120bpm");
            // Each list starts with its count followed by time/strength pairs, so beats are (0.5,
            // 1) and (1, 0.25).
            w.Write(2); w.Write(0.5f); w.Write(1f); w.Write(1f); w.Write(0.25f);  // beats
            w.Write(1); w.Write(0.5f); w.Write(0.75f);                            // kicks
            w.Write(1); w.Write(1f); w.Write(0.5f);                               // snares
            w.Write(0);                                                           // onsets
            w.Write(2); w.Write(0f); w.Write(8f); WriteString(w, "intro");        // sections
            w.Write(8f); w.Write(24f); WriteString(w, "verse");
            w.Write(42);                                                          // global energy
            WriteCurve(w, old, 10f, 0f, 1f, 0.5f);                                // kick curve
            WriteCurve(w, old, 10f, 1f);                                          // snare curve
            // The count 2 comes first, then two curves at 5 samples per second.
            w.Write(2); WriteCurve(w, old, 5f, 0f, 1f); WriteCurve(w, old, 5f, 1f, 0f); // frequency curves
            w.Write(3); w.Write(100f); w.Write(1000f); w.Write(10000f);           // frequency bands
        }
        return path;
    }

    static MirData Load(int version, List<string> log)
    {
        string path = WriteMirFile(version);
        System.Action<LogType, string> collect = (type, text) => log.Add(type + " " + text);
        Debug.Logged += collect;
        try
        {
            MirData mir = new MirData();
            mir.LoadFromFile(path);
            // Print's output goes through the log while the collector is subscribed, so it is
            // captured too.
            mir.Print();
            return mir;
        }
        finally
        {
            Debug.Logged -= collect;
            File.Delete(path);
        }
    }

    [Fact]
    public void ReadsAndPrintsAMirFile()
    {
        Host.Reset();
        List<string> log = new List<string>();
        MirData mir = Load(Daldalin.Audio.MirApi.GetCurVersion(), log);

        // mIsOld is static and shared by all MirData instances, so each test's expected value
        // relies on its own load having set it.
        Assert.False(MirData.mIsOld);
        Assert.Equal("song.wav 120bpm", mir.mDebugText);
        Assert.Equal(2, mir.mBeats.Length);
        Assert.Equal(1f, mir.mBeats[1].mTime);
        Assert.Equal(0.25f, mir.mBeats[1].mStrength);
        Assert.Equal(0.75f, mir.mKicks[0].mStrength);
        Assert.Equal(1f, mir.mSnares[0].mTime);
        Assert.Empty(mir.mOnsets);
        Assert.Equal("verse", mir.mSections[1].mLabel);
        Assert.Equal(24f, mir.mSections[1].mEnd);
        Assert.Equal(42, mir.mGlobalEnergy);
        Assert.Equal(new[] { 100f, 1000f, 10000f }, mir.mFreqBands);
        Assert.Equal(2, mir.mFreqCurves.Length);
        Assert.Equal(1f, mir.mFreqCurves[1].mData[0]);

        // 16-bit samples, and linear between two samples
        Assert.Equal(10f, mir.mKickCurve.mSampleRate);
        // Samples 0, 1 and 0.5 at 10 per second sit at 0, 0.1 and 0.2 s. So 0.05 lies halfway from
        // 0 to 1 and gives 0.5, and 0.15 lies halfway from 1 to 0.5 and gives 0.75. At 5 s, far
        // past the end, the last sample 0.5 is returned. Precision 4 absorbs 32767/65535, about
        // 0.49999.
        Assert.Equal(1f, mir.mKickCurve.Evaluate(0.1f), 4);
        Assert.Equal(0.5f, mir.mKickCurve.Evaluate(0.05f), 4);
        Assert.Equal(0.75f, mir.mKickCurve.Evaluate(0.15f), 4);
        Assert.Equal(0.5f, mir.mKickCurve.Evaluate(5f), 4);

        Assert.DoesNotContain(log, l => l.StartsWith("Error"));
        Assert.Contains("Log global E - 42", log);
        Assert.Contains(log, l => l.EndsWith("sect:8-24 verse"));
    }

    [Fact]
    public void OldFilesHoldFloatCurvesAndAreReported()
    {
        Host.Reset();
        List<string> log = new List<string>();
        MirData mir = Load(9, log);

        Assert.True(MirData.mIsOld);
        // At version 9 the floats are read back exactly, with no 16-bit rounding.
        Assert.Equal(new[] { 0f, 1f, 0.5f }, mir.mKickCurve.mData);
        Assert.Equal("verse", mir.mSections[1].mLabel);
        Assert.Contains(log, l => l.StartsWith("Error") && l.Contains("version mismatch"));
    }
}
