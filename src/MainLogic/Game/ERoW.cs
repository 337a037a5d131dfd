// Named by the game's files only through `using static ERoW;`: nothing of it is used.
public static class ERoW
{
}
