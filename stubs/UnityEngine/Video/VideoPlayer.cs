// Stand-in for the Unity engine (UnityEngine.Video.VideoPlayer): the game's files only hold a reference to one; it plays nothing.
namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
    }
}
