/// <summary>
/// Four game states; Active is 0, so it is the default of an unset field.
/// </summary>
public enum Gamestate {
	Active,
	Paused,
	LevelCompleted,
	LevelFailed
}
