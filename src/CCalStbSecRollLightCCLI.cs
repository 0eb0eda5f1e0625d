/// <summary>
/// Element type of the roll light C sections container: one rolled light channel section.
/// </summary>
public class CCalStbSecRollLightCCLI
{
}
