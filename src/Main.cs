using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start: sets up audio, the camera and the pilots' stats, then moves between the scenes, each
/// its prefab under this object with its script added. A closed scene is gone before the next is
/// built.
/// </summary>
public class Main : MonoBehaviour
{
	private CameraHandler cameraHandler;

	private GameObject scene;
	private System.Action nextScene;
	private float closeDelay;

	/// <summary>
	/// Seconds that the planes take to leave after a battle's panel.
	/// </summary>
	private float exitTime = 1.0f;

	private void Awake ()
	{
		gameObject.AddComponent<Audio> ();

		GameObject cameraGameObject = new GameObject ("Camera");
		cameraGameObject.AddComponent<Camera> ();
		cameraHandler = cameraGameObject.AddComponent<CameraHandler> ();

		LoadStatsData ();
		OpenCharacterSelect ();
	}

	private void LoadStatsData ()
	{
		Globals.dictStatsData = new Dictionary<string, StatsData> ();
		foreach (JSONObject o in JSONUtilities.LoadJSON ("Data/stats_data")["statsDataList"].list)
		{
			StatsData statsData = new StatsData ();
			statsData.Deserialize (o);
			Globals.dictStatsData[statsData.id] = statsData;
		}
	}

	private void Update ()
	{
		if (nextScene == null)
		{
			return;
		}

		if (scene != null)
		{
			closeDelay -= Time.deltaTime;
			if (closeDelay <= 0.0f)
			{
				Destroy (scene);
			}

			return;
		}

		System.Action open = nextScene;
		nextScene = null;
		open ();
	}

	private void CloseScene (System.Action next, float delay = 0.0f)
	{
		nextScene = next;
		closeDelay = delay;
	}

	private T OpenScene<T> (string prefab) where T : MonoBehaviour
	{
		scene = SpriteUtilities.CreatePrefab (prefab, transform);
		return scene.AddComponent<T> ();
	}

	private void OpenCharacterSelect ()
	{
		OpenScene<CharacterSelect> ("Prefabs/CharacterSelect").OnEventSelected += HandleEventSelected;
	}

	private void HandleEventSelected ()
	{
		cameraHandler.Move (new Vector3 (0.0f, 0.0f, -10.0f), new Vector3 (), 0.5f);
		CloseScene (OpenCharacterDisplay);
	}

	private void OpenCharacterDisplay ()
	{
		OpenScene<CharacterDisplay> ("Prefabs/CharacterDisplay").OnEventCountDownReached += HandleEventCountDownReached;
	}

	private void HandleEventCountDownReached ()
	{
		CloseScene (OpenBattle);
	}

	private void OpenBattle ()
	{
		Battle battle = OpenScene<Battle> ("Prefabs/Battle");
		battle.OnEventFoe += HandleEventFoe;
		battle.OnEventRestart += HandleEventRestart;
		Audio.Instance.PlayMusic ("battle");
		battle.StartBattle ();
	}

	/// <summary>
	/// The next foe, or the victory scene when none is left.
	/// </summary>
	private void HandleEventFoe ()
	{
		if (Globals.foes.Count > 0)
		{
			CloseScene (OpenBattle, exitTime);
		}
		else
		{
			CloseScene (OpenVictory, exitTime);
		}
	}

	private void HandleEventRestart ()
	{
		CloseScene (OpenCharacterSelect, exitTime);
	}

	private void OpenVictory ()
	{
		Victory victory = OpenScene<Victory> ("Prefabs/Victory");
		victory.OnEventRestart += HandleEventVictoryRestart;
		victory.StartAnimation ();
	}

	private void HandleEventVictoryRestart ()
	{
		CloseScene (OpenCharacterSelect);
	}
}
