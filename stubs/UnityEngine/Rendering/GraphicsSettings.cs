// Stand-in for the Unity engine (UnityEngine.Rendering): the game's files import the namespace and use nothing from it.
namespace UnityEngine.Rendering
{
    public static class GraphicsSettings
    {
    }
}
