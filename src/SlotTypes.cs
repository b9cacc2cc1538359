/// <summary>
/// Weapon slot for MyBagControl.ChangeMagazine and ChangeDownMagazine: host is equipmentBag[6],
/// sub is equipmentBag[7].
/// </summary>
public static class SlotTypes
{
    public const int host = 1;
    public const int sub = 2;
}
