using System;
using System.IO;
using UnityEngine;

// Runs the start with the player's commands and returns what it wrote (the log and the shown screens).
static class StartRun
{
  public static string Run(params string[] commands)
  {
    // Commands are fed one per line.
    return Capture(() => Program.Run(new StringReader(string.Join("\n", commands))));
  }

  // The whole start, to the application's quit, with these commands as its input.
  public static string Main(params string[] commands)
  {
    TextReader input = Console.In;
    // Main reads Console.In, which is restored afterwards even if the run throws.
    Console.SetIn(new StringReader(string.Join("\n", commands)));
    try {
      return Capture(Program.Main);
    } finally {
      Console.SetIn(input);
    }
  }

  /// <summary>
  /// Console.Out is always restored, but output is returned only if the run completes.
  /// </summary>
  static string Capture(Action run)
  {
    var output = new StringWriter();
    TextWriter console = Console.Out;
    Console.SetOut(output);
    try {
      run();
    } finally {
      Console.SetOut(console);
    }
    return output.ToString();
  }

  // A fresh start with this progress on Steam, set through the game's own stats: reset, then the starts and wins reported.
  public static void Progress(int started, int hipHopWins = 0, int elecWins = 0, int rockWins = 0)
  {
    Host.Reset();
    // A run with no commands builds the title, so the stats object exists.
    Run();
    var stats = SteamStatsAndAchievements.Instance;
    stats.ResetStats();
    // The waits let the reset and then the reports settle before the next start.
    Host.Wait(0.2f);
    for (int i = 0; i < started; i++) stats.ReportGameStarted();
    for (int i = 0; i < hipHopWins; i++) stats.ReportAlphaWin(CardData.Genre.kHipHop);
    for (int i = 0; i < elecWins; i++) stats.ReportAlphaWin(CardData.Genre.kElectronic);
    for (int i = 0; i < rockWins; i++) stats.ReportAlphaWin(CardData.Genre.kRock);
    Host.Wait(0.2f);
  }
}
