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

	public JSONObject this[string key] => element.TryGetProperty (key, out JsonElement value) ? new JSONObject (value) : null;

	public List<JSONObject> list => element.EnumerateArray ().Select (e => new JSONObject (e)).ToList ();

	public string str => element.GetString ();

	public float n => element.GetSingle ();

	public bool b => element.GetBoolean ();
}
