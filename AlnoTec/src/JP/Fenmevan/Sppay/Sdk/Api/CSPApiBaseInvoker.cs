/*
 * Implements the abstract members through InvokeAbstract calls. These dispatch on the Java
 * object's runtime class to whichever Java subclass implements them.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace JP.Fenmevan.Sppay.Sdk.Api;

internal partial class CSPApiBaseInvoker
{
	[Register("isInnerSdkCheck", "()Z", "GetIsInnerSdkCheckHandler")]
	protected override bool IsInnerSdkCheck {
		get { return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isInnerSdkCheck.()Z", this, null); }
	}

	[Register("initResultDto", "()V", "GetInitResultDtoHandler")]
	protected override void InitResultDto()
	{
		_members.InstanceMethods.InvokeAbstractVoidMethod("initResultDto.()V", this, null);
	}
}
