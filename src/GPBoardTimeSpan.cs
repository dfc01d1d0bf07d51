/// <summary>
/// Leaderboard time windows, declared in reverse: all time 2, today 0.
/// </summary>
public enum GPBoardTimeSpan {
	ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0,
}
