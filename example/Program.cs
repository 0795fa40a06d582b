using System.IO;

// The start: does the host's part of Unity for the game's levels.
public static class Program
{
  public static void Main()
  {
    Run(System.Console.In);
  }

  // Registers the levels, loads the title and runs the player's commands.
  public static void Run(TextReader commands)
  {
    BattleLevel.Register();
  }
}
