/*
 * Fills one character's entry on a selection screen with a portrait, names, a stats panel, a star
 * if the character's id is in Globals.beaten, and lock visuals. Awake looks up child objects by
 * path and caches them, hides the name panel, button prompts and lock images, and adds a
 * StatsPanel. SetCharacterSelectData and SetStatsData rely on those cached references, so they
 * must run after Awake. SetCharacterSelectData fills the stats and then applies the lock state.
 * SetStatsData can also be called alone, which leaves the lock visuals as they were.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterSelectPanel : MonoBehaviour
{
    protected GameObject star;
    StatsPanel statsPanel;
    Image portraitImage;
    Image portraitOutline;
    GameObject portraitLockBg;
    GameObject portraitLock;
    GameObject buttonPrompts;
    Text firstNameText;
    Text lastNameText;
    Text englishFirstNameText;
    Text englishLastNameText;
    CharacterSelectData characterSelectData;

    void Awake()
    {
        star = transform.Find("Star").gameObject;
        portraitImage = transform.Find("PortraitPanel/Portrait").GetComponent<Image>();
        portraitOutline = transform.Find("PortraitPanel/PortraitOutline").GetComponent<Image>();
        buttonPrompts = transform.Find("ButtonPrompts").gameObject;
        buttonPrompts.SetActive(false);
        // A new StatsPanel component is added to the child here, and it receives its data later
        // through UpdateStats in SetStatsData.
        statsPanel = transform.Find("StatsPanel").gameObject.AddComponent<StatsPanel>();
        SetUpNameTexts();
        SetUpLock();
    }

    void SetUpLock()
    {
        portraitLockBg = transform.Find("PortraitPanel/PortraitLockBg").gameObject;
        portraitLock = transform.Find("PortraitPanel/PortraitLock").gameObject;
        portraitLock.GetComponent<Image>().color = Color.red;
        portraitLockBg.SetActive(false);
        portraitLock.SetActive(false);
    }

    void SetUpNameTexts()
    {
        // NamePanel is deactivated, but its texts are still filled in SetStatsData; the
        // EnglishNamePanel is not deactivated here.
        transform.Find("NamePanel").gameObject.SetActive(false);
        firstNameText = transform.Find("NamePanel/FirstNameText").GetComponent<Text>();
        lastNameText = transform.Find("NamePanel/LastNameText").GetComponent<Text>();
        englishFirstNameText = transform.Find("EnglishNamePanel/FirstNameText").GetComponent<Text>();
        englishLastNameText = transform.Find("EnglishNamePanel/LastNameText").GetComponent<Text>();
    }

    public void SetCharacterSelectData(CharacterSelectData value)
    {
        characterSelectData = value;
        SetStatsData(characterSelectData.statsData);
        DetermineLocked();
    }

    public void SetStatsData(StatsData statsData)
    {
        portraitImage.sprite = SpritesHandler.GetPortrait(statsData.id);
        firstNameText.text = statsData.firstName;
        lastNameText.text = statsData.lastName;
        englishFirstNameText.text = statsData.englishFirstName;
        englishLastNameText.text = statsData.englishLastName;
        DetermineBeaten(statsData);
        statsPanel.UpdateStats(statsData);
    }

    protected virtual void DetermineBeaten(StatsData statsData)
    {
        // The star is cleared first so a panel that is given a new character drops the previous
        // character's star; a null beaten list means no star.
        star.SetActive(false);

        if (Globals.beaten == null)
            return;

        foreach(string id in Globals.beaten)
        {
            if (id == statsData.id)
            {
                star.SetActive(true);
                return;
            }
        }
    }

    void DetermineLocked()
    {
        // When locked, both lock images show, the prompts hide and the outline turns red; when
        // unlocked, the reverse happens and the outline turns white.
        bool locked = characterSelectData.locked;
        portraitLockBg.SetActive(locked);
        portraitLock.SetActive(locked);
        buttonPrompts.SetActive(!locked);

        if (!locked)
        {
            portraitOutline.color = Color.white;
            return;
        }

        portraitOutline.color = Color.red;
    }
}
