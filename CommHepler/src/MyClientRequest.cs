using System.Diagnostics;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace CommHepler;

/// <summary>
/// Tags 1 and 2 identify each field on the wire. Renumbering or reusing one breaks decoding between
/// peers built with different numbers.
/// </summary>
[ProtoContract]
public class MyClientRequest
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string arguments;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string sign;

	[ProtoMember(1)]
	public string Arguments
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return this.arguments;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			this.arguments = value;
		}
	}

	[ProtoMember(2)]
	public string Sign
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return this.sign;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			this.sign = value;
		}
	}

	/// <summary>
	/// Kept for serializers that create an empty instance and then set the properties.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public MyClientRequest()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public MyClientRequest(string arguments, string sign)
	{
		this.arguments = arguments;
		this.sign = sign;
	}
}
