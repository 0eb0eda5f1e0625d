namespace cliext
{
	/// <summary>
	/// Managed vector wrapper.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	internal class RollBoxCollection : cliext.impl.RollBoxSequence
	{
		/// <summary>
		/// Copy vector constructor.
		/// </summary>
		/// <param name="_Right">
		/// The vector whose contents to copy.
		/// </param>
		public RollBoxCollection(RollBoxCollection _Right)
			: base(_Right)
		{
		}

		/// <summary>
		/// Clone this object.
		/// </summary>
		/// <returns>
		/// A copy of this object.
		/// </returns>
		public override object Clone()
		{	// clone this object
			// Goes through the copy constructor, so the clone holds its own element sequence and
			// keeps the RollBoxCollection type.
			return new RollBoxCollection(this);
		}

		/// <summary>
		/// Empty vector constructor.
		/// </summary>
		public RollBoxCollection()
		{
		}

		/// <summary>
		/// Copy assignment operator.
		/// </summary>
		/// <param name="_Right">
		/// The vector whose contents to copy.
		/// </param>
		/// <returns>
		/// This vector.
		/// </returns>
		[System.Runtime.CompilerServices.SpecialName]
		public RollBoxCollection op_Assign(RollBoxCollection _Right)
		{
			// Returns this so assignments can be chained.
			base.op_Assign(_Right);
			return this;
		}
	}
}
