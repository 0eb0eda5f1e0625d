using System.Reflection;
using System.Runtime.CompilerServices;

namespace cliext.impl
{
	/// <summary>
	/// Adds no storage of its own; the constructors and assignment forward to RollLightVector and
	/// RollLightVectorBase.
	/// </summary>
	[DefaultMember("Item")]
	internal class RollLightVectorCore
		: RollLightVector
	{
	public RollLightVectorCore(RollLightVectorCore _Right)
		: base(_Right)
		{	// construct by copying _Right
		}

	public RollLightVectorCore()
		{	// empty constructor
		}

	[SpecialName]
	public RollLightVectorCore op_Assign(RollLightVectorCore _Right)
		{	// assign by copying _Right
		((RollLightVectorBase)this).op_Assign((RollLightVectorBase)_Right);
		return (this);
		}
	}

}
