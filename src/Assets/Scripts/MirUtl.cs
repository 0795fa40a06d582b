using System.IO;
using System.Text;
using UnityEngine;

public class MirUtl
{
    // strings are an int32 byte count followed by that many UTF-8 bytes
    public static string ReadString(BinaryReader b)
    {
        int count = b.ReadInt32();
        return Encoding.UTF8.GetString(b.ReadBytes(count));
    }

    // arrays are an int32 item count followed by the items
    public static void ReadArray<T>(BinaryReader b, ref T[] array) where T : MirItem, new()
    {
        int count = b.ReadInt32();
        array = new T[count];
        for (int i = 0; i < count; i++)
        {
            array[i] = new T();
            array[i].Read(b);
        }
    }

    public static float[] ReadFloatArray(BinaryReader b)
    {
        int count = b.ReadInt32();
        float[] array = new float[count];
        for (int i = 0; i < count; i++)
        {
            array[i] = b.ReadSingle();
        }
        return (array);
    }

    public static void PrintArray<T>(T[] array)
    {
        Debug.Log(typeof(T).Name + " array(" + array.Length + ")");
        for (int i = 0; i < array.Length; i++)
        {
            Debug.Log("  " + i + ": " + array[i]);
        }
    }
}
