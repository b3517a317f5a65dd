namespace EvdeRo {

public enum EPVEError {
  peOk,
  peCardBagIsFull,
  peEquipBagIsFull
}

}
