/// <summary>
/// Slots of CurrentDataHub.equipmentBag. Arms1, Arms2 and MeleeWeapon are quick-bar choices 1 to 3
/// (slot = choice + 5).
/// </summary>
public enum EquipmentType
{
    Face = 2, Arms1 = 6, Arms2 = 7, MeleeWeapon = 8
}
