/*
 * Reads a section's start and end floats, then its length-prefixed UTF-8 label.
 */
using System.IO;

public class MirSection : MirItem
{
    public float mStart;
    public float mEnd;
    public string mLabel;

    public void Read(BinaryReader b)
    {
        mStart = b.ReadSingle();
        mEnd = b.ReadSingle();
        mLabel = MirUtl.ReadString(b);
    }

    public override string ToString()
    {
        return ("sect:" + mStart + "-" + mEnd + " " + mLabel);
    }
}
