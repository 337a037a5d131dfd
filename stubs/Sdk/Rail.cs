// Stand-in for the WeGame rail SDK (rail.RAILEventID, EventBase, EnumRailVoiceCaptureFormat): the types the game's callback delegates name; no rail client is here.
namespace rail
{
    public enum RAILEventID
    {
    }

    public enum EnumRailVoiceCaptureFormat
    {
    }

    public class EventBase
    {
    }
}
