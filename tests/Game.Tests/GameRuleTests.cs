/*
 * Checks the rules around the battles: the music fade when character select is left, how progress
 * kept in Globals shapes the select screen, and the UIAnimator and UIUtilities helpers. The helper
 * tests call Engine.Reset alone rather than starting Main, so only the prefab they instantiate is
 * in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules around the battles: audio fades, the start of character select, and the UI helpers.
/// </summary>
public class GameRuleTests
{
	[Fact]
	public void MusicFadesOutInASecondThenStops ()
	{
		Play.Start ();
		Play.Press ("Fire1");
		// 47 frames after the press is under a second at 0.02 seconds a frame, so the music still
		// plays on Main. Ten more frames pass the second, and the ♪ mark must then be gone.
		Play.Frames (45);
		Assert.Contains ("Main ♪Audio/Music/character_select", Engine.Show ());
		Play.Frames (10);
		Assert.DoesNotContain ("♪", Engine.Show ());
	}

	[Fact]
	public void UnlockedPilotStaysUnlockedAndSelectStartsOnTheLastBeaten ()
	{
		// Restart rather than Start, because Start would clear the progress set here.
		Globals.unlocked = new System.Collections.Generic.List<string> { "chika" };
		Globals.lastBeaten = "chika";
		Play.Restart ();
		string screen = Engine.Show ();
		Assert.Contains ("\"Chika\"", screen);
		Assert.DoesNotContain ("PortraitLock", screen);
		// Opening select on the last beaten pilot clears lastBeaten to an empty string, not to
		// null.
		Assert.Equal (string.Empty, Globals.lastBeaten);
	}

	[Fact]
	public void UIAnimatorRunsItsTweensThenFadesOutAndDestroys ()
	{
		Engine.Reset ();
		GameObject hp = (GameObject)Object.Instantiate (Resources.Load ("Prefabs/Stats/HP"));
		UIAnimator uiAnimator = hp.AddComponent<UIAnimator> ();
		int ends = 0;
		uiAnimator.OnEventEndAnimation += () => ends++;
		// Each of the four tweens lasts 0.2 seconds, which is ten frames, and together they raise
		// a single OnEventEndAnimation.
		uiAnimator.AlphaTo (0.5f, 0.2f);
		uiAnimator.MoveTo (10, 20, 0.2f);
		uiAnimator.ScaleTo (2, 3, 0.2f);
		uiAnimator.RotateTo (90, 45, 0.2f);
		Assert.True (uiAnimator.GetAnimating ());
		Play.Frames (10);
		Assert.Equal (1, ends);
		Assert.Equal (0.5f, hp.GetComponent<Image> ().color.a);
		Assert.Equal (new Vector3 (10, 20), hp.transform.localPosition);
		Assert.Equal (new Vector3 (2, 3, 0), hp.transform.localScale);
		Assert.Equal (new Vector3 (90, 45, 0), hp.transform.rotation.eulerAngles);

		uiAnimator.FadeOut (0.2f, true);
		Play.Frames (5);
		// Five frames are half of the fade, so alpha must lie strictly between its two ends.
		Assert.InRange (uiAnimator.GetAlpha (), 0.01f, 0.99f);
		Play.Frames (5);
		Assert.Equal (2, ends);
		// Uses == rather than Assert.Null, because a destroyed object equals null only under the
		// engine's operator.
		Assert.True (hp == null);
	}

	[Fact]
	public void UIUtilitiesCreateAndSetUIObjects ()
	{
		Engine.Reset ();
		GameObject characterSelect = (GameObject)Object.Instantiate (Resources.Load ("Prefabs/CharacterSelect"));
		Transform panel = characterSelect.transform.Find ("Canvas/CharacterSelectPanel");
		GameObject star = UIUtilities.CreatePrefab ("Prefabs/Stats/HP", panel);
		Assert.Same (panel, star.transform.parent);
		star.AddComponent<LayoutElement> ();
		UIUtilities.SetMinSize (star, 30, 40);
		Assert.Equal (40, star.GetComponent<LayoutElement> ().minHeight);

		Image image = star.GetComponent<Image> ();
		// Eight hex digits carry alpha: 0x80 is 128, so a is 128/255. Six digits, as below, give
		// alpha 1.
		UIUtilities.SetColor (image, "#FF000080");
		Assert.Equal (new Color (1, 0, 0, 128 / 255.0f), image.color);
		UIUtilities.SetAlpha (image, 0.25f);
		Assert.Equal (0.25f, image.color.a);
		UIUtilities.SetPosition (image, 3, 4);
		Assert.Equal (new Vector3 (3, 4), star.transform.localPosition);

		Text text = panel.Find ("EnglishNamePanel/FirstNameText").GetComponent<Text> ();
		UIUtilities.SetColor (text, "#00FF00");
		Assert.Equal (new Color (0, 1, 0, 1), text.color);
		UIUtilities.SetPosition (text, 5, 6);
		// For a Text the position goes to its RectTransform's anchoredPosition, which is the x and
		// y of localPosition.
		Assert.Equal (new Vector2 (5, 6), text.GetComponent<RectTransform> ().anchoredPosition);
		Assert.Equal ("Kaguya", UIUtilities.ConvertFirstLetterToUpper ("kaguya"));
	}
}
