/*
 * Holds one account's preferences: music, sound effects, tooltips and hex grid toggles, a
 * first-login flag and a per-species list of chosen abilities, all set by the constructor.
 */
using System.Collections.Generic;

public class AccountSettings
{
    public int id;
    public int accountID;

    public bool isMusicOn;
    public bool isSoundFXOn;
    public bool isTooltipsOn;
    public bool isHexGridOn;
    public Dictionary<CreatureSpecies, List<AbilityName>> creatureAbilities;
    public bool firstLogin;
    public AccountSettings(int ownerID, bool musicOn, bool soundFXOn, bool tooltipsOn, bool hexGridOn, Dictionary<CreatureSpecies, List<AbilityName>> abilities, bool isFirstLogin, int settingsID = 0)
    {
                accountID = ownerID;
        isMusicOn = musicOn;
        isSoundFXOn = soundFXOn;
        isTooltipsOn = tooltipsOn;
        isHexGridOn = hexGridOn;
        creatureAbilities = abilities;
        firstLogin = isFirstLogin;
        // settingsID defaults to 0 when the caller leaves it out.
        id = settingsID;
    }
}
