/*
 * Drives the game from text commands. Run registers all levels, points the host at the
 * streaming-assets folder and loads the title. It then reads one command per line, runs it and
 * advances five frames, so each click or drag takes effect before the next line is read.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

// The start: does the host's part of Unity for the game's levels.
public static class Program
{
  const int kSettleFrames = 5; // frames run after each command so clicks take effect

  public static void Main()
  {
    Run(Console.In);
    Host.Quit();
  }

  // Registers the levels, loads the title and runs the player's commands.
  public static void Run(TextReader commands)
  {
    MenuLevels.Register();
    BattleLevel.Register();
    Host.DataPath = Path.Combine(AppContext.BaseDirectory, "Assets", "StreamingAssets");
    Host.LoadLevel("title");
    Settle();

    string line;
    // The loop ends on a quit request from the game, on end of input or on the "quit" command.
    while (!Host.QuitRequested && (line = commands.ReadLine()) != null) {
      line = line.Trim();
      if (line.Length == 0) continue;
      Console.WriteLine("> " + line);
      // Tokens are quoted runs or non-space runs, so `drag "Big Drum" Mix1` yields three matches.
      var args = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)");
      string cmd = args[0].Value;
      // Everything after the command, with outer quotes removed: `click "Help"` gives Help.
      string rest = line.Substring(cmd.Length).Trim().Trim('"');
      if (cmd == "quit") break;
      else if (cmd == "show") Console.WriteLine(Host.Screen());
      else if (cmd == "wait" && float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds)) Host.Wait(seconds);
      else if (cmd == "click" && rest.Length > 0) { if (!Host.Click(rest)) Console.WriteLine("Nothing to click named \"" + rest + "\"."); }
      else if (cmd == "drag" && args.Count == 3) { if (!Host.Drag(Arg(args[1]), Arg(args[2]))) Console.WriteLine("Nothing to drag from \"" + Arg(args[1]) + "\" to \"" + Arg(args[2]) + "\"."); }
      else Console.WriteLine("Unknown command: " + line + " (click NAME, drag FROM TO, wait SECONDS, show, quit)");
      Settle();
    }
    if (Host.QuitRequested) Console.WriteLine("Application quit.");
  }

  static string Arg(Match m)
  {
    // Group 1 is the text inside quotes, so quoted names are returned without their quotes.
    return m.Groups[1].Success ? m.Groups[1].Value : m.Value;
  }

  static void Settle()
  {
    // Stops early if a frame requested quit.
    for (int i = 0; i < kSettleFrames && !Host.QuitRequested; i++) Host.Frame();
  }
}
