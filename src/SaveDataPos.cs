/// <summary>
/// Positions in the file data that JsonManager.SaveFileData writes as keys "0" to "18" in order,
/// so each position equals its key.
/// </summary>
public enum SaveDataPos
{
    CharaHpMax = 1, CharaHp = 2, CharaStamina = 7, CharaHunger = 9, CharaThirst = 11,
    CharaFatigue = 13, CharaTemperature = 14, CharaInfection = 16, CharaRadiation = 18
}
