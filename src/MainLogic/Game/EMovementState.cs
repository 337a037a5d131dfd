// How the player moves: walking or running, drifting on water, flying over the planet, sailing in space.
public enum EMovementState
{
	/// <summary>
	/// Values run from 0 to 4 in this order; reordering changes each state's number.
	/// </summary>
	Walk,
	Run,
	Drift,
	Fly,
	Sail
}
