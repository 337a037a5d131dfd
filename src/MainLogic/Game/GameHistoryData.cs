public class GameHistoryData
{
}
