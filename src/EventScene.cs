/// <summary>
/// Base of the story cutscenes. They use exactly the message, click and wait members of the
/// endings, so the two are joined.
/// </summary>
public class EventScene : EndingScene {
}
