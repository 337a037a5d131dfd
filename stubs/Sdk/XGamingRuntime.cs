// Stand-in for the Xbox GDK (XGamingRuntime): the game's files import the namespace and use nothing from it.
namespace XGamingRuntime
{
    public static class SDK
    {
    }
}
