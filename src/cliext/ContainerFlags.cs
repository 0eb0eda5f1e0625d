namespace cliext
{
	internal struct ContainerFlags
	{
		/// <summary>
		/// Always true; marks the container as holding values.
		/// </summary>
		public static bool value = true;
	}
}
