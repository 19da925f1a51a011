/*
 * Implements the abstract steps with virtual Java calls, so the Java implementation runs unless a
 * managed subclass overrides them again.
 */
using Android.Runtime;

namespace JP.Fenmevan.Sppay.Sdk.Api.Initialize;

public partial class CSPSdkInitializeImpl
{
	[Register("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
	protected override bool IsInnerSdkCheck {
		get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInnerSdkCheck.()Z", this, null); }
	}

	[Register("initResultDto", "()V", "GetInitResultDtoHandler")]
	protected override void InitResultDto()
	{
		_members.InstanceMethods.InvokeVirtualVoidMethod("initResultDto.()V", this, null);
	}
}
