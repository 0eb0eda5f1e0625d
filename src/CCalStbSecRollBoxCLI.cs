/// <summary>
/// Element type of the roll box sections container: one rolled box section.
/// </summary>
public class CCalStbSecRollBoxCLI
{
}
