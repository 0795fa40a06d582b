/*
 * Reads a beat's time and strength from a binary reader, as two floats.
 */
using System.IO;

public class MirBeat : MirItem
{
    public float mTime;
    public float mStrength;

    public void Read(BinaryReader b)
    {
        mTime = b.ReadSingle();
        mStrength = b.ReadSingle();
    }

    public override string ToString()
    {
        return ("beat:" + mTime + " strength=" + mStrength);
    }
}
