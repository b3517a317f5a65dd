/*
 * csrOK is the only named member and has the value 0.
 */
namespace EvdeRo {

public enum ECardSaleResult {
  csrOK
}

}
