// How the worker threads run: Auto (where the system puts them) or Bound (on the processors of their affinity mask).
public enum WThreadStrategy
{
	Auto,
	Bound
}
