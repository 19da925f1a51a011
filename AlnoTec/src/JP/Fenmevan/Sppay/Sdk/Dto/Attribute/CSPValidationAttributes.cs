// The payment SDK's validation attributes, which the first commit's request classes (ChargeRequest,
// ChargeRequestBase, QueryChargeListRequest) carry and do not define: the rules they state, nothing reads them.
using System;

namespace JP.Fenmevan.Sppay.Sdk.Dto.Attribute {
	[AttributeUsage (AttributeTargets.Property)]
	public sealed class CSPStringValidationAttribute : global::System.Attribute {
		public int MaxByteLength { get; set; }
		public bool IsNumber { get; set; }
		public bool IsEuc { get; set; }
	}

	[AttributeUsage (AttributeTargets.Property)]
	public sealed class CSPDateTimeValidationAttribute : global::System.Attribute {
		public string? Format { get; set; }
	}
}

// Namespaces of the SDK that the first commit imports without using a type from them.
namespace JP.Fenmevan.Sppay.Sdk.Enums { }
namespace JP.Fenmevan.Sppay.Sdk.Dto.Codetable { }
