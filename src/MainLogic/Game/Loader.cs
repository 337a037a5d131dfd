/*
 * Starts a game load by making a GameLoader object, which loads the game on its next update;
 * TryLoadGame always returns true.
 */
using UnityEngine;

public static class Loader
{
	public static bool TryLoadGame(GameDesc desc, EGameDataType type, GameLoader.SimpleResponse response, out GameLoader loader)
	{
		loader = new GameObject("Game Loader").AddComponent<GameLoader>();
		loader.gameDesc = desc;
		loader.dataType = type;
		loader.onComplete = response;
		return true;
	}
}
