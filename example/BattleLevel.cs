// The `main` level (the battle), as its scene would hold it.
public static class BattleLevel
{
  public static void Register()
  {
  }
}
