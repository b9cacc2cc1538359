/// <summary>
/// Names sixteen equipment slots, valued zero to fifteen in declared order.
/// </summary>
public enum EquipmentsPos {
    MainWeapon,SubWeapon,MeleeWeapon,Head,Body,Leg,Foot,Hand,
    Bag,Coat,
    item4,item5,item6,item7,item8,item9
}
