using UnityEngine;

/// <summary>
/// A pilot's entry in character select: lock state and the camera's focus, with its stats.
/// </summary>
public class CharacterSelectData
{
	public string id;
	public bool locked;
	/// <summary>
	/// A locked entry that blocks can't be visited until it is unlocked.
	/// </summary>
	public bool blockIfLocked;
	public Vector3 focusPos;
	public Vector3 focusRotation;
	public StatsData statsData;

	public void Deserialize (JSONObject o)
	{
		id = o["id"].str;
		locked = o["locked"].b;
		blockIfLocked = o["blockIfLocked"].b;
		focusPos = DeserializeVector3 (o["focusPos"]);
		focusRotation = DeserializeVector3 (o["focusRotation"]);
		statsData = Globals.dictStatsData[id];
	}

	private Vector3 DeserializeVector3 (JSONObject o)
	{
		return new Vector3 (o.list[0].n, o.list[1].n, o.list[2].n);
	}
}
