/*
 * Declares a struct of four 32-bit unsigned fields and an interface for items that fill themselves
 * from a BinaryReader.
 */
using System;
using System.IO;

internal struct ABCDStruct
{
  public UInt32 A;
  public UInt32 B;
  public UInt32 C;
  public UInt32 D;
}

public interface MirItem
{
  void Read(BinaryReader b);
}
