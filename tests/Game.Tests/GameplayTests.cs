/*
 * Plays the game through Play as a player would, with key presses, typed passwords and waits on
 * frames. Results are read from Engine.Show's text of the scene, the sounds printed to the
 * console, the camera and Globals. Engine.Show writes a Text's text in quotes and a sprite's name
 * in brackets, so the asserted strings take those forms. The tests follow a run in order:
 * character select, fly-off and countdown, the battle intro, the fight, the victory and defeat
 * panels, the victory scene, then the camera helpers.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The game as a player plays it, each test started from Main as the player starts it.
/// </summary>
public class GameplayTests
{
	[Fact]
	public void StartShowsFirstPilotWithNamesStatsAndMusic ()
	{
		Play.Start ();

		string screen = Engine.Show ();
		// Select opens on Shirogane, the first pilot, showing speed 10 and hp 4.
		Assert.Contains ("FirstNameText \"Shirogane\"", screen);
		Assert.Contains ("SpeedText \"10\"", screen);
		Assert.Contains ("HPText \"4\"", screen);
		Assert.Contains ("Portrait [Sprites/Portraits/shirogane]", screen);
		Assert.True (Play.Heard ("Audio/Music/character_select"));
	}

	[Fact]
	public void ArrowsBrowsePilotsShowingLocksAndSkippingBlocked ()
	{
		Play.Start ();
		Play.Press ("RightArrow");
		Play.Frames (30);
		// Pilots sit 20 apart along x. Over the 30 frames the camera moves from 0 to Kaguya at 20,
		// tilting to z 5.
		Assert.Equal (new Vector3 (20, 2, -10), Camera.main.transform.position);
		Assert.Equal (5, Camera.main.transform.rotation.eulerAngles.z);
		Assert.Contains ("\"Kaguya\"", Engine.Show ());
		Assert.DoesNotContain ("PortraitLock", Engine.Show ());
		Assert.True (Play.Heard ("Audio/SFX/change"));

		// Keypad6 steps right as RightArrow does. Chika is still locked, so the lock shows and the
		// prompts to choose are hidden.
		Play.Press ("Keypad6");
		string screen = Engine.Show ();
		Assert.Contains ("\"Chika\"", screen);
		Assert.Contains ("PortraitLock", screen);
		Assert.DoesNotContain ("ButtonPrompts", screen);

		// Right after this press, ButtonRight is not shown. After a second press and 30 frames the
		// camera stands at x 60, Ishigami, only one step of 20 past Chika's 40.
		Play.Press ("RightArrow");
		Assert.DoesNotContain ("ButtonRight", Engine.Show ());
		Play.Press ("RightArrow");
		Play.Frames (30);
		Assert.Contains ("\"Ishigami\"", Engine.Show ());
		Assert.Equal (60, Camera.main.transform.position.x);

		// Keypad4 steps back left.
		Play.Press ("Keypad4");
		Assert.Contains ("\"Chika\"", Engine.Show ());
	}

	[Fact]
	public void TypingLockedPilotsPasswordUnlocksAndJumpsToIt ()
	{
		Play.Start ();
		// kaguya's password, but she is not locked
		Play.Type ("crescent");
		Assert.False (Play.Heard ("Audio/SFX/unlock"));

		// Typed in two frames, "tea" and "cup" still unlock Hayasaka, so typed letters carry
		// across frames.
		Play.Type ("tea");
		Play.Type ("cup");
		Play.Frames (30);
		Assert.True (Play.Heard ("Audio/SFX/unlock"));
		Assert.Equal (new List<string> { "hayasaka" }, Globals.unlocked);
		// Unlocking moves the view to her at x 80, the fifth place at 20 apart, and her prompts
		// show.
		Assert.Equal (80, Camera.main.transform.position.x);
		string screen = Engine.Show ();
		Assert.Contains ("\"Hayasaka\"", screen);
		Assert.Contains ("ButtonPrompts", screen);
		Assert.DoesNotContain ("PortraitLock", screen);
	}

	[Fact]
	public void SelectRefusesLockedPilotThenFliesOffCountsDownAndStartsBattle ()
	{
		Play.Start ();
		// Two steps right land on Chika, who is locked, so Fire1 is refused without the select
		// sound.
		Play.Press ("RightArrow");
		Play.Press ("RightArrow");
		Play.Press ("Fire1");
		Assert.False (Play.Heard ("Audio/SFX/select"));

		Play.Press ("LeftArrow");
		// Back on Kaguya, Fire2 selects. The foes list and her victory sprite are set at that
		// moment.
		Play.Press ("Fire2");
		Assert.True (Play.Heard ("Audio/SFX/flight"));
		Assert.Equal ("kaguya", Globals.playerStatsData.id);
		Assert.Equal (new List<string> { "ishigami", "chika", "shirogane", "kaguya", "hayasaka" }, Globals.foes);
		Assert.Equal ("Sprites/Biplanes/kaguya_victory", Play.Find<CharacterSelect> ().transform.Find ("Kaguya").GetComponent<SpriteRenderer> ().sprite.name);

		// CharacterSelect is gone once CharacterDisplay appears.
		Play.Until (() => Play.Find<CharacterDisplay> () != null);
		Assert.Null (Play.Find<CharacterSelect> ());
		int countDown = Play.Until (() => Play.Find<Battle> () != null);
		// 150 to 153 frames, about three seconds at 50 frames a second, pass before the Battle
		// exists. The camera is then back at the origin.
		Assert.InRange (countDown, 150, 153);
		Assert.Equal (new Vector3 (0, 0, -10), Camera.main.transform.position);
		Assert.True (Play.Heard ("Audio/Music/battle"));
	}

	[Fact]
	public void IntroSlidesPortraitsInAndSpinsThemOutThenBattleGoesLive ()
	{
		Play.Start ();
		Play.Press ("Fire1");
		Play.Until (() => Play.Find<Battle> () != null);
		Transform canvas = Play.Find<Battle> ().transform.Find ("Canvas");
		// The portraits stop at x -150 and 150 while the battle is not yet live.
		Play.Until (() => canvas.Find ("PlayerImage").localPosition.x == -150);
		Assert.Equal (150, canvas.Find ("FoeImage").localPosition.x);
		Assert.False (Globals.battleActive);

		Play.Until (() => Globals.battleActive);
		Assert.Null (canvas.Find ("PlayerImage"));
		// Once the battle is live, the player's 4 hp and the foe's 22 ammo show as one child each
		// in their panels.
		Assert.Equal (4, Play.Count (canvas.Find ("PlayerStatsDisplay/HPPanel")));
		Assert.Equal (22, Play.Count (canvas.Find ("FoeStatsDisplay/AmmoPanel")));
		Assert.True (Play.Heard ("Audio/SFX/battle"));
	}

	[Fact]
	public void PlayerFliesClimbsFallsInBoundsAndShootsUntilEmpty ()
	{
		Play.ToBattle ();
		PlayerBattleBiplane player = Play.Find<PlayerBattleBiplane> ();
		// Fifty frames holding D and Fire1 bring the player to x -6 and above y 5.
		Play.Frames (50, "D", "Fire1");
		Assert.Equal (-6, player.transform.localPosition.x);
		Assert.True (player.transform.localPosition.y > 5);

		Play.Frames (200, "A");
		// Two hundred frames of A pin the player at (-22, -12.5), the left and bottom limits.
		Assert.Equal (new Vector3 (-22, -12.5f), player.transform.localPosition);

		Play.Press ("K");
		// One K press spends one bullet, leaving 19.
		Assert.Equal (19, player.ammo);
		Assert.True (Play.Heard ("Audio/SFX/shoot"));
		player.ammo = 0;
		// Fire2 fires too; with no ammo it plays the empty sound.
		Play.Press ("Fire2");
		Assert.True (Play.Heard ("Audio/SFX/empty"));
	}

	[Fact]
	public void FoeFliesChasesThePlayersHeightAndShoots ()
	{
		Play.ToBattle ();
		FoeBattleBiplane foe = Play.Find<FoeBattleBiplane> ();
		PlayerBattleBiplane player = Play.Find<PlayerBattleBiplane> ();
		// chase 1 makes the foe follow, so its y target comes to equal the player's height.
		foe.statsData.chase = 1;
		Play.Until (() => foe.GetComponent<FoeMovementChecker> ().yTarget == player.transform.localPosition.y);

		Play.Frames (500);
		// Over 500 frames (ten seconds) the foe leaves its start at (14, 0), stays within x 6 to
		// 22, and fires at least once.
		Assert.NotEqual (new Vector3 (14, 0), foe.transform.localPosition);
		Assert.InRange (foe.transform.localPosition.x, 6, 22);
		Assert.True (foe.ammo < 22);
	}

	[Fact]
	public void HitTakesHpShakesDefeatFaceAndShieldBlocksForItsTime ()
	{
		Battle battle = Play.ToBattle ();
		FoeBattleBiplane foe = Play.Find<FoeBattleBiplane> ();
		// With no ammo, the foe cannot shoot back during the test.
		foe.ammo = 0;
		Play.Press ("K");
		// Setting the player's bullet on the foe forces a hit on the next frame.
		Play.Last (battle.transform, "Bullet").position = foe.transform.position;
		Play.Frames (1);
		Assert.Equal (2, foe.hp);
		Assert.True (Play.Heard ("Audio/SFX/hit"));
		Assert.Equal ("Sprites/Biplanes/ishigami_defeat", foe.transform.Find ("Damage").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("Sprites/Shields/foe", foe.transform.Find ("Shield").GetComponent<SpriteRenderer> ().sprite.name);
		Play.Frames (1);
		// The hp panel catches up a frame after the hit, showing two icons.
		Assert.Equal (2, Play.Count (battle.transform.Find ("Canvas/FoeStatsDisplay/HPPanel")));
		// After thirty frames, 0.6 seconds, the defeat face is gone.
		Play.Frames (30);
		Assert.Null (foe.transform.Find ("Damage"));

		// A second hit while the shield is up leaves hp at 2 and plays the shield sound. Twenty
		// frames on, about 54 frames after the first hit, the shield is gone.
		Play.Press ("K");
		Play.Last (battle.transform, "Bullet").position = foe.transform.position;
		Play.Frames (1);
		Assert.Equal (2, foe.hp);
		Assert.True (Play.Heard ("Audio/SFX/shield"));

		Play.Frames (20);
		Assert.Null (foe.transform.Find ("Shield"));
	}

	[Fact]
	public void WinShowsVictoryPanelWithFoesPasswordThenNextFoe ()
	{
		Battle battle = Play.ToBattle ();
		Play.Find<FoeBattleBiplane> ().hp = 0;
		Play.Until (() => battle.transform.Find ("Canvas/VictoryPanel").gameObject.activeInHierarchy);
		// The victory panel shows Ishigami's password.
		Assert.Contains ("Text \"lantern\"", Engine.Show ());
		Assert.True (Play.Heard ("Audio/SFX/victory"));

		Play.Press ("Fire1");
		Play.Until (() => Globals.battleActive);
		// Fire1 moves on to the next foe in Globals.foes, Chika.
		Assert.Equal ("chika", Globals.foes[0]);
		Assert.Equal ("Sprites/Biplanes/chika_neutral_small", Play.Find<FoeBattleBiplane> ().spriteRenderer.sprite.name);
	}

	[Fact]
	public void LossCountsAndDefeatPanelFightsSameFoeOrRestarts ()
	{
		Battle battle = Play.ToBattle ();
		Play.Find<PlayerBattleBiplane> ().hp = 0;
		Play.Until (() => battle.transform.Find ("Canvas/DefeatPanel").gameObject.activeInHierarchy);
		Assert.Equal (1, Globals.losses);
		Assert.True (Play.Heard ("Audio/SFX/defeat"));

		// Fire2 on the defeat panel fights the same foe again.
		Play.Press ("Fire2");
		Play.Until (() => Globals.battleActive);
		Assert.Equal ("ishigami", Globals.foes[0]);

		// both planes down in the same frame: a defeat alone
		battle = Play.Find<Battle> ();
		// Setting both hp to 0 in one frame must count one loss and no victory.
		Play.Find<PlayerBattleBiplane> ().hp = 0;
		Play.Find<FoeBattleBiplane> ().hp = 0;
		Play.Until (() => battle.transform.Find ("Canvas/DefeatPanel").gameObject.activeInHierarchy);
		Assert.Equal (2, Globals.losses);
		Assert.False (battle.transform.Find ("Canvas/VictoryPanel").gameObject.activeSelf);
		// Fire1 on the defeat panel returns to character select, and the battle is destroyed.
		Play.Press ("Fire1");
		Play.Until (() => Play.Find<CharacterSelect> () != null);
		Assert.Null (Play.Find<Battle> ());
	}

	[Fact]
	public void BeatingEveryFoeShowsVictorySceneThenStarsThePilot ()
	{
		Play.Start ();
		Play.Press ("RightArrow");
		Play.Press ("Fire1");
		// Set before the battle goes live, so Shirogane is the only foe left and one win ends the
		// run; her password shows as N/A.
		Globals.foes = new List<string> { "shirogane" };
		Play.Until (() => Globals.battleActive);
		Battle battle = Play.Find<Battle> ();
		Play.Find<FoeBattleBiplane> ().hp = 0;
		Play.Until (() => battle.transform.Find ("Canvas/VictoryPanel").gameObject.activeInHierarchy);
		Assert.Contains ("Text \"N/A\"", Engine.Show ());

		// Fire2 on the last victory panel leads to the Victory scene and adds Kaguya to beaten.
		Play.Press ("Fire2");
		Play.Until (() => Play.Find<Victory> () != null);
		Assert.Equal (new List<string> { "kaguya" }, Globals.beaten);
		Assert.Contains ("Biplane [Sprites/Biplanes/kaguya_victory]", Engine.Show ());
		Play.Until (() => Engine.Show ().Contains ("Portrait [Sprites/Portraits/kaguya_victory]"));
		Assert.True (Play.Heard ("Audio/SFX/fall"));

		// J leaves the victory scene. A frame after select returns, Kaguya is shown with a star.
		Play.Press ("J");
		Play.Until (() => Play.Find<CharacterSelect> () != null);
		Play.Frames (1);
		string screen = Engine.Show ();
		Assert.Contains ("\"Kaguya\"", screen);
		Assert.Contains ("Star", screen);
	}

	[Fact]
	public void CameraPansRotatesAndZooms ()
	{
		Play.Start ();
		GameObject camera = Camera.main.gameObject;
		// Both moves last 0.5 seconds, which is 25 frames. At 13 frames the zoom is between its
		// ends; at 26 both have finished.
		camera.AddComponent<ZoomCamera> ().ZoomTo (2, 0.5f);
		camera.GetComponent<CameraHandler> ().Move (new Vector3 (5, 6, -10), new Vector3 (0, 0, 30), 0.5f);
		Play.Frames (13);
		Assert.InRange (Camera.main.orthographicSize, 2.1f, 4.9f);
		Play.Frames (13);
		Assert.Equal (new Vector3 (5, 6, -10), camera.transform.position);
		Assert.Equal (30, camera.transform.rotation.eulerAngles.z);
		Assert.Equal (2, Camera.main.orthographicSize);
	}
}
