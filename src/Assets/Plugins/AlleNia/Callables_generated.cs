/*
 * Declares callback contracts for a generator and a scheduler. Each interface method has a
 * matching delegate with the same parameters plus a trailing IntPtr obj argument.
 */
using System;

namespace Daldalin.Audio
{
public interface GeneratorCallableInterface
{
  bool PreProcessCallback(int numSamples, float sampleRateHz);
}

public delegate bool GeneratorCallablePreProcessCallback(int numSamples, float sampleRateHz, IntPtr obj);

public interface SchedulerCallableInterface
{
  void ScheduledEventCallback(string s, bool executed, IntPtr eventData);
}

public delegate void SchedulerScheduledCallback(string s, bool executed, IntPtr eventData, IntPtr obj);
} // End namespace Daldalin.Audio
