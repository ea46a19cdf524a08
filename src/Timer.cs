/// <summary>
/// The timer that coins and CreateTimer use: the game timer, under the name it is added by.
/// </summary>
public class Timer : GameTimer
{
}
