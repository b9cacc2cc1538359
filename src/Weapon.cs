/// <summary>
/// Holds the shot modes stored in CurrentItemData.nowShotMode.
/// </summary>
public static class Weapon
{
    public enum ShotMode
    {
        single = 0, barrage = 1, triple = 2, cycle = 3
    }
}
