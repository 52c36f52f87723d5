/*
 * Protobuf reply carrying a success flag, a message and a data string at fields 1 to 3. The static
 * Get overloads build replies, turning the data object into JSON text with Json.NET.
 */
using System.Diagnostics;
using Newtonsoft.Json;
using ProtoBuf;

namespace CommHepler;

[ProtoContract]
public class MyServerResponse
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool success;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string message;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string data;

	[ProtoMember(1)]
	public bool Success
	{
		get
		{
			return this.success;
		}
		set
		{
			this.success = value;
		}
	}

	[ProtoMember(2)]
	public string Message
	{
		get
		{
			return this.message;
		}
		set
		{
			this.message = value;
		}
	}

	[ProtoMember(3)]
	public string Data
	{
		get
		{
			return this.data;
		}
		set
		{
			this.data = value;
		}
	}

	/// <summary>
	/// protobuf-net uses this constructor to create the instance before filling its fields.
	/// </summary>
	public MyServerResponse()
	{
	}

	public MyServerResponse(bool success, string message, string data)
	{
		this.success = success;
		this.message = message;
		this.data = data;
	}

	public static MyServerResponse Get(bool success, string message, object data)
	{
		// A null data object serializes to the JSON text "null", so Data is never left null here.
		return new MyServerResponse(success, message, JsonConvert.SerializeObject(data));
	}

	public static MyServerResponse Get(bool success, string message)
	{
		return MyServerResponse.Get(success, message, null);
	}

	/// <summary>
	/// Get(true, "text") binds to the string overload as a message, since string is more specific
	/// than object.
	/// </summary>
	public static MyServerResponse Get(bool success, object data)
	{
		return MyServerResponse.Get(success, null, data);
	}

	public static MyServerResponse Get(bool success)
	{
		return MyServerResponse.Get(success, null, null);
	}
}
