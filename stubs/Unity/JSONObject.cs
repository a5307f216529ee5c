// Stand-in for the JSONObject library, on System.Text.Json.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

/// <summary>
/// A JSON value: fields by key (null when absent), the items of an array, a string, number or bool.
/// </summary>
public class JSONObject
{
	private JsonElement element;

	public JSONObject (string text) : this (JsonDocument.Parse (text).RootElement)
	{
	}

	private JSONObject (JsonElement element)
	{
		this.element = element;
	}

	public JSONObject this[string key]
	{
		get
		{
			return element.TryGetProperty (key, out JsonElement value) ? new JSONObject (value) : null;
		}
	}

	public List<JSONObject> list
	{
		get
		{
			return element.EnumerateArray ().Select (e => new JSONObject (e)).ToList ();
		}
	}

	public string str
	{
		get
		{
			return element.GetString ();
		}
	}

	public float n
	{
		get
		{
			return element.GetSingle ();
		}
	}

	public bool b
	{
		get
		{
			return element.GetBoolean ();
		}
	}
}
