/// <summary>
/// Game screens or phases; MENU starts at 1, so OTHERS is 8 and 0 is unnamed.
/// </summary>
public enum GameState
{
	MENU = 1,
	GAME_PLAY,
	LEVEL_COMPLETE,
	LEVEL_FAIL,
	SETTINGS,
	STORE_PAGE,
	LEVEL_SELECTION,
	OTHERS
}
