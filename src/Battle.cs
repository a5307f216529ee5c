/*
 * Runs one biplane battle. On Awake it finds the panels, biplanes, stats displays and divider by
 * path under its own transform, attaches their components and wires their events, and adds a
 * BattleStarter for the intro. StartBattle shows the displays and plays the intro. When the intro
 * raises its event, Globals.battleActive is set and Update checks hit points each frame until one
 * side reaches 0. A BattleEnd component then plays the finish, and its end event shows the victory
 * or defeat panel. Those panels' events pass through HandleEventFoe or HandleEventRestart, which
 * hide the battle and re-raise OnEventFoe or OnEventRestart to outside listeners.
 */
using UnityEngine;
using UnityEngine.UI;

public class Battle : MonoBehaviour
{
	// event system awaiting a victory
	public delegate void EventFoe();
	/// <summary>
	/// Raised from HandleEventFoe after the battle UI is hidden, whether the victory or the defeat
	/// panel sent the request.
	/// </summary>
	public event EventFoe OnEventFoe;
	public delegate void EventRestart();
	/// <summary>
	/// Raised only from the defeat panel's restart request, after the battle UI is hidden.
	/// </summary>
	public event EventRestart OnEventRestart;

	private VictoryPanel victoryPanel;
	private DefeatPanel defeatPanel;

	private BattleEnd battleVictory;
	private BattleEnd battleDefeat;

	private PlayerBattleBiplane playerBattleBiplane;
	private FoeBattleBiplane foeBattleBiplane;

	private StatsDisplay playerStatsDisplay;
	private StatsDisplay foeStatsDisplay;

	private BattleStarter battleStarter;

	private GameObject divider;

	private void Awake()
	{
		// The divider stays hidden until StartBattle shows it.
		this.divider = this.transform.Find("Canvas/Divider").gameObject;
		this.divider.SetActive(false);

		this.battleStarter = this.gameObject.AddComponent<BattleStarter>();
		// BattleStarter destroys itself after raising this event, so HandleEventStartBattle
		// unsubscribes and drops the reference.
		this.battleStarter.OnEventStartBattle += this.HandleEventStartBattle;

		// Order matters: SetStatsDisplay passes the biplanes to the displays, so
		// SetUpBattleBiplanes must run first.
		this.SetUpBattlePanels();
		this.SetUpBattleBiplanes();
		this.SetStatsDisplay();
	}

	// evalaute players's health to determine defeat, otherwise evaluate foe's health...
	private void Update()
	{
		if (!Globals.battleActive)
		{
			// Hit points are not checked during the intro or after the battle has ended.
			return;
		}

		// if player's health is 0 than display the defeat panel
		if (this.playerBattleBiplane.hp <= 0)
		{
			// If both planes reach 0 hp together, Defeat runs alone.
			this.Defeat();
		}

		// if foe's health is 0 than display the victory panel
		else if (this.foeBattleBiplane.hp <= 0)
		{
			// Victory and Defeat both call EndBattle, which clears the flag, so each outcome runs
			// only once.
			this.Victory();
		}
	}

	private void SetUpBattlePanels()
	{
		// attach victory panel to respond to victory screen events and display for later
		this.victoryPanel = this.transform.Find("Canvas/VictoryPanel").gameObject.AddComponent<VictoryPanel>();
		this.victoryPanel.gameObject.SetActive(false);
		this.victoryPanel.OnEventFoe += this.HandleEventFoe;

		this.defeatPanel = this.transform.Find("Canvas/DefeatPanel").gameObject.AddComponent<DefeatPanel>();
		this.defeatPanel.gameObject.SetActive(false);
		this.defeatPanel.OnEventRestart += this.HandleEventRestart;
		this.defeatPanel.OnEventFoe += this.HandleEventFoe;
	}

	private void HandleEventRestart()
	{
		this.HideUI();
		if (this.OnEventRestart != null)
		{
			this.OnEventRestart();
		}
	}

	// handle foe event from victory and defeat panels
	private void HandleEventFoe()
	{
		this.HideUI();
		if (this.OnEventFoe != null)
		{
			this.OnEventFoe();
		}
	}

	// animate biplanes out of scene to clean up for subsequent battle
	private void HideUI()
	{
		// Each call adds a fresh SpriteAnimator and tweens the plane's y to 20 over 1 second.
		this.ExitBattleBiplane(this.playerBattleBiplane);
		this.ExitBattleBiplane(this.foeBattleBiplane);

		this.defeatPanel.gameObject.SetActive(false);
		this.victoryPanel.gameObject.SetActive(false);

		this.playerStatsDisplay.gameObject.SetActive(false);
		this.foeStatsDisplay.gameObject.SetActive(false);

		this.divider.SetActive(false);
	}

	// animate out of the scene
	private void ExitBattleBiplane(BattleBiplane value)
	{
		// Unity's overloaded == also treats a destroyed object as null here.
		if (value == null || value.gameObject == null)
		{
			return;
		}

		var spriteAnimator = value.gameObject.AddComponent<SpriteAnimator>();
		spriteAnimator.MoveYTo(20f, 1f);
	}

	private void SetUpBattleBiplanes()
	{
		this.playerBattleBiplane = this.transform.Find("PlayerBattleBiplane").gameObject.AddComponent<PlayerBattleBiplane>();
		this.foeBattleBiplane = this.transform.Find("FoeBattleBiplane").gameObject.AddComponent<FoeBattleBiplane>();

		this.playerBattleBiplane.SetStatsData(Globals.playerStatsData);
		// Uses the first entry of Globals.foes as the key, the same one BattleStarter uses for the
		// foe portrait.
		this.foeBattleBiplane.SetStatsData(Globals.dictStatsData[Globals.foes[0]]);
	}

	// retrieve stats displays from scene
	private void SetStatsDisplay()
	{
		this.playerStatsDisplay = this.transform.Find("Canvas/PlayerStatsDisplay").gameObject.AddComponent<StatsDisplay>();
		this.playerStatsDisplay.SetBattleBiplane(this.playerBattleBiplane);
		this.foeStatsDisplay = this.transform.Find("Canvas/FoeStatsDisplay").gameObject.AddComponent<StatsDisplay>();
		this.foeStatsDisplay.SetBattleBiplane(this.foeBattleBiplane);

		this.playerStatsDisplay.gameObject.SetActive(false);
		this.foeStatsDisplay.gameObject.SetActive(false);
	}

	public void StartBattle()
	{
		this.playerStatsDisplay.gameObject.SetActive(true);
		this.foeStatsDisplay.gameObject.SetActive(true);
		this.battleStarter.StartBattle();
		this.divider.SetActive(true);
	}

	private void HandleEventStartBattle()
	{
		this.battleStarter.OnEventStartBattle -= this.HandleEventStartBattle;
		this.battleStarter = null;
		// From this point Update starts checking hit points.
		Globals.battleActive = true;
	}

	private void EndBattle()
	{
		Globals.battleActive = false;
		Audio.Instance.FadeMusic(-1);
	}

	private void Victory()
	{
		this.EndBattle();
		this.battleVictory = this.gameObject.AddComponent<BattleEnd>();
		this.battleVictory.OnEventEnd += this.EndVictory;
		this.battleVictory.SetLoserBiplane(this.foeBattleBiplane, 0f, 50f);
		this.battleVictory.SetWinnerBiplane(this.playerBattleBiplane);
	}

	private void Defeat()
	{
		this.EndBattle();
		// The loss count rises only on defeat; victory changes no counter here.
		Globals.losses++;
		this.battleDefeat = this.gameObject.AddComponent<BattleEnd>();
		this.battleDefeat.OnEventEnd += this.EndDefeat;
		this.battleDefeat.SetLoserBiplane(this.playerBattleBiplane, 0f, -50f);
		this.battleDefeat.SetWinnerBiplane(this.foeBattleBiplane);
	}

	private void EndVictory()
	{
		this.battleVictory.OnEventEnd -= this.EndVictory;
		// The BattleEnd component is removed once it reports the end; each battle end adds a new
		// one.
		Destroy(this.battleVictory);
		this.battleVictory = null;
		Audio.Instance.PlaySFX("victory");
		this.victoryPanel.gameObject.SetActive(true);
	}

	private void EndDefeat()
	{
		this.battleDefeat.OnEventEnd -= this.EndDefeat;
		Destroy(this.battleDefeat);
		this.battleDefeat = null;
		Audio.Instance.PlaySFX("defeat");
		this.defeatPanel.gameObject.SetActive(true);
	}

	private void OnDestroy()
	{
		// Only the panel subscriptions are removed here; the BattleStarter one is removed in
		// HandleEventStartBattle.
		this.victoryPanel.OnEventFoe -= this.HandleEventFoe;
		this.defeatPanel.OnEventRestart -= this.HandleEventRestart;
		this.defeatPanel.OnEventFoe -= this.HandleEventFoe;
	}
};
