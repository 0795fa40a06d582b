using System.IO;
using UnityEngine;

public class MirCurve : MirItem
{
    public float mSampleRate;
    public float[] mData;

    public float Evaluate(float time)
    {
        // Null or empty data evaluates to 0. Times at or before zero give the first sample.
        if (mData == null || mData.Length == 0)
            return 0;
        if (time <= 0)
            return mData[0];

        // samples are evenly spaced at mSampleRate, so
        // first compute the index (like indexing into mData) of this time
        int index = (int)(time * mSampleRate);
        // Times at or past the second-to-last sample clamp to the last one, which keeps index + 1
        // below in range.
        if (index >= mData.Length - 1)
            return mData[mData.Length - 1];

        // now compute the weights for our given location to be
        // used in the lerp between mData[index] and mData[index+1]
        float remainder = (time - ((float)index / mSampleRate)) * mSampleRate;
        // Example: mSampleRate 10 and time 0.25 give index 2 and remainder 0.5, halfway between
        // mData[2] and mData[3].
        return (mData[index] * (1.0f - remainder)) + (mData[index + 1] * remainder);
    }

    public void Read(BinaryReader b)
    {
        float fScale = 1.0f / 65535.0f;
        mSampleRate = b.ReadSingle();
        int count = b.ReadInt32();
        mData = new float[count];

        // MirData.Load sets mIsOld from the file version before any curve is read.
        if (MirData.mIsOld)
        {
            for (int i = 0; i < count; i++)
            {
                mData[i] = b.ReadSingle();
            }
        }
        else
        {
            for (int i = 0; i < count; i++)
            {
                // New files store 16-bit values scaled by 1/65535, so 65535 reads as 1.0 and 32768
                // as about 0.5.
                mData[i] = b.ReadUInt16() * fScale;
            }
        }
    }

    public override string ToString()
    {
        string s = "curv:" + mSampleRate + " data(" + mData.Length + ")=";
        for (int i = 0; i < Mathf.Min(mData.Length, 10); i++)
        {
            s += mData[i] + " ";
        }
        return (s);
    }
}
