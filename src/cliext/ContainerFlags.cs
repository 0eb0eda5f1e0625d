/*
 * Four structs each hold one public, non-readonly static bool, three starting true and one false.
 */
namespace cliext
{
	internal struct ContainerFlags
	{
		public static bool value = true;
	}

	internal struct EnabledFlag
	{
		public static bool value = true;
	}

	internal struct FalseFlag
	{
		public static bool value = false;
	}

	internal struct TrueFlag
	{
		public static bool value = true;
	}
}
