/*
 * Holds ShowType, five result codes numbered 0 to 4 starting with esRequestSucc.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

public class EquipClothingConstants {
  public enum ShowType {
    esRequestSucc,
    esEquipIdNull,
    esEquipNotExist,
    esEquipRentCannotEquip,
    esSendMsgFail
  }

}

}
