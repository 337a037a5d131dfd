// The statistics window that a UIPerformancePanel belongs to (its parentWindow)
public class UIStatisticsWindow : ManualBehaviour
{
}
