/// <summary>
/// Element type of the stories container: one story.
/// </summary>
public class CCalStbStoryCLI
{
}
