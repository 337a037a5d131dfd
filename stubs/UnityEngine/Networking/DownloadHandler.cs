// Stand-in for the Unity engine (UnityEngine.Networking.DownloadHandler): the game's files only name it as a parameter type.
namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
    }
}
