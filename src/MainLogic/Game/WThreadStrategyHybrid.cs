// How the worker threads run on a hybrid CPU: Auto (where the system puts them), on the big cores or on the small cores.
public enum WThreadStrategyHybrid
{
	Auto,
	BigCores,
	SmallCores
}
