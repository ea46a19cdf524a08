public class GameEvent
{
	/* What ends a level, as SetGameOverWithCrash receives it */
	public enum EVENT
	{
		CompleteOnTime = 1,
		TimeUp = 2,
		Crash = 3
	}
}
