namespace cliext
{
	/// <summary>
	/// Value hooks used when storing CCalStbStoryCLI values; both are identity operations with
	/// nothing to clean up.
	/// </summary>
	internal class ValueHelper
	{
	public static CCalStbStoryCLI make_value(ref CCalStbStoryCLI _Val)
		{	// make value passable to destructor
		return (_Val); }

	public static void unmake_value(ref CCalStbStoryCLI _Val)
		{	// undo make_value
		}
	}

}
