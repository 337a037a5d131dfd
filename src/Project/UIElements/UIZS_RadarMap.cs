// The radar map window: the parent of its guide marks.
public class UIZS_RadarMap : ManualBehaviour
{
}
