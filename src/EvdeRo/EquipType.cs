/*
 * etUndefined is 0 and the default; etWeapon is 1, etArmor 2 and etJewelry 3.
 */
namespace EvdeRo {

public enum EquipType {
  etUndefined,
  etWeapon,
  etArmor,
  etJewelry
}

}
