/// <summary>
/// A pilot's names, password and battle stats, read from stats_data.json.
/// </summary>
public class StatsData
{
	public string id;
	public string firstName;
	public string lastName;
	public string englishFirstName;
	public string englishLastName;
	public string password;

	public int hp;
	public int ammo;
	/// <summary>
	/// Seconds that a shield lasts after a hit.
	/// </summary>
	public float shield;
	public float speed;

	// foe odds
	public float chase;
	public float danger;
	public float dodge;
	public float shoot;

	public void Deserialize (JSONObject o)
	{
		id = o["id"].str;
		firstName = o["firstName"].str;
		lastName = o["lastName"].str;
		englishFirstName = o["englishFirstName"].str;
		englishLastName = o["englishLastName"].str;
		password = o["password"].str;

		hp = (int)o["hp"].n;
		ammo = (int)o["ammo"].n;
		shield = o["shield"].n;
		speed = o["speed"].n;

		chase = o["chase"].n;
		danger = o["danger"].n;
		dodge = o["dodge"].n;
		shoot = o["shoot"].n;
	}
}
