using System.Reflection;
using System.Runtime.CompilerServices;

namespace cliext
{
	/// <summary>
	/// The only Clone override in this chain; it returns a separate list built by the copy
	/// constructor.
	/// </summary>
	[DefaultMember("Item")]
	internal class CloneableRollLightVector
		: cliext.impl.RollLightVectorCore
	{
	public CloneableRollLightVector(CloneableRollLightVector _Right)
		: base(_Right)
		{	// construct by copying _Right
		}

	/// <summary>
	/// The clone has the runtime type CloneableRollLightVector, even when it is reached through a
	/// base reference.
	/// </summary>
	public override object Clone()
		{	// make a clone of this object
		return (new CloneableRollLightVector(this)); }

	public CloneableRollLightVector()
		{	// empty constructor
		}

	[SpecialName]
	public CloneableRollLightVector op_Assign(CloneableRollLightVector _Right)
		{	// assign by copying _Right
		((cliext.impl.RollLightVectorBase)this).op_Assign((cliext.impl.RollLightVectorBase)_Right);
		return (this);
		}
	}

}
