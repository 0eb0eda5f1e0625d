/// <summary>
/// Element type of the plates container: one plate.
/// </summary>
public class CCalStbPlateCLI
{
}
