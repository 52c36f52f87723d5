/*
 * Protobuf message carrying a request as two strings: field 1 holds Arguments and field 2 holds
 * Sign, with an empty constructor for deserialization and one that sets both.
 */
using System.Diagnostics;
using ProtoBuf;

namespace CommHepler;

[ProtoContract]
public class MyClientRequest
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string arguments;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string sign;

	/// <summary>
	/// Field numbers 1 and 2 define the wire layout, so renumbering breaks messages already
	/// serialized.
	/// </summary>
	[ProtoMember(1)]
	public string Arguments
	{
		get
		{
			return this.arguments;
		}
		set
		{
			this.arguments = value;
		}
	}

	[ProtoMember(2)]
	public string Sign
	{
		get
		{
			return this.sign;
		}
		set
		{
			this.sign = value;
		}
	}

	public MyClientRequest()
	{
	}

	public MyClientRequest(string arguments, string sign)
	{
		this.arguments = arguments;
		this.sign = sign;
	}
}
