/*
 * Shows a character's portrait and names on a panel. Awake caches the portrait image and the four
 * name texts by child path and colours the portrait outline red. SetStatsData then fills them from
 * the given stats, so it must not run before Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattlePanel : MonoBehaviour
{
	protected StatsData statsData; 

	private Image portraitImage;
	private Text firstNameText;
	private Text lastNameText;
	private Text englishFirstNameText;
	private Text englishLastNameText;

	protected virtual void Awake()
	{
		this.portraitImage = this.transform.Find("PortraitPanel/Portrait").GetComponent<Image>();
		this.transform.Find("PortraitPanel/PortraitOutline").GetComponent<Image>().color = Color.red;

		// The texts are still filled by SetStatsData even though this panel stays hidden.
		this.transform.Find("NamePanel").gameObject.SetActive(false); // hidden for now, still functional
		this.firstNameText = this.transform.Find("NamePanel/FirstNameText").GetComponent<Text>();
		this.lastNameText = this.transform.Find("NamePanel/LastNameText").GetComponent<Text>();

		this.englishFirstNameText = this.transform.Find("EnglishNamePanel/FirstNameText").GetComponent<Text>();
		this.englishLastNameText = this.transform.Find("EnglishNamePanel/LastNameText").GetComponent<Text>();
	}

	public void SetStatsData(StatsData value)
	{
		this.statsData = value;
		// Uses the defeat portrait for the stats id, not the regular one.
		this.portraitImage.sprite = SpritesHandler.GetDefeatPortrait(this.statsData.id);
		this.firstNameText.text = this.statsData.firstName;
		this.lastNameText.text = this.statsData.lastName;
		this.englishFirstNameText.text = this.statsData.englishFirstName;
		this.englishLastNameText.text = this.statsData.englishLastName;
	}
};
