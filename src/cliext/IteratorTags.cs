namespace cliext
{
	/// <summary>
	/// The copy constructors ignore their argument, so every instance of a tag is alike.
	/// </summary>
	internal class input_iterator_tag
	{	// empty struct for identifying categories of iterators
public input_iterator_tag(input_iterator_tag d)
		{
		}
		public input_iterator_tag()
		{
		}
	};

internal class output_iterator_tag
	{	// empty struct for identifying categories of iterators
public output_iterator_tag(output_iterator_tag d)
		{
		}
		public output_iterator_tag()
		{
		}
	};

internal class _Int_iterator_tag
	{	// empty struct for identifying categories of iterators
public _Int_iterator_tag(_Int_iterator_tag d)
		{
		}
		public _Int_iterator_tag()
		{
		}
	};

/// <summary>
/// The placeholder types hold no data and are told apart only by type.
/// </summary>
internal class PlaceholderR
	{	// empty struct for identifying categories of iterators
public PlaceholderR()
		{
		}
	};

internal class PlaceholderU
	{	// empty struct for identifying categories of iterators
public PlaceholderU()
		{
		}
	};

internal class PlaceholderV
	{	// empty struct for identifying categories of iterators
public PlaceholderV()
		{
		}
	};

internal class PlaceholderW
	{	// empty struct for identifying categories of iterators
public PlaceholderW()
		{
		}
	};

internal class PlaceholderX
	{	// empty struct for identifying categories of iterators
public PlaceholderX()
		{
		}
	};

internal class PlaceholderY
	{	// empty struct for identifying categories of iterators
public PlaceholderY()
		{
		}
	};

/// <summary>
/// The comparer is stored exactly as passed, including null.
/// </summary>
internal class ComparerHolder

		{ // base class for maps and multimaps
		internal System.Collections.IComparer _Mycomp;

	public ComparerHolder(System.Collections.IComparer _Comp)
			{
				_Mycomp = _Comp;
			}
		}
}
