/// <summary>
/// A GamePage subclass that declares no members of its own.
/// </summary>
public class StatusPage : GamePage
{
}
