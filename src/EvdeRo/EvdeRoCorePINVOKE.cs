/*
 * Binds managed methods to the exported functions of the native library EvdeRoCore and keeps a
 * per-thread slot for an exception raised during a native call. Every extern entry loads from that
 * library under the name CSharp_ followed by its own managed name, and no CharSet or
 * CallingConvention is given, so the platform defaults apply. Instance entries take the target
 * object's HandleRef as jarg1, new_ entries hand back a raw IntPtr that the caller must wrap, and
 * delete_ entries take the handle to release. SWIGPendingException parks at most one exception per
 * thread between Set and Retrieve, with a process-wide count kept beside it.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Entry points of the native library EvdeRoCore. The entries that the game reaches have managed
/// bodies in the other part of this partial class; the rest are declared here.
/// </summary>
partial class EvdeRoCorePINVOKE {

  /// <summary>
  /// Holds an exception raised while the core ran, until the wrapper that made the call rethrows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread sees its own copy of this field, so an exception set on one thread is invisible
    /// to Retrieve on another. The = null initializer runs only for the thread that first touches
    /// the class, but every other thread's copy also starts as null, the default for a reference
    /// field, so no thread starts with a stale value.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Unlike pendingException this counter is shared by all threads: it counts exceptions parked
    /// across the whole process. Pending and Retrieve test it first, so when no thread has anything
    /// parked they never need to read the per-thread slot.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is above zero and this thread's own slot is filled. Example:
    /// thread A calls Set, raising the count to 1; thread B then reads Pending, finds the count at
    /// 1 but its own slot null, and gets false. Reading this property clears nothing; only Retrieve
    /// empties the slot.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        // The cheap shared count is checked first; a zero count means no thread has parked an
        // exception, so the result is false without looking at this thread's slot.
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Parks e for the calling thread. A second Set on the same thread before Retrieve throws
    /// ApplicationException at once, with the earlier exception's text in the message and e as the
    /// inner exception; the throw happens before any write, so the slot keeps the earlier exception
    /// and the count is not raised. Example: Set(x) then Set(y) leaves x parked, the count still
    /// reflecting one Set, and throws with y inside.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written outside the lock because it belongs to this thread alone; only the
      // shared counter needs protection.
      pendingException = e;
      // Locking on the class's Type object puts this increment and the decrement in Retrieve under
      // one lock, so Set and Retrieve running on different threads cannot lose an update to the
      // shared count.
      lock(typeof(EvdeRoCorePINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Hands back this thread's parked exception and empties the slot, or returns null when nothing
    /// is parked here. Only a non-null take lowers the shared count. Example: after Set(x) on this
    /// thread the count is 1; Retrieve returns x, clears the slot and drops the count to 0; a
    /// second Retrieve returns null and leaves the count at 0.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // A zero count means no thread has anything parked, so the method returns null without
      // reading the per-thread slot.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          // Emptying the slot before returning lets the next Set on this thread succeed instead of
          // throwing the FATAL ApplicationException.
          pendingException = null;
          // Same lock as Set, so this decrement and increments made by other threads stay in step.
          lock(typeof(EvdeRoCorePINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Writes a text field of the native object behind jarg1. With no CharSet given, jarg2 crosses as
  /// a temporary null-terminated ANSI copy that is released when the call returns, so the native
  /// side must copy the text if it keeps it, and characters outside the system code page may not
  /// survive the conversion.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_BuildingItem_Description_set")]
  public static extern void BuildingItem_Description_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Same string rule as the description setter: the native side sees a temporary ANSI copy of
  /// jarg2. A null jarg2 crosses as a null pointer, not as an empty string.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_BuildingItem_Name_set")]
  public static extern void BuildingItem_Name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Stores a 32-bit signed value into the level item behind jarg1. A managed int maps straight
  /// onto a four-byte native integer, so every value from -2147483648 to 2147483647 passes through
  /// unchanged.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_BuildingLevelItem_CoinUpperLimit_set")]
  public static extern void BuildingLevelItem_CoinUpperLimit_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The level item setters all take a plain int and return nothing, so a caller cannot learn from
  /// these calls whether the native side accepted the value.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_BuildingLevelItem_Coin_set")]
  public static extern void BuildingLevelItem_Coin_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The two Inc entries take a signed int, so a negative increment is accepted by the managed
  /// signature; any range rule is left to the caller or the native code.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_BuildingLevelItem_IncCardBagCapacity_set")]
  public static extern void BuildingLevelItem_IncCardBagCapacity_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_BuildingLevelItem_IncFriendUpperLimit_set")]
  public static extern void BuildingLevelItem_IncFriendUpperLimit_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_BuildingLevelItem_RelatedLevel_set")]
  public static extern void BuildingLevelItem_RelatedLevel_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_BuildingLevelItem_UpgradeConsumedCoin_set")]
  public static extern void BuildingLevelItem_UpgradeConsumedCoin_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Reads the angle held by the CDegree behind jarg1 as a float. The three CDegree value entries
  /// take only the object handle and differ in the unit of the float they return.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CDegree_valueAngleUnits")]
  public static extern float CDegree_valueAngleUnits(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CDegree_valueDegrees")]
  public static extern float CDegree_valueDegrees(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CDegree_valueRadians")]
  public static extern float CDegree_valueRadians(HandleRef jarg1);

  /// <summary>
  /// CRadian offers the same three readers as CDegree with identical signatures, so code holding
  /// either kind of angle object can read it in degrees or radians without building the other kind
  /// first.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CRadian_valueAngleUnits")]
  public static extern float CRadian_valueAngleUnits(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CRadian_valueDegrees")]
  public static extern float CRadian_valueDegrees(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CRadian_valueRadians")]
  public static extern float CRadian_valueRadians(HandleRef jarg1);

  /// <summary>
  /// The returned native text is copied into a new managed string by the default marshaler, which
  /// then releases the native buffer with CoTaskMemFree; the native side therefore has to return
  /// memory that call is able to free.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CSaleCardItem_getComponentName")]
  public static extern string CSaleCardItem_getComponentName(HandleRef jarg1);

  /// <summary>
  /// Takes the item, an int and a second object handle. A HandleRef keeps its managed wrapper
  /// reachable only until the native call returns, which covers jarg3 for the load itself but not
  /// for any later use the native side makes of it.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CSaleCardItem_loadData")]
  public static extern void CSaleCardItem_loadData(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Passes the collection, an item handle and an int. If the native collection keeps the item's
  /// address after this call, the caller has to keep jarg2's wrapper, or the native object itself,
  /// alive by other means, because the HandleRef protects it only during the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CSaleCardItems__addItem")]
  public static extern void CSaleCardItems__addItem(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// bool results cross as a four-byte native BOOL by default, so any nonzero value the native side
  /// returns reads as true here.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CSaleCardItems_isNeedRefresh")]
  public static extern bool CSaleCardItems_isNeedRefresh(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CSaleCardItems_remove")]
  public static extern void CSaleCardItems_remove(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Both remove and update take a second object handle and return void, so their effect can only
  /// be observed through later reads of the collection or of jarg2.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CSaleCardItems_update")]
  public static extern void CSaleCardItems_update(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes no handle, so it reads a value tied to the CVector2 type rather than to an instance, and
  /// it can be called before any CVector2 exists. The IntPtr is a bare address with no ownership
  /// attached; whoever wraps it must decide whether it may ever be released.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_NEGATIVE_UNIT_X_get")]
  public static extern IntPtr CVector2_NEGATIVE_UNIT_X_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_NEGATIVE_UNIT_Y_get")]
  public static extern IntPtr CVector2_NEGATIVE_UNIT_Y_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_UNIT_SCALE_get")]
  public static extern IntPtr CVector2_UNIT_SCALE_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_UNIT_X_get")]
  public static extern IntPtr CVector2_UNIT_X_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_UNIT_Y_get")]
  public static extern IntPtr CVector2_UNIT_Y_get();

  /// <summary>
  /// The six CVector2 constant readers share one shape, no arguments and an IntPtr result, so they
  /// differ only by entry name; picking the wrong one still compiles.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_ZERO_get")]
  public static extern IntPtr CVector2_ZERO_get();

  /// <summary>
  /// For CVector2 the cross product comes back as a single float, while CVector3_crossProduct
  /// returns an IntPtr to a native object; code shared between the two vector types cannot treat
  /// the two results alike.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_crossProduct")]
  public static extern float CVector2_crossProduct(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// distance and squaredDistance take the same two handles and both return float, so their managed
  /// signatures cannot tell them apart; the entry name alone decides which native function runs.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_distance")]
  public static extern float CVector2_distance(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_dotProduct")]
  public static extern float CVector2_dotProduct(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// isNaN and isZeroLength both report through the four-byte BOOL convention, so a nonzero native
  /// result reads as true.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_isNaN")]
  public static extern bool CVector2_isNaN(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_isZeroLength")]
  public static extern bool CVector2_isZeroLength(HandleRef jarg1);

  /// <summary>
  /// length and squaredLength take only the vector handle and return float; as with distance, the
  /// choice between plain and squared form is made purely by entry name.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_length")]
  public static extern float CVector2_length(HandleRef jarg1);

  /// <summary>
  /// Two handles in and nothing out: whatever makeCeil and makeFloor compute can only be observed
  /// through one of the objects passed in, so a caller reads the vectors again afterwards.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_makeCeil")]
  public static extern void CVector2_makeCeil(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_makeFloor")]
  public static extern void CVector2_makeFloor(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a new address for the midpoint instead of writing into either argument. The caller
  /// wraps the IntPtr and decides its lifetime at that point, since nothing in the signature says
  /// who releases it.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_midPoint")]
  public static extern IntPtr CVector2_midPoint(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// normalise returns a float, whereas normalisedCopy returns an IntPtr; only the copy form yields
  /// a second native object, so only its result needs wrapping.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_normalise")]
  public static extern float CVector2_normalise(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_normalisedCopy")]
  public static extern IntPtr CVector2_normalisedCopy(HandleRef jarg1);

  /// <summary>
  /// perpendicular returns an address, like midPoint, rather than filling in either argument.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_perpendicular")]
  public static extern IntPtr CVector2_perpendicular(HandleRef jarg1);

  /// <summary>
  /// Returns a raw address obtained from the vector behind jarg1. Reading or writing through it
  /// only makes sense while that vector is alive, because the HandleRef protects the wrapper just
  /// for the duration of this call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_ptr__SWIG_0")]
  public static extern IntPtr CVector2_ptr__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// The CVector2 form of randomDeviant takes a float after the handle, while the CVector3 forms
  /// take handles; the two vector types cannot share a calling pattern for this entry.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_randomDeviant")]
  public static extern IntPtr CVector2_randomDeviant(HandleRef jarg1, float jarg2);

  /// <summary>
  /// reflect takes the vector and a second handle and returns a fresh address, so the result must
  /// be wrapped separately from both arguments.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_reflect")]
  public static extern IntPtr CVector2_reflect(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_squaredDistance")]
  public static extern float CVector2_squaredDistance(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_squaredLength")]
  public static extern float CVector2_squaredLength(HandleRef jarg1);

  /// <summary>
  /// swap returns nothing; both handles are passed in one call, so both wrappers are kept alive
  /// until it completes.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_swap")]
  public static extern void CVector2_swap(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Writes one float component of the vector behind jarg1; the float crosses by value with no
  /// conversion.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_x_set")]
  public static extern void CVector2_x_set(HandleRef jarg1, float jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector2_y_set")]
  public static extern void CVector2_y_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Like the CVector2 readers, these eight CVector3 constant readers take no argument and return a
  /// bare address, so they work before any CVector3 is built and carry no ownership.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_NEGATIVE_UNIT_X_get")]
  public static extern IntPtr CVector3_NEGATIVE_UNIT_X_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_NEGATIVE_UNIT_Y_get")]
  public static extern IntPtr CVector3_NEGATIVE_UNIT_Y_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_NEGATIVE_UNIT_Z_get")]
  public static extern IntPtr CVector3_NEGATIVE_UNIT_Z_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_UNIT_SCALE_get")]
  public static extern IntPtr CVector3_UNIT_SCALE_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_UNIT_X_get")]
  public static extern IntPtr CVector3_UNIT_X_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_UNIT_Y_get")]
  public static extern IntPtr CVector3_UNIT_Y_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_UNIT_Z_get")]
  public static extern IntPtr CVector3_UNIT_Z_get();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_ZERO_get")]
  public static extern IntPtr CVector3_ZERO_get();

  /// <summary>
  /// absDotProduct and dotProduct share one signature, two handles and a float result, so only the
  /// entry name separates the signed and absolute forms.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_absDotProduct")]
  public static extern float CVector3_absDotProduct(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Unlike the float results of dotProduct and length, angleBetween returns an IntPtr to a native
  /// object, so the angle arrives as an object to wrap rather than as a number.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_angleBetween")]
  public static extern IntPtr CVector3_angleBetween(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The CVector3 cross product returns an address, not a float as in the CVector2 form.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_crossProduct")]
  public static extern IntPtr CVector3_crossProduct(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// directionEquals takes a third object handle rather than a float, so the comparison's extra
  /// input is an object the caller builds and passes; its wrapper must be alive for the call, which
  /// the HandleRef ensures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_directionEquals")]
  public static extern bool CVector3_directionEquals(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_distance")]
  public static extern float CVector3_distance(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_dotProduct")]
  public static extern float CVector3_dotProduct(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The two getRotationTo forms differ only by the trailing handle: _SWIG_0 takes three handles
  /// and _SWIG_1 two, so dropping the last argument selects whatever the native side uses in its
  /// place.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_getRotationTo__SWIG_0")]
  public static extern IntPtr CVector3_getRotationTo__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_getRotationTo__SWIG_1")]
  public static extern IntPtr CVector3_getRotationTo__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// isNaN and isZeroLength for CVector3 follow the same four-byte BOOL rule as the CVector2 forms.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_isNaN")]
  public static extern bool CVector3_isNaN(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_isZeroLength")]
  public static extern bool CVector3_isZeroLength(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_length")]
  public static extern float CVector3_length(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_makeCeil")]
  public static extern void CVector3_makeCeil(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_makeFloor")]
  public static extern void CVector3_makeFloor(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_midPoint")]
  public static extern IntPtr CVector3_midPoint(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// As in CVector2, normalise returns a float while normalisedCopy returns an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_normalise")]
  public static extern float CVector3_normalise(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_normalisedCopy")]
  public static extern IntPtr CVector3_normalisedCopy(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_perpendicular")]
  public static extern IntPtr CVector3_perpendicular(HandleRef jarg1);

  /// <summary>
  /// _SWIG_0 takes an explicit float after the two vectors and _SWIG_1 omits it, so calling _SWIG_1
  /// applies whatever value the native side uses when that argument is left out.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_positionCloses__SWIG_0")]
  public static extern bool CVector3_positionCloses__SWIG_0(HandleRef jarg1, HandleRef jarg2, float jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_positionCloses__SWIG_1")]
  public static extern bool CVector3_positionCloses__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// positionEquals follows the same pattern as positionCloses: the _SWIG_0 form carries the extra
  /// float, the _SWIG_1 form does not.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_positionEquals__SWIG_0")]
  public static extern bool CVector3_positionEquals__SWIG_0(HandleRef jarg1, HandleRef jarg2, float jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_positionEquals__SWIG_1")]
  public static extern bool CVector3_positionEquals__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a raw address obtained from the vector behind jarg1; it is only meaningful while that
  /// vector stays alive.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_ptr__SWIG_0")]
  public static extern IntPtr CVector3_ptr__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// The two CVector3 randomDeviant forms take three and two handles; the shorter one drops the
  /// last handle argument.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_randomDeviant__SWIG_0")]
  public static extern IntPtr CVector3_randomDeviant__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_randomDeviant__SWIG_1")]
  public static extern IntPtr CVector3_randomDeviant__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_reflect")]
  public static extern IntPtr CVector3_reflect(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_squaredDistance")]
  public static extern float CVector3_squaredDistance(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_squaredLength")]
  public static extern float CVector3_squaredLength(HandleRef jarg1);

  /// <summary>
  /// CVector3_swap, like the CVector2 form, returns nothing and keeps both wrappers reachable only
  /// for the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_swap")]
  public static extern void CVector3_swap(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Each component setter writes one float into the vector behind jarg1; x, y and z have their own
  /// entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_x_set")]
  public static extern void CVector3_x_set(HandleRef jarg1, float jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_y_set")]
  public static extern void CVector3_y_set(HandleRef jarg1, float jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CVector3_z_set")]
  public static extern void CVector3_z_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// The evolve preview fields mix widths: attack and HP are float, cost and experience are uint,
  /// and level is ushort. A ushort holds 0 to 65535, so an int level must be cast; under an
  /// unchecked cast 70000 becomes 4464, since 70000 minus 65536 is 4464.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardEvolvePreviewInfo_EvolvedAttack_set")]
  public static extern void CardEvolvePreviewInfo_EvolvedAttack_set(HandleRef jarg1, float jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardEvolvePreviewInfo_EvolvedCardName_set")]
  public static extern void CardEvolvePreviewInfo_EvolvedCardName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// uint covers 0 to 4294967295. An unchecked cast of a negative int such as -1 reaches the native
  /// side as 4294967295, so a signed cost must be checked before converting.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardEvolvePreviewInfo_EvolvedCost_set")]
  public static extern void CardEvolvePreviewInfo_EvolvedCost_set(HandleRef jarg1, uint jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardEvolvePreviewInfo_EvolvedExp_set")]
  public static extern void CardEvolvePreviewInfo_EvolvedExp_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// EvolvedHP is a float like EvolvedAttack, so both pass fractional values unchanged.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardEvolvePreviewInfo_EvolvedHP_set")]
  public static extern void CardEvolvePreviewInfo_EvolvedHP_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// The level crosses as a 16-bit unsigned value; see the range note on the other preview entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardEvolvePreviewInfo_EvolvedLevel_set")]
  public static extern void CardEvolvePreviewInfo_EvolvedLevel_set(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// The upgrade preview takes coin as a signed int but experience figures as uint, so the two
  /// kinds of amount need separate conversions when filled from one source.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardUpgradePreviewInfo_ConsumedCoin_set")]
  public static extern void CardUpgradePreviewInfo_ConsumedCoin_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardUpgradePreviewInfo_NeedExpForFullLevel_set")]
  public static extern void CardUpgradePreviewInfo_NeedExpForFullLevel_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// TakenExp and NeedExpForFullLevel are both uint, so comparing or subtracting them in C# yields
  /// a uint; subtracting a larger value from a smaller one wraps, for example 5 minus 7 gives
  /// 4294967294 under unchecked arithmetic.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardUpgradePreviewInfo_TakenExp_set")]
  public static extern void CardUpgradePreviewInfo_TakenExp_set(HandleRef jarg1, uint jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardUpgradePreviewInfo_UpgradedAttack_set")]
  public static extern void CardUpgradePreviewInfo_UpgradedAttack_set(HandleRef jarg1, float jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardUpgradePreviewInfo_UpgradedHP_set")]
  public static extern void CardUpgradePreviewInfo_UpgradedHP_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// The upgraded level is ushort, matching the evolve preview's level width.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_CardUpgradePreviewInfo_UpgradedLevel_set")]
  public static extern void CardUpgradePreviewInfo_UpgradedLevel_set(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// Writes a float into the abilities object behind jarg1.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipAbilities_HP_set")]
  public static extern void EquipAbilities_HP_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Type crosses as a plain int; if a managed enum feeds it, the enum's numeric value is what the
  /// native side receives.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipAbility_Type_set")]
  public static extern void EquipAbility_Type_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Value is a float, so an ability value keeps its fraction when it reaches the native object.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipAbility_Value_set")]
  public static extern void EquipAbility_Value_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// The name crosses as a temporary ANSI copy, valid only during the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipBuildingPiece_EquipName_set")]
  public static extern void EquipBuildingPiece_EquipName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// bool arguments go out as a four-byte BOOL by default, true as 1 and false as 0.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipBuildingPiece_IsRent_set")]
  public static extern void EquipBuildingPiece_IsRent_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Stores an object address into the piece. The HandleRef guards jarg2's wrapper only during the
  /// call, so the stored address stays valid only as long as something else keeps that object
  /// alive.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipBuildingPiece_pEquipEntity_set")]
  public static extern void EquipBuildingPiece_pEquipEntity_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// ArmyPos and ClothingPos come back as short, a signed 16-bit value from -32768 to 32767;
  /// widening to int is lossless.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipClothingItem_ArmyPos_get")]
  public static extern short EquipClothingItem_ArmyPos_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipClothingItem_ClothingPos_get")]
  public static extern short EquipClothingItem_ClothingPos_get(HandleRef jarg1);

  /// <summary>
  /// Returns an address rather than a value, so the id arrives as a native object to wrap.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipClothingItem_pEquipId_get")]
  public static extern IntPtr EquipClothingItem_pEquipId_get(HandleRef jarg1);

  /// <summary>
  /// In the equipment preview the level is uint, whereas the card preview entries take ushort
  /// levels; code filling both kinds of preview cannot share one level type without converting.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipEnhancingPreviewInfo_ConsumedCoin_set")]
  public static extern void EquipEnhancingPreviewInfo_ConsumedCoin_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The enhanced base ability value is a float, like EquipAbility_Value_set.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipEnhancingPreviewInfo_EnhancedBaseAbilityValue_set")]
  public static extern void EquipEnhancingPreviewInfo_EnhancedBaseAbilityValue_set(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Experience is uint here, as in the card previews.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipEnhancingPreviewInfo_EnhancedExp_set")]
  public static extern void EquipEnhancingPreviewInfo_EnhancedExp_set(HandleRef jarg1, uint jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipEnhancingPreviewInfo_EnhancedLevel_set")]
  public static extern void EquipEnhancingPreviewInfo_EnhancedLevel_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Level, Price and UserId on the renting target are all plain ints, so they can be swapped by
  /// mistake without any compile error; only the entry name protects them.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipRentingTarget_Level_set")]
  public static extern void EquipRentingTarget_Level_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// MainCardName and NickName are both ANSI string setters with identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipRentingTarget_MainCardName_set")]
  public static extern void EquipRentingTarget_MainCardName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipRentingTarget_NickName_set")]
  public static extern void EquipRentingTarget_NickName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipRentingTarget_Price_set")]
  public static extern void EquipRentingTarget_Price_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_EquipRentingTarget_UserId_set")]
  public static extern void EquipRentingTarget_UserId_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The top list item's setters take an int for counts, place and score and a string for names.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_GankTopListItem_HolyShitTimes_set")]
  public static extern void GankTopListItem_HolyShitTimes_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_GankTopListItem_MainCardName_set")]
  public static extern void GankTopListItem_MainCardName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_GankTopListItem_NickName_set")]
  public static extern void GankTopListItem_NickName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Place and Score are both ints; nothing here enforces an order between them.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_GankTopListItem_Place_set")]
  public static extern void GankTopListItem_Place_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_GankTopListItem_Score_set")]
  public static extern void GankTopListItem_Score_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// CanBuy crosses as a four-byte BOOL.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_Goods_CanBuy_set")]
  public static extern void Goods_CanBuy_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Goods carries several int fields (Id, Price, Quantity, RemainderBuyTimes, Type) with identical
  /// setter signatures, so each value must be routed to the entry whose name matches it.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_Goods_Id_set")]
  public static extern void Goods_Id_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The goods name crosses as a temporary ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_Goods_Name_set")]
  public static extern void Goods_Name_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_Goods_Price_set")]
  public static extern void Goods_Price_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_Goods_Quantity_set")]
  public static extern void Goods_Quantity_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_Goods_RemainderBuyTimes_set")]
  public static extern void Goods_RemainderBuyTimes_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Type is a plain int; an enum passed here reaches the native side as its numeric value.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_Goods_Type_set")]
  public static extern void Goods_Type_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Most account callbacks take the listener, a second handle and a third handle;
  /// onAccountRegistFail carries an int in third place instead, and onQueryPlatformAccountCompleted
  /// stops after the second handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAccountListener_onAccountBeginLogin")]
  public static extern void IAccountListener_onAccountBeginLogin(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAccountListener_onAccountLoginFail")]
  public static extern void IAccountListener_onAccountLoginFail(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAccountListener_onAccountLoginSuccess")]
  public static extern void IAccountListener_onAccountLoginSuccess(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAccountListener_onAccountLogout")]
  public static extern void IAccountListener_onAccountLogout(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The int result slot of onAccountRegistFail is the only non-handle argument among the account
  /// callbacks.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAccountListener_onAccountRegistFail")]
  public static extern void IAccountListener_onAccountRegistFail(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAccountListener_onNetworkDisconnect")]
  public static extern void IAccountListener_onNetworkDisconnect(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes only two handles, the fewest of the account callbacks.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAccountListener_onQueryPlatformAccountCompleted")]
  public static extern void IAccountListener_onQueryPlatformAccountCompleted(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Both auto skill refresher callbacks take two handles and an int, with identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAutoSkillRefresherListener_onRefresh")]
  public static extern void IAutoSkillRefresherListener_onRefresh(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAutoSkillRefresherListener_onReplace")]
  public static extern void IAutoSkillRefresherListener_onReplace(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Returns a ushort, so the minimum quality fits 0 to 65535 and widens to int without loss.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAutoSkillRefresher_getMinValidCardQuality")]
  public static extern ushort IAutoSkillRefresher_getMinValidCardQuality(HandleRef jarg1);

  /// <summary>
  /// The FromFile and FromStr loaders share one signature, a handle plus one string, so nothing at
  /// the call site tells a path from content; passing text to the file loader or a path to the
  /// string loader compiles without complaint.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAutoSkillRefresher_loadFromFile")]
  public static extern void IAutoSkillRefresher_loadFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IAutoSkillRefresher_loadFromStr")]
  public static extern void IAutoSkillRefresher_loadFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Maps an int to an int; an input with no matching entry is handled entirely by the native code,
  /// since the managed side adds no check.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingLevelTable_getBuildingLevelByRelatedLevel")]
  public static extern int IBuildingLevelTable_getBuildingLevelByRelatedLevel(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes only the table handle and returns an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingLevelTable_getMinBuildingLevel")]
  public static extern int IBuildingLevelTable_getMinBuildingLevel(HandleRef jarg1);

  /// <summary>
  /// onCleanBuildQueueCooling carries two ints after the two handles; because both are int,
  /// swapping them compiles silently.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingManagerListener_onCleanBuildQueueCooling")]
  public static extern void IBuildingManagerListener_onCleanBuildQueueCooling(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingManagerListener_onCleanLevyCooling")]
  public static extern void IBuildingManagerListener_onCleanLevyCooling(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// onLevy and onCleanLevyCooling share one signature, two handles and an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingManagerListener_onLevy")]
  public static extern void IBuildingManagerListener_onLevy(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// onUpgrade carries three ints after the two handles, the most of any building callback here;
  /// all three share a type, so their order is the only thing keeping them apart.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingManagerListener_onUpgrade")]
  public static extern void IBuildingManagerListener_onUpgrade(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, int jarg5);

  /// <summary>
  /// Returns the address of a castle form table; the ICastleFormTable entries below take that
  /// object's handle once it is wrapped.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingManager_getCastleFormTable")]
  public static extern IntPtr IBuildingManager_getCastleFormTable(HandleRef jarg1);

  /// <summary>
  /// The levy cooling time and maximum levy count are separate native calls returning int, so
  /// reading both gives two independent readings.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingManager_getLevyCoolingTime")]
  public static extern int IBuildingManager_getLevyCoolingTime(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingManager_getMaxLevyTimes")]
  public static extern int IBuildingManager_getMaxLevyTimes(HandleRef jarg1);

  /// <summary>
  /// Same file-or-string loader pair as the other managers: one signature, distinguished only by
  /// name.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingManager_loadFromFile")]
  public static extern void IBuildingManager_loadFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IBuildingManager_loadFromStr")]
  public static extern void IBuildingManager_loadFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns the evolved card's name as a managed copy made by the default string marshaler.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardEvolveRelation_getEvolvedCardName")]
  public static extern string ICardEvolveRelation_getEvolvedCardName(HandleRef jarg1);

  /// <summary>
  /// Nothing on the managed side checks the int index against getStuffCardNameCount; any bounds
  /// check is up to the caller or the native code.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardEvolveRelation_getStuffCardName")]
  public static extern string ICardEvolveRelation_getStuffCardName(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardEvolveRelation_getStuffCardNameCount")]
  public static extern int ICardEvolveRelation_getStuffCardNameCount(HandleRef jarg1);

  /// <summary>
  /// Tests a name given as an ANSI string and reports through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardEvolveRelation_hasStuffCardName")]
  public static extern bool ICardEvolveRelation_hasStuffCardName(HandleRef jarg1, string jarg2);

  /// <summary>
  /// A lookup by name that returns a raw address. If the native lookup yields a null pointer, the
  /// result is IntPtr.Zero, which a caller has to test before wrapping.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardEvolveTable_findByTargetCardName")]
  public static extern IntPtr ICardEvolveTable_findByTargetCardName(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Card evolve configuration can come from a file or from text, through two entries with the same
  /// signature.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardEvolveTable_loadConfigFromFile")]
  public static extern void ICardEvolveTable_loadConfigFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardEvolveTable_loadConfigFromStr")]
  public static extern void ICardEvolveTable_loadConfigFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The evolve completion callback takes two handles and an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardEvolverListener_onEvolveCompleted")]
  public static extern void ICardEvolverListener_onEvolveCompleted(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Takes only the evolver handle; the bool result follows the four-byte BOOL rule.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardEvolver_isOverCostAndQuitFighting")]
  public static extern bool ICardEvolver_isOverCostAndQuitFighting(HandleRef jarg1);

  /// <summary>
  /// Experience goes in as uint and the level comes back as ushort, the same type getMaxLevel
  /// returns, so the two can be compared directly.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardLevelTable_getLevelByExp")]
  public static extern ushort ICardLevelTable_getLevelByExp(HandleRef jarg1, uint jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardLevelTable_getMaxLevel")]
  public static extern ushort ICardLevelTable_getMaxLevel(HandleRef jarg1);

  /// <summary>
  /// Same file-or-string loader pair as elsewhere.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardLevelTable_loadConfigFromFile")]
  public static extern void ICardLevelTable_loadConfigFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardLevelTable_loadConfigFromStr")]
  public static extern void ICardLevelTable_loadConfigFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Each ICardShopListener callback comes in two entries with identical signatures, one plain and
  /// one with the SwigExplicitICardShopListener suffix; the managed signature cannot distinguish
  /// them, so the caller chooses by entry name alone.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShopListener_onAfterBuyCardFail")]
  public static extern void ICardShopListener_onAfterBuyCardFail(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShopListener_onAfterBuyCardFailSwigExplicitICardShopListener")]
  public static extern void ICardShopListener_onAfterBuyCardFailSwigExplicitICardShopListener(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// The success callback passes a third handle where the failure callback passes an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShopListener_onAfterBuyCardSuccess")]
  public static extern void ICardShopListener_onAfterBuyCardSuccess(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShopListener_onAfterBuyCardSuccessSwigExplicitICardShopListener")]
  public static extern void ICardShopListener_onAfterBuyCardSuccessSwigExplicitICardShopListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// onQueryResult carries an int, a string and another int after the handles; the two ints share a
  /// type, so their order must be kept exactly.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShopListener_onQueryResult")]
  public static extern void ICardShopListener_onQueryResult(HandleRef jarg1, HandleRef jarg2, int jarg3, string jarg4, int jarg5);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShopListener_onQueryResultSwigExplicitICardShopListener")]
  public static extern void ICardShopListener_onQueryResultSwigExplicitICardShopListener(HandleRef jarg1, HandleRef jarg2, int jarg3, string jarg4, int jarg5);

  /// <summary>
  /// init, clear and reset take only the shop handle and return nothing, so the managed side cannot
  /// tell from these calls alone whether the shop reached the intended state.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShop_clear")]
  public static extern void ICardShop_clear(HandleRef jarg1);

  /// <summary>
  /// Two ints bracket a string; since both ints share a type, swapping them compiles, and the
  /// string crosses as a temporary ANSI copy. The result is a bare address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShop_getSaleCards")]
  public static extern IntPtr ICardShop_getSaleCards(HandleRef jarg1, int jarg2, string jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShop_init")]
  public static extern void ICardShop_init(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardShop_reset")]
  public static extern void ICardShop_reset(HandleRef jarg1);

  /// <summary>
  /// The card upgrade completion callback has the same two-handles-and-int shape as the evolve one.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICardUpgraderListener_onUpgradeCompleted")]
  public static extern void ICardUpgraderListener_onUpgradeCompleted(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// getCount and getItem work by count and int position; getItemByTotalLevel returns the item for
  /// a total level, and getItemIndexByTotalLevel returns an int of the same kind getItem takes.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICastleFormTable_getCount")]
  public static extern int ICastleFormTable_getCount(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICastleFormTable_getItem")]
  public static extern IntPtr ICastleFormTable_getItem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns a bare address; a null native result arrives as IntPtr.Zero.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICastleFormTable_getItemByTotalLevel")]
  public static extern IntPtr ICastleFormTable_getItemByTotalLevel(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICastleFormTable_getItemIndexByTotalLevel")]
  public static extern int ICastleFormTable_getItemIndexByTotalLevel(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The broadcast callback carries two strings in a row after the handles; their order decides
  /// their meaning, and a swap compiles without warning.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IChatManagerListener_onReceiveBroadcast")]
  public static extern void IChatManagerListener_onReceiveBroadcast(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IChatManagerListener_onReceiveSystemBroadcast")]
  public static extern void IChatManagerListener_onReceiveSystemBroadcast(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes an int and returns the address of a chat record.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IChatManager_getSystemChatRecord")]
  public static extern IntPtr IChatManager_getSystemChatRecord(HandleRef jarg1, int jarg2);

  /// <summary>
  /// reset takes only the manager handle and returns nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IChatManager_reset")]
  public static extern void IChatManager_reset(HandleRef jarg1);

  /// <summary>
  /// The ICore getters hand out addresses of subsystems with no ownership information; each must be
  /// wrapped before the matching interface entries can use it.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICore_getErrorChecker")]
  public static extern IntPtr ICore_getErrorChecker(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICore_getNetCenter")]
  public static extern IntPtr ICore_getNetCenter(HandleRef jarg1);

  /// <summary>
  /// The only ICore getter that returns a number rather than an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICore_getPlatformId")]
  public static extern int ICore_getPlatformId(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICore_getTimeCalibrater")]
  public static extern IntPtr ICore_getTimeCalibrater(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICore_getUniqueFactory")]
  public static extern IntPtr ICore_getUniqueFactory(HandleRef jarg1);

  /// <summary>
  /// Takes only the core handle and returns nothing, so a failure inside it surfaces only through
  /// whatever the native code does on error.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICore_init__SWIG_1")]
  public static extern void ICore_init__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// The visitor callback returns a bool through the four-byte BOOL convention; the value returned
  /// is how the visitor answers the native caller.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICtrlerVisitor_onAccept")]
  public static extern bool ICtrlerVisitor_onAccept(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// IsInited reads the controller's state as a bool; init also returns a bool, so its success can
  /// be checked directly instead of calling IsInited afterwards.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICtrler_IsInited")]
  public static extern bool ICtrler_IsInited(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICtrler_clear")]
  public static extern void ICtrler_clear(HandleRef jarg1);

  /// <summary>
  /// Returns the address of an entity; wrapping it does not give the caller ownership by itself.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICtrler_getEntity")]
  public static extern IntPtr ICtrler_getEntity(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICtrler_init")]
  public static extern bool ICtrler_init(HandleRef jarg1);

  /// <summary>
  /// update takes an int and returns a uint; casting the result to int gives a negative number for
  /// values above 2147483647, for example 4294967295 becomes -1.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ICtrler_update")]
  public static extern uint ICtrler_update(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes and returns a raw IntPtr rather than a HandleRef, so it works on an address before any
  /// wrapper exists and nothing is kept alive during the call; the returned address is the one to
  /// use for the other type.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibraryListener_SWIGUpcast")]
  public static extern IntPtr IElementDefineLibraryListener_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The add and remove notifications for element defines take three handles each, with identical
  /// signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibraryListener_onAfterAddElementDefine")]
  public static extern void IElementDefineLibraryListener_onAfterAddElementDefine(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibraryListener_onBeforeRemoveElementDefine")]
  public static extern void IElementDefineLibraryListener_onBeforeRemoveElementDefine(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Adds by name and returns the address of the resulting define; the name crosses as a temporary
  /// ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibrary_addElementDefine")]
  public static extern IntPtr IElementDefineLibrary_addElementDefine(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibrary_clear")]
  public static extern void IElementDefineLibrary_clear(HandleRef jarg1);

  /// <summary>
  /// Returns the number of defines as an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibrary_getElementDefineCount")]
  public static extern int IElementDefineLibrary_getElementDefineCount(HandleRef jarg1);

  /// <summary>
  /// Takes a second handle and returns a bool; the HandleRef keeps jarg2's wrapper alive for the
  /// whole call, which covers any use the native side makes of it during iteration.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibrary_iterator")]
  public static extern bool IElementDefineLibrary_iterator(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Loads defines from text, not from a path.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibrary_loadFromString")]
  public static extern void IElementDefineLibrary_loadFromString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// register and unregister take the same pair of handles. While registered, the native library
  /// may hold the listener's address, so the managed side must keep that listener alive until
  /// unregisterListener runs with the same jarg2.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibrary_registerListener")]
  public static extern void IElementDefineLibrary_registerListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Removes a define by name, passed as an ANSI string.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibrary_removeElementDefine")]
  public static extern void IElementDefineLibrary_removeElementDefine(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineLibrary_unregisterListener")]
  public static extern void IElementDefineLibrary_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Raw-address conversion for the element define listener, used before a wrapper exists.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineListener_SWIGUpcast")]
  public static extern IntPtr IElementDefineListener_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The property add and remove notifications take three handles each.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineListener_onAfterAddPropertyDefine")]
  public static extern void IElementDefineListener_onAfterAddPropertyDefine(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineListener_onBeforeRemovePropertyDefine")]
  public static extern void IElementDefineListener_onBeforeRemovePropertyDefine(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// onDescriptionChange and onDisplayNameChange share one signature, so only the entry name
  /// selects the notification.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineListener_onDescriptionChange")]
  public static extern void IElementDefineListener_onDescriptionChange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineListener_onDisplayNameChange")]
  public static extern void IElementDefineListener_onDisplayNameChange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a bool through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefineVisitor_onAccept")]
  public static extern bool IElementDefineVisitor_onAccept(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Adds a property by name and returns its address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_addProperty")]
  public static extern IntPtr IElementDefine_addProperty(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes only the define handle and returns nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_attachMix")]
  public static extern void IElementDefine_attachMix(HandleRef jarg1);

  /// <summary>
  /// Properties can be dropped two ways: deleteProperty takes an int and removeProperty takes a
  /// string; the managed types keep the two from being confused, but they reach different native
  /// entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_deleteProperty")]
  public static extern void IElementDefine_deleteProperty(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The bool after the name is the only flag on this lookup; it crosses as a four-byte BOOL.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_existMixDefine")]
  public static extern bool IElementDefine_existMixDefine(HandleRef jarg1, string jarg2, bool jarg3);

  /// <summary>
  /// Returns the display name as a managed copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_getDisplayName")]
  public static extern string IElementDefine_getDisplayName(HandleRef jarg1);

  /// <summary>
  /// getMixCount gives the int range that getMixElementDefine indexes into; the managed side does
  /// not check the index.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_getMixCount")]
  public static extern int IElementDefine_getMixCount(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_getMixElementDefine")]
  public static extern IntPtr IElementDefine_getMixElementDefine(HandleRef jarg1, int jarg2);

  /// <summary>
  /// getPropertyCount and getProperty__SWIG_0 work the same way, count first and then int position.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_getPropertyCount")]
  public static extern int IElementDefine_getPropertyCount(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_getProperty__SWIG_0")]
  public static extern IntPtr IElementDefine_getProperty__SWIG_0(HandleRef jarg1, int jarg2);

  /// <summary>
  /// getSyncItem takes an int and returns one address; getSyncItems takes none and returns a single
  /// address as well.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_getSyncItem")]
  public static extern IntPtr IElementDefine_getSyncItem(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_getSyncItems")]
  public static extern IntPtr IElementDefine_getSyncItems(HandleRef jarg1);

  /// <summary>
  /// getUseCase and setUseCase move the same int in and out.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_getUseCase")]
  public static extern int IElementDefine_getUseCase(HandleRef jarg1);

  /// <summary>
  /// Merges using a name and a second object handle; the HandleRef keeps jarg3's wrapper alive for
  /// the call only.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_mergeProperty")]
  public static extern void IElementDefine_mergeProperty(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// mix takes two strings and returns an address; unmix takes one string and returns nothing, so
  /// the pair is not symmetric in its arguments.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_mix")]
  public static extern IntPtr IElementDefine_mix(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// needUpdate reports through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_needUpdate")]
  public static extern bool IElementDefine_needUpdate(HandleRef jarg1);

  /// <summary>
  /// Listener registration on a define follows the same rule as on the library: keep the listener
  /// alive until it is unregistered.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_registerListener")]
  public static extern void IElementDefine_registerListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_removeProperty")]
  public static extern void IElementDefine_removeProperty(HandleRef jarg1, string jarg2);

  /// <summary>
  /// setDescription and setDisplayName take a string each; both arrive as temporary ANSI copies.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_setDescription")]
  public static extern void IElementDefine_setDescription(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_setDisplayName")]
  public static extern void IElementDefine_setDisplayName(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_setUseCase")]
  public static extern void IElementDefine_setUseCase(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a single string, the same type mix accepts first.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_unmix")]
  public static extern void IElementDefine_unmix(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementDefine_unregisterListener")]
  public static extern void IElementDefine_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// clear takes only the factory handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementFactory_clear")]
  public static extern void IElementFactory_clear(HandleRef jarg1);

  /// <summary>
  /// createCtrler takes a string and three handles and returns an address; all three handles are
  /// kept alive only for the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementFactory_createCtrler")]
  public static extern IntPtr IElementFactory_createCtrler(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  /// <summary>
  /// createEntity and createEntityContainer take only the factory and return bare addresses that
  /// the caller must wrap.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementFactory_createEntity")]
  public static extern IntPtr IElementFactory_createEntity(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementFactory_createEntityContainer")]
  public static extern IntPtr IElementFactory_createEntityContainer(HandleRef jarg1);

  /// <summary>
  /// createScene takes a string and returns an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementFactory_createScene")]
  public static extern IntPtr IElementFactory_createScene(HandleRef jarg1, string jarg2);

  /// <summary>
  /// registerCtrlerCreator takes a string and a handle. If the native factory keeps the creator's
  /// address, the creator must outlive its registration, since the HandleRef covers only the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementFactory_registerCtrlerCreator")]
  public static extern void IElementFactory_registerCtrlerCreator(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// Raw-address conversion for the property define listener.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefineListener_SWIGUpcast")]
  public static extern IntPtr IElementPropertyDefineListener_SWIGUpcast(IntPtr jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefineListener_onDescriptionChange")]
  public static extern void IElementPropertyDefineListener_onDescriptionChange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefineListener_onDisplayNameChange")]
  public static extern void IElementPropertyDefineListener_onDisplayNameChange(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// onGfxPropertyChange and onSharePropertyChange carry a bool after the handles and share one
  /// signature.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefineListener_onGfxPropertyChange")]
  public static extern void IElementPropertyDefineListener_onGfxPropertyChange(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefineListener_onSharePropertyChange")]
  public static extern void IElementPropertyDefineListener_onSharePropertyChange(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  /// <summary>
  /// onValueTypeChange carries an int; an enum passed here reaches the native side as its number.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefineListener_onValueTypeChange")]
  public static extern void IElementPropertyDefineListener_onValueTypeChange(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Adds a sub-property by name and returns its address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_addSubProperty")]
  public static extern IntPtr IElementPropertyDefine_addSubProperty(HandleRef jarg1, string jarg2);

  /// <summary>
  /// getDisplayName and getName both return managed string copies with identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_getDisplayName")]
  public static extern string IElementPropertyDefine_getDisplayName(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_getName")]
  public static extern string IElementPropertyDefine_getName(HandleRef jarg1);

  /// <summary>
  /// getPersist and setPersist move one bool in and out.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_getPersist")]
  public static extern bool IElementPropertyDefine_getPersist(HandleRef jarg1);

  /// <summary>
  /// getSubPropertyCount gives the int range for getSubProperty__SWIG_0.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_getSubPropertyCount")]
  public static extern int IElementPropertyDefine_getSubPropertyCount(HandleRef jarg1);

  /// <summary>
  /// The two getSubProperty forms differ in the key type, int for _SWIG_0 and string for _SWIG_1,
  /// so the C# compiler keeps them apart.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_getSubProperty__SWIG_0")]
  public static extern IntPtr IElementPropertyDefine_getSubProperty__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_getSubProperty__SWIG_1")]
  public static extern IntPtr IElementPropertyDefine_getSubProperty__SWIG_1(HandleRef jarg1, string jarg2);

  /// <summary>
  /// getSyncId and setSyncId move the same int in and out.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_getSyncId")]
  public static extern int IElementPropertyDefine_getSyncId(HandleRef jarg1);

  /// <summary>
  /// getValueType returns an int; setValueType takes one.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_getValueType")]
  public static extern int IElementPropertyDefine_getValueType(HandleRef jarg1);

  /// <summary>
  /// isGfxProperty and isShareProperty return bools through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_isGfxProperty")]
  public static extern bool IElementPropertyDefine_isGfxProperty(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_isShareProperty")]
  public static extern bool IElementPropertyDefine_isShareProperty(HandleRef jarg1);

  /// <summary>
  /// Registering a property listener carries the same lifetime rule as the other registerListener
  /// entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_registerListener")]
  public static extern void IElementPropertyDefine_registerListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns an IntPtr rather than void, so the caller receives an address to wrap or ignore after
  /// the removal.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_removeSubProperty")]
  public static extern IntPtr IElementPropertyDefine_removeSubProperty(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_setDescription")]
  public static extern void IElementPropertyDefine_setDescription(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_setDisplayName")]
  public static extern void IElementPropertyDefine_setDisplayName(HandleRef jarg1, string jarg2);

  /// <summary>
  /// setGfxProperty and setShareProperty take a bool that crosses as a four-byte BOOL.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_setGfxProperty")]
  public static extern void IElementPropertyDefine_setGfxProperty(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_setPersist")]
  public static extern void IElementPropertyDefine_setPersist(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_setShareProperty")]
  public static extern void IElementPropertyDefine_setShareProperty(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_setSyncId")]
  public static extern void IElementPropertyDefine_setSyncId(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_setValueType")]
  public static extern void IElementPropertyDefine_setValueType(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementPropertyDefine_unregisterListener")]
  public static extern void IElementPropertyDefine_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// clear takes only the element system handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementSystem_clear")]
  public static extern void IElementSystem_clear(HandleRef jarg1);

  /// <summary>
  /// Returns the factory's address; the IElementFactory entries take its handle once wrapped.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementSystem_getFactory")]
  public static extern IntPtr IElementSystem_getFactory(HandleRef jarg1);

  /// <summary>
  /// init takes a second handle and a bool; the handle is protected only during the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementSystem_init")]
  public static extern void IElementSystem_init(HandleRef jarg1, HandleRef jarg2, bool jarg3);

  /// <summary>
  /// isEditorMode reports through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IElementSystem_isEditorMode")]
  public static extern bool IElementSystem_isEditorMode(HandleRef jarg1);

  /// <summary>
  /// Each IEntityContainerListener callback comes in a plain entry and an entry suffixed
  /// SwigExplicitIEntityContainerListener; the pair shares one signature, so the entry name alone
  /// selects the native function.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainerListener_onAfterAddEntity")]
  public static extern void IEntityContainerListener_onAfterAddEntity(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainerListener_onAfterAddEntitySwigExplicitIEntityContainerListener")]
  public static extern void IEntityContainerListener_onAfterAddEntitySwigExplicitIEntityContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// onAfterInitEntity has the same three-handle shape as onAfterAddEntity.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainerListener_onAfterInitEntity")]
  public static extern void IEntityContainerListener_onAfterInitEntity(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainerListener_onAfterInitEntitySwigExplicitIEntityContainerListener")]
  public static extern void IEntityContainerListener_onAfterInitEntitySwigExplicitIEntityContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// onBeforeRemoveEntity also comes as a plain and an explicit entry with identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainerListener_onBeforeRemoveEntity")]
  public static extern void IEntityContainerListener_onBeforeRemoveEntity(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainerListener_onBeforeRemoveEntitySwigExplicitIEntityContainerListener")]
  public static extern void IEntityContainerListener_onBeforeRemoveEntitySwigExplicitIEntityContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Passes the container and one entity handle and returns nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer__notifyEntityInited")]
  public static extern void IEntityContainer__notifyEntityInited(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// addEntityWithAutoName mirrors addEntity__SWIG_0 and __SWIG_1 but puts a handle where those
  /// take the name string: _SWIG_0 takes three handles after the container, _SWIG_1 two. Both
  /// return an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_addEntityWithAutoName__SWIG_0")]
  public static extern int IEntityContainer_addEntityWithAutoName__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_addEntityWithAutoName__SWIG_1")]
  public static extern int IEntityContainer_addEntityWithAutoName__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The addEntity family returns an int: _SWIG_0 takes a name and two handles, _SWIG_1 a name and
  /// one handle, and _SWIG_2 just one handle with no name.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_addEntity__SWIG_0")]
  public static extern int IEntityContainer_addEntity__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_addEntity__SWIG_1")]
  public static extern int IEntityContainer_addEntity__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_addEntity__SWIG_2")]
  public static extern int IEntityContainer_addEntity__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// addUpdateCtrler and removeUpdateCtrler take the same pair of handles; if the container keeps
  /// the controller's address in between, the controller must stay alive until it is removed.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_addUpdateCtrler")]
  public static extern void IEntityContainer_addUpdateCtrler(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// canAddEntity returns an int; _SWIG_0 takes a name and a handle, _SWIG_1 only a handle,
  /// matching the shortest addEntity form.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_canAddEntity__SWIG_0")]
  public static extern int IEntityContainer_canAddEntity__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_canAddEntity__SWIG_1")]
  public static extern int IEntityContainer_canAddEntity__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// clear takes only the container handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_clear")]
  public static extern void IEntityContainer_clear(HandleRef jarg1);

  /// <summary>
  /// Looks up by name and returns an address; a null native result comes back as IntPtr.Zero.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_findEntityIncludeDefine")]
  public static extern IntPtr IEntityContainer_findEntityIncludeDefine(HandleRef jarg1, string jarg2);

  /// <summary>
  /// getScene returns an address; setScene takes a handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_getScene")]
  public static extern IntPtr IEntityContainer_getScene(HandleRef jarg1);

  /// <summary>
  /// removeEntity returns an address after removing by name, so the caller receives something to
  /// wrap or discard.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_removeEntity")]
  public static extern IntPtr IEntityContainer_removeEntity(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_removeUpdateCtrler")]
  public static extern void IEntityContainer_removeUpdateCtrler(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_setScene")]
  public static extern void IEntityContainer_setScene(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The container's update takes an int and returns nothing, unlike IEntity_update and
  /// ICtrler_update, which return uint.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityContainer_update")]
  public static extern void IEntityContainer_update(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The entity define visitor takes a name string and a handle and returns a bool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityDefineVisitor_onAccept")]
  public static extern bool IEntityDefineVisitor_onAccept(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// Raw-address conversion for the entity listener.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityListener_SWIGUpcast")]
  public static extern IntPtr IEntityListener_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// onAfterInitEntity and onBeforeClearEntity share the three-handle shape.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityListener_onAfterInitEntity")]
  public static extern void IEntityListener_onAfterInitEntity(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityListener_onBeforeClearEntity")]
  public static extern void IEntityListener_onBeforeClearEntity(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The entity visitor returns a bool through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntityVisitor_onAccept")]
  public static extern bool IEntityVisitor_onAccept(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// clear takes only the entity handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_clear")]
  public static extern void IEntity_clear(HandleRef jarg1);

  /// <summary>
  /// Tests by name and returns a bool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_existDefine")]
  public static extern bool IEntity_existDefine(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes only the entity handle and returns nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_genCtrlerAndProperty")]
  public static extern void IEntity_genCtrlerAndProperty(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_getContainer")]
  public static extern IntPtr IEntity_getContainer(HandleRef jarg1);

  /// <summary>
  /// getCtrler looks up by name; getCtrlerCount returns an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_getCtrler")]
  public static extern IntPtr IEntity_getCtrler(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_getCtrlerCount")]
  public static extern int IEntity_getCtrlerCount(HandleRef jarg1);

  /// <summary>
  /// Looks up a define by name and returns its address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_getDefine__SWIG_1")]
  public static extern IntPtr IEntity_getDefine__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_getSyncProperties")]
  public static extern IntPtr IEntity_getSyncProperties(HandleRef jarg1);

  /// <summary>
  /// init takes a string and a handle; the string crosses as a temporary ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_init")]
  public static extern void IEntity_init(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// The three iterator entries share one managed signature, two handles and a bool result, so only
  /// the entry name selects among them; the caller must pass a jarg2 of whatever type the chosen
  /// native form expects.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_iterator__SWIG_0")]
  public static extern bool IEntity_iterator__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_iterator__SWIG_1")]
  public static extern bool IEntity_iterator__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_iterator__SWIG_2")]
  public static extern bool IEntity_iterator__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// registerListener and unregisterListener on an entity follow the same lifetime rule as
  /// elsewhere: the listener stays alive until unregistered.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_registerListener")]
  public static extern void IEntity_registerListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes only the entity handle and returns nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_savePropertyToDefine")]
  public static extern void IEntity_savePropertyToDefine(HandleRef jarg1);

  /// <summary>
  /// setContainer takes a handle; getContainer returns an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_setContainer")]
  public static extern void IEntity_setContainer(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_unregisterListener")]
  public static extern void IEntity_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same uint result as ICtrler_update; casting to int turns values above 2147483647 negative.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEntity_update")]
  public static extern uint IEntity_update(HandleRef jarg1, int jarg2);

  /// <summary>
  /// getItem takes an int position and getItemCount gives its range; the managed side adds no
  /// bounds check.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipBuildTable_getItem")]
  public static extern IntPtr IEquipBuildTable_getItem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Looks up by name and returns an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipBuildTable_getItemByBuiltName")]
  public static extern IntPtr IEquipBuildTable_getItemByBuiltName(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipBuildTable_getItemCount")]
  public static extern int IEquipBuildTable_getItemCount(HandleRef jarg1);

  /// <summary>
  /// Only a file loader is declared for this table; it takes a path string.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipBuildTable_loadConfigFromFile")]
  public static extern void IEquipBuildTable_loadConfigFromFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The build, clothe and enhance completion callbacks all take two handles and an int, with
  /// identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipBuildingListener_onBuildCompleted")]
  public static extern void IEquipBuildingListener_onBuildCompleted(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipClothingListener_onClothe")]
  public static extern void IEquipClothingListener_onClothe(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipEnhancingListener_onEnhanceCompleted")]
  public static extern void IEquipEnhancingListener_onEnhanceCompleted(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// onNotifyRent carries a string and an int after the handles.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipRentingListener_onNotifyRent")]
  public static extern void IEquipRentingListener_onNotifyRent(HandleRef jarg1, HandleRef jarg2, string jarg3, int jarg4);

  /// <summary>
  /// onRentCompleted and onUpdateTargetsCompleted share one signature.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipRentingListener_onRentCompleted")]
  public static extern void IEquipRentingListener_onRentCompleted(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IEquipRentingListener_onUpdateTargetsCompleted")]
  public static extern void IEquipRentingListener_onUpdateTargetsCompleted(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// All four IErrorChecker entries take an int after the checker handle; parse returns an address
  /// and succeed a bool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IErrorChecker_parse")]
  public static extern IntPtr IErrorChecker_parse(HandleRef jarg1, int jarg2);

  /// <summary>
  /// registerErrorId pairs an int with text; the text crosses as a temporary ANSI copy, so the
  /// native side must copy it to keep it.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IErrorChecker_registerErrorId")]
  public static extern void IErrorChecker_registerErrorId(HandleRef jarg1, int jarg2, string jarg3);

  /// <summary>
  /// succeed reports through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IErrorChecker_succeed")]
  public static extern bool IErrorChecker_succeed(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IErrorChecker_unregisterErrorId")]
  public static extern void IErrorChecker_unregisterErrorId(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Each IFightCardBagListener callback comes as a plain and an explicit entry with identical
  /// signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFightCardBagListener_onAfterAddFightCard")]
  public static extern void IFightCardBagListener_onAfterAddFightCard(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFightCardBagListener_onAfterAddFightCardSwigExplicitIFightCardBagListener")]
  public static extern void IFightCardBagListener_onAfterAddFightCardSwigExplicitIFightCardBagListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFightCardBagListener_onBeforeRemoveFightCard")]
  public static extern void IFightCardBagListener_onBeforeRemoveFightCard(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFightCardBagListener_onBeforeRemoveFightCardSwigExplicitIFightCardBagListener")]
  public static extern void IFightCardBagListener_onBeforeRemoveFightCardSwigExplicitIFightCardBagListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// onChangeLeader carries a bool after three handles; the bool crosses as a four-byte BOOL.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFightCardBagListener_onChangeLeader")]
  public static extern void IFightCardBagListener_onChangeLeader(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFightCardBagListener_onChangeLeaderSwigExplicitIFightCardBagListener")]
  public static extern void IFightCardBagListener_onChangeLeaderSwigExplicitIFightCardBagListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

  /// <summary>
  /// onSubmitResult carries an int after the two handles, in plain and explicit forms.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFightCardBagListener_onSubmitResult")]
  public static extern void IFightCardBagListener_onSubmitResult(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFightCardBagListener_onSubmitResultSwigExplicitIFightCardBagListener")]
  public static extern void IFightCardBagListener_onSubmitResultSwigExplicitIFightCardBagListener(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// The friend callbacks come in two shapes after the two handles: an int then another int
  /// (AcceptApply, RejectApply, RemoveMyFriend, SendApply, TakeFriendlyBean) or an int then a
  /// handle (GetMyApplyFriends, GetMyFriends, GetRecommendedPlayers, SearchPlayers); NotifyNewApply
  /// alone stops after one int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onAcceptApply")]
  public static extern void IFriendSystemListener_onAcceptApply(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  /// <summary>
  /// The handle in fourth place is kept alive only during the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onGetMyApplyFriends")]
  public static extern void IFriendSystemListener_onGetMyApplyFriends(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onGetMyFriends")]
  public static extern void IFriendSystemListener_onGetMyFriends(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onGetRecommendedPlayers")]
  public static extern void IFriendSystemListener_onGetRecommendedPlayers(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onNotifyNewApply")]
  public static extern void IFriendSystemListener_onNotifyNewApply(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onRejectApply")]
  public static extern void IFriendSystemListener_onRejectApply(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onRemoveMyFriend")]
  public static extern void IFriendSystemListener_onRemoveMyFriend(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onSearchPlayers")]
  public static extern void IFriendSystemListener_onSearchPlayers(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onSendApply")]
  public static extern void IFriendSystemListener_onSendApply(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Two ints after the handles, as in the other apply callbacks; their order is not checked.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystemListener_onTakeFriendlyBean")]
  public static extern void IFriendSystemListener_onTakeFriendlyBean(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  /// <summary>
  /// reset takes only the friend system handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendSystem_reset")]
  public static extern void IFriendSystem_reset(HandleRef jarg1);

  /// <summary>
  /// IFriendlySlot, IGoldSlot and ITimedSlot expose the same five entries with matching signatures
  /// (IsSeries, clear, getDeductedBean, init, reset), so code written against one kind lines up
  /// with the others by entry name.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendlySlotListener_onExtractCardResult")]
  public static extern void IFriendlySlotListener_onExtractCardResult(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// The base info callback comes in a plain and an explicit form with identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendlySlotListener_onQueryBaseInfoResult")]
  public static extern void IFriendlySlotListener_onQueryBaseInfoResult(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendlySlotListener_onQueryBaseInfoResultSwigExplicitIFriendlySlotListener")]
  public static extern void IFriendlySlotListener_onQueryBaseInfoResultSwigExplicitIFriendlySlotListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// IsSeries reports through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendlySlot_IsSeries")]
  public static extern bool IFriendlySlot_IsSeries(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendlySlot_clear")]
  public static extern void IFriendlySlot_clear(HandleRef jarg1);

  /// <summary>
  /// Returns an int amount.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendlySlot_getDeductedBean")]
  public static extern int IFriendlySlot_getDeductedBean(HandleRef jarg1);

  /// <summary>
  /// init and reset take only the slot handle and return nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendlySlot_init")]
  public static extern void IFriendlySlot_init(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IFriendlySlot_reset")]
  public static extern void IFriendlySlot_reset(HandleRef jarg1);

  /// <summary>
  /// Every gank callback takes two handles and an int except onNotifyUpdateTopList, which stops
  /// after the handles.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystemListener_onBribe")]
  public static extern void IGankSystemListener_onBribe(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystemListener_onGo")]
  public static extern void IGankSystemListener_onGo(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystemListener_onNotifyUpdateTopList")]
  public static extern void IGankSystemListener_onNotifyUpdateTopList(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystemListener_onQueryBaseInfo")]
  public static extern void IGankSystemListener_onQueryBaseInfo(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystemListener_onQueryTopList")]
  public static extern void IGankSystemListener_onQueryTopList(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystemListener_onQuit")]
  public static extern void IGankSystemListener_onQuit(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystemListener_onRefreshTargets")]
  public static extern void IGankSystemListener_onRefreshTargets(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystemListener_onStart")]
  public static extern void IGankSystemListener_onStart(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// The gank getters each take only the system handle; as separate native calls they give no
  /// shared snapshot, so values read one after another can come from different moments if the
  /// native state changes in between.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_getAccumulatedScore")]
  public static extern int IGankSystem_getAccumulatedScore(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_getAwardPower")]
  public static extern int IGankSystem_getAwardPower(HandleRef jarg1);

  /// <summary>
  /// getAwardPrestige alone returns uint; adding it to the int award values needs a conversion, and
  /// a prestige above 2147483647 does not fit an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_getAwardPrestige")]
  public static extern uint IGankSystem_getAwardPrestige(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_getAwardScore")]
  public static extern int IGankSystem_getAwardScore(HandleRef jarg1);

  /// <summary>
  /// getBribeTimes, getMaxBribeTimes and getRemainderBribeTimes are three separate calls returning
  /// int; each is read directly from the native side.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_getBribeTimes")]
  public static extern int IGankSystem_getBribeTimes(HandleRef jarg1);

  /// <summary>
  /// Returns text as a managed copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_getKillTimesDescription")]
  public static extern string IGankSystem_getKillTimesDescription(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_getMaxBribeTimes")]
  public static extern int IGankSystem_getMaxBribeTimes(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_getRemainderBribeTimes")]
  public static extern int IGankSystem_getRemainderBribeTimes(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_getTopPlayerCount")]
  public static extern int IGankSystem_getTopPlayerCount(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_loadFromFile")]
  public static extern void IGankSystem_loadFromFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// quit returns an int here, as in IRobSystem, while IPVE_quit returns bool and IPVPTopList_quit
  /// returns nothing; code that handles several quits must deal with three result shapes.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_quit")]
  public static extern int IGankSystem_quit(HandleRef jarg1);

  /// <summary>
  /// reset takes only the system handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGankSystem_reset")]
  public static extern void IGankSystem_reset(HandleRef jarg1);

  /// <summary>
  /// Both gift callbacks take two handles and an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGiftSystemListener_onQueryCompleted")]
  public static extern void IGiftSystemListener_onQueryCompleted(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGiftSystemListener_onTakeCompleted")]
  public static extern void IGiftSystemListener_onTakeCompleted(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// getGiftDescription and getGiftId return managed string copies.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGiftSystem_getGiftDescription")]
  public static extern string IGiftSystem_getGiftDescription(HandleRef jarg1);

  /// <summary>
  /// The expiry time arrives as an address to wrap, not as a number.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGiftSystem_getGiftExpireTime")]
  public static extern IntPtr IGiftSystem_getGiftExpireTime(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGiftSystem_getGiftId")]
  public static extern string IGiftSystem_getGiftId(HandleRef jarg1);

  /// <summary>
  /// The gift state is a plain int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGiftSystem_getGiftState")]
  public static extern int IGiftSystem_getGiftState(HandleRef jarg1);

  /// <summary>
  /// query takes a string and returns an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGiftSystem_query")]
  public static extern int IGiftSystem_query(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGiftSystem_reset")]
  public static extern void IGiftSystem_reset(HandleRef jarg1);

  /// <summary>
  /// The gold slot callbacks mirror the friendly slot ones, including the plain and explicit base
  /// info entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGoldSlotListener_onExtractCardResult")]
  public static extern void IGoldSlotListener_onExtractCardResult(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGoldSlotListener_onQueryBaseInfoResult")]
  public static extern void IGoldSlotListener_onQueryBaseInfoResult(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGoldSlotListener_onQueryBaseInfoResultSwigExplicitIGoldSlotListener")]
  public static extern void IGoldSlotListener_onQueryBaseInfoResultSwigExplicitIGoldSlotListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same five slot entries as IFriendlySlot.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGoldSlot_IsSeries")]
  public static extern bool IGoldSlot_IsSeries(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGoldSlot_clear")]
  public static extern void IGoldSlot_clear(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGoldSlot_getDeductedBean")]
  public static extern int IGoldSlot_getDeductedBean(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGoldSlot_init")]
  public static extern void IGoldSlot_init(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IGoldSlot_reset")]
  public static extern void IGoldSlot_reset(HandleRef jarg1);

  /// <summary>
  /// Hands fourteen managed callbacks, numbered 0 to 13, to the native listener behind jarg1. Each
  /// parameter has its own delegate type, so a misplaced callback does not compile. The marshaler
  /// turns each delegate into a native function pointer but does not keep the delegate alive; the
  /// caller must keep all fourteen referenced for as long as the native listener can call them.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_director_connect")]
  public static extern void IIntKeyValueContainerListener_director_connect(HandleRef jarg1, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_0 jarg2, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_1 jarg3, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_2 jarg4, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_3 jarg5, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_4 jarg6, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_5 jarg7, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_6 jarg8, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_7 jarg9, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_8 jarg10, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_9 jarg11, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_10 jarg12, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_11 jarg13, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_12 jarg14, IIntKeyValueContainerListener.SwigDelegateIIntKeyValueContainerListener_13 jarg15);

  /// <summary>
  /// There are fourteen callback kinds here, onBeforeRemove plus thirteen onChange forms, the same
  /// count as the delegates director_connect accepts. onBeforeRemove carries the int key after the
  /// two handles.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onBeforeRemove")]
  public static extern void IIntKeyValueContainerListener_onBeforeRemove(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onBeforeRemoveSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onBeforeRemoveSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Every onChange entry passes the changed value as a handle in jarg3, even for bool or int, so
  /// the native side receives an object address rather than a bare value.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeBool")]
  public static extern void IIntKeyValueContainerListener_onChangeBool(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeBoolSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeBoolSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The Double and Float forms share the three-handle signature, so only the entry name separates
  /// them.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeDouble")]
  public static extern void IIntKeyValueContainerListener_onChangeDouble(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeDoubleSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeDoubleSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeFloat")]
  public static extern void IIntKeyValueContainerListener_onChangeFloat(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeFloatSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeFloatSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// onChangeInt and onChangeIntContainer have identical signatures; the explicit forms follow the
  /// same rule.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeInt")]
  public static extern void IIntKeyValueContainerListener_onChangeInt(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeIntContainer")]
  public static extern void IIntKeyValueContainerListener_onChangeIntContainer(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeIntContainerSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeIntContainerSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeIntSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeIntSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The Point2, Point3 and Point4 forms differ only in entry name; the object in jarg3 must match
  /// the form called.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangePoint2")]
  public static extern void IIntKeyValueContainerListener_onChangePoint2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangePoint2SwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangePoint2SwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangePoint3")]
  public static extern void IIntKeyValueContainerListener_onChangePoint3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangePoint3SwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangePoint3SwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangePoint4")]
  public static extern void IIntKeyValueContainerListener_onChangePoint4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangePoint4SwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangePoint4SwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Short, UShort and UInt follow the same three-handle shape as the others.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeShort")]
  public static extern void IIntKeyValueContainerListener_onChangeShort(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeShortSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeShortSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// StrContainer and String forms differ only by entry name.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeStrContainer")]
  public static extern void IIntKeyValueContainerListener_onChangeStrContainer(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeStrContainerSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeStrContainerSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeString")]
  public static extern void IIntKeyValueContainerListener_onChangeString(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeStringSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeStringSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeUInt")]
  public static extern void IIntKeyValueContainerListener_onChangeUInt(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeUIntSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeUIntSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeUShort")]
  public static extern void IIntKeyValueContainerListener_onChangeUShort(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerListener_onChangeUShortSwigExplicitIIntKeyValueContainerListener")]
  public static extern void IIntKeyValueContainerListener_onChangeUShortSwigExplicitIIntKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// loadFromIntContainer and saveToIntContainer take the same pair of handles, the persist object
  /// and the container.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerPersist_loadFromIntContainer")]
  public static extern void IIntKeyValueContainerPersist_loadFromIntContainer(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerPersist_saveToIntContainer")]
  public static extern void IIntKeyValueContainerPersist_saveToIntContainer(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// For this int-keyed visitor the suffix number picks the value type: 0 int, 1 uint, 2 ushort, 3
  /// short, 4 float, 5 double, 6 bool, 7 string, and 8 through 12 a handle. The key in jarg2 is an
  /// int in every form.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_0")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_0(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_1")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_1(HandleRef jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// Suffixes 8 through 12 all take a HandleRef value, so their managed signatures are identical;
  /// the caller must pick the suffix whose native value type matches the object passed.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_10")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_10(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_11")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_11(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_12")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_12(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Suffix 2 takes ushort here, while the string-keyed visitor uses suffix 2 for short; the
  /// numbering of the two visitors does not line up for these two types.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_2")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_2(HandleRef jarg1, int jarg2, ushort jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_3")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_3(HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_4")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_4(HandleRef jarg1, int jarg2, float jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_5")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_5(HandleRef jarg1, int jarg2, double jarg3);

  /// <summary>
  /// The bool value crosses as a four-byte BOOL.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_6")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_6(HandleRef jarg1, int jarg2, bool jarg3);

  /// <summary>
  /// The string value crosses as a temporary ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_7")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_7(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_8")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_8(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_9")]
  public static extern bool IIntKeyValueContainerVisitor_OnAcceptSwigExplicitIIntKeyValueContainerVisitor__SWIG_9(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The plain OnAccept entries use the same suffix numbering as the explicit ones: 0 int, 1 uint,
  /// 2 ushort, 3 short, 4 float, 5 double, 6 bool, 7 string, 8 to 12 handles.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_0")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_0(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_1")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_1(HandleRef jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// As with the explicit forms, suffixes 10, 11 and 12 share a signature and are told apart only
  /// by name.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_10")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_10(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_11")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_11(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_12")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_12(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// ushort at suffix 2 and short at suffix 3 here; see the note on the string-keyed visitor.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_2")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_2(HandleRef jarg1, int jarg2, ushort jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_3")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_3(HandleRef jarg1, int jarg2, short jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_4")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_4(HandleRef jarg1, int jarg2, float jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_5")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_5(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_6")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_6(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_7")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_7(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_8")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_8(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainerVisitor_OnAccept__SWIG_9")]
  public static extern bool IIntKeyValueContainerVisitor_OnAccept__SWIG_9(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// getVector2, getVector3 and getVector4 take an int key and return addresses; each result must
  /// be wrapped as the matching vector type.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_getVector2")]
  public static extern IntPtr IIntKeyValueContainer_getVector2(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_getVector3")]
  public static extern IntPtr IIntKeyValueContainer_getVector3(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_getVector4")]
  public static extern IntPtr IIntKeyValueContainer_getVector4(HandleRef jarg1, int jarg2);

  /// <summary>
  /// loadFromFile and loadFromString share one signature, so a path and content cannot be told
  /// apart at the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_loadFromFile")]
  public static extern void IIntKeyValueContainer_loadFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_loadFromString")]
  public static extern void IIntKeyValueContainer_loadFromString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Merges another container passed by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_merge")]
  public static extern void IIntKeyValueContainer_merge(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// registerListener and unregisterListener follow the usual rule: keep the listener alive while
  /// registered.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_registerListener")]
  public static extern void IIntKeyValueContainer_registerListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_saveToFile")]
  public static extern void IIntKeyValueContainer_saveToFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// saveToString takes a handle as its second argument instead of returning a string, so the text
  /// reaches the caller through that object.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_saveToString")]
  public static extern void IIntKeyValueContainer_saveToString(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The setVector entries take an int key and a vector handle; the handle protects the vector's
  /// wrapper only during the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_setVector2")]
  public static extern void IIntKeyValueContainer_setVector2(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_setVector3")]
  public static extern void IIntKeyValueContainer_setVector3(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_setVector4")]
  public static extern void IIntKeyValueContainer_setVector4(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IIntKeyValueContainer_unregisterListener")]
  public static extern void IIntKeyValueContainer_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Raw-address conversion for the log message type.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogMsg_SWIGUpcast")]
  public static extern IntPtr ILogMsg_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Returns the message type as a managed string copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogMsg_getType")]
  public static extern string ILogMsg_getType(HandleRef jarg1);

  /// <summary>
  /// Writes the message into a second object passed by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogMsg_saveToStream")]
  public static extern void ILogMsg_saveToStream(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The two print forms differ in what they print: _SWIG_0 takes a handle and _SWIG_1 a string,
  /// each followed by an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogOutput_print__SWIG_0")]
  public static extern void ILogOutput_print__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogOutput_print__SWIG_1")]
  public static extern void ILogOutput_print__SWIG_1(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// clear, init and run take only the logger handle and return nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_clear")]
  public static extern void ILogger_clear(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_init")]
  public static extern void ILogger_init(HandleRef jarg1);

  /// <summary>
  /// isEnable and setEnable move one bool in and out.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_isEnable")]
  public static extern bool ILogger_isEnable(HandleRef jarg1);

  /// <summary>
  /// logEventEx takes an int, a uint and then a string, reversing the string-first order of
  /// logEvent__SWIG_3.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_logEventEx")]
  public static extern void ILogger_logEventEx(HandleRef jarg1, int jarg2, uint jarg3, string jarg4);

  /// <summary>
  /// The logEvent overloads shorten from the end: _SWIG_0 takes a handle, an int and a uint,
  /// _SWIG_1 drops the uint, and _SWIG_2 keeps only the handle; _SWIG_3 to _SWIG_5 repeat the
  /// pattern with a string in place of the handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_logEvent__SWIG_0")]
  public static extern void ILogger_logEvent__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, uint jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_logEvent__SWIG_1")]
  public static extern void ILogger_logEvent__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_logEvent__SWIG_2")]
  public static extern void ILogger_logEvent__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The string forms cross as temporary ANSI copies.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_logEvent__SWIG_3")]
  public static extern void ILogger_logEvent__SWIG_3(HandleRef jarg1, string jarg2, int jarg3, uint jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_logEvent__SWIG_4")]
  public static extern void ILogger_logEvent__SWIG_4(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_logEvent__SWIG_5")]
  public static extern void ILogger_logEvent__SWIG_5(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_run")]
  public static extern void ILogger_run(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ILogger_setEnable")]
  public static extern void ILogger_setEnable(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// onReadMail, onRemoveMail and onTakeMailAttachment carry an int and a handle after the two
  /// handles; onRemoveAllMails carries only the int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMailManagerListener_onReadMail")]
  public static extern void IMailManagerListener_onReadMail(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMailManagerListener_onRemoveAllMails")]
  public static extern void IMailManagerListener_onRemoveAllMails(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMailManagerListener_onRemoveMail")]
  public static extern void IMailManagerListener_onRemoveMail(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMailManagerListener_onTakeMailAttachment")]
  public static extern void IMailManagerListener_onTakeMailAttachment(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  /// <summary>
  /// Takes an int and returns the address of a system mail; the SystemMail entries read its fields
  /// once wrapped.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMailManager_getSystemMail")]
  public static extern IntPtr IMailManager_getSystemMail(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Same file-or-string loader pair as elsewhere.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMailManager_loadFromFile")]
  public static extern void IMailManager_loadFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMailManager_loadFromStr")]
  public static extern void IMailManager_loadFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Raw-address conversion for the message parser listener.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParserListener_SWIGUpcast")]
  public static extern IntPtr IMsgParserListener_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The four parser notifications take three handles each with identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParserListener_onPackMsgFail")]
  public static extern void IMsgParserListener_onPackMsgFail(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParserListener_onPackMsgSuccessful")]
  public static extern void IMsgParserListener_onPackMsgSuccessful(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParserListener_onParseMsgFail")]
  public static extern void IMsgParserListener_onParseMsgFail(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParserListener_onParseMsgSuccessful")]
  public static extern void IMsgParserListener_onParseMsgSuccessful(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// decode and encode take the same two extra handles and return bool, so their argument order is
  /// the only guide to source and target.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_decode")]
  public static extern bool IMsgParser_decode(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_encode")]
  public static extern bool IMsgParser_encode(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// getNotify and setNotify are keyed by the same int; setNotify adds a bool that crosses as a
  /// four-byte BOOL.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_getNotify")]
  public static extern bool IMsgParser_getNotify(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The message define can be loaded from a file path or from text, and saved to a path or into an
  /// object passed by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_loadMsgDefineFromFile")]
  public static extern void IMsgParser_loadMsgDefineFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_loadMsgDefineFromString")]
  public static extern void IMsgParser_loadMsgDefineFromString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Listener registration on the parser follows the usual lifetime rule.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_registerListener")]
  public static extern void IMsgParser_registerListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_saveMsgDefineToFile")]
  public static extern void IMsgParser_saveMsgDefineToFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_saveMsgDefineToString")]
  public static extern void IMsgParser_saveMsgDefineToString(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_setNotify")]
  public static extern void IMsgParser_setNotify(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IMsgParser_unregisterListener")]
  public static extern void IMsgParser_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Raw-address conversion for the net client listener.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientListener_SWIGUpcast")]
  public static extern IntPtr INetClientListener_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Connected and Disconnected notifications take three handles; Receive and Send add an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientListener_onNetClientConnected")]
  public static extern void INetClientListener_onNetClientConnected(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientListener_onNetClientDisconnected")]
  public static extern void INetClientListener_onNetClientDisconnected(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientListener_onNetClientReceive")]
  public static extern void INetClientListener_onNetClientReceive(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientListener_onNetClientSend")]
  public static extern void INetClientListener_onNetClientSend(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  /// <summary>
  /// createClient takes an int and returns an address; getClientById also takes an int. The
  /// manager's run, start and stop take only its handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientManager_createClient")]
  public static extern IntPtr INetClientManager_createClient(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientManager_destoryClient")]
  public static extern void INetClientManager_destoryClient(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientManager_getClientById")]
  public static extern IntPtr INetClientManager_getClientById(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns the address of the manager's lock object.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientManager_getLock")]
  public static extern IntPtr INetClientManager_getLock(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientManager_run")]
  public static extern void INetClientManager_run(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientManager_start")]
  public static extern void INetClientManager_start(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClientManager_stop")]
  public static extern void INetClientManager_stop(HandleRef jarg1);

  /// <summary>
  /// The two connect forms differ only by the trailing int; _SWIG_1 omits it.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_connect__SWIG_0")]
  public static extern void INetClient_connect__SWIG_0(HandleRef jarg1, string jarg2, int jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_connect__SWIG_1")]
  public static extern void INetClient_connect__SWIG_1(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_disconnect")]
  public static extern void INetClient_disconnect(HandleRef jarg1);

  /// <summary>
  /// getBindIp returns a managed copy; setBindIp takes a temporary ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_getBindIp")]
  public static extern string INetClient_getBindIp(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_getLock")]
  public static extern IntPtr INetClient_getLock(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_getRemoteIp")]
  public static extern string INetClient_getRemoteIp(HandleRef jarg1);

  /// <summary>
  /// getRemotePort returns an int; getRemoteIp returns a string copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_getRemotePort")]
  public static extern int INetClient_getRemotePort(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_getType")]
  public static extern int INetClient_getType(HandleRef jarg1);

  /// <summary>
  /// getUserData returns, and setUserData takes, a raw IntPtr that the marshaler passes unchanged.
  /// If the value comes from GCHandle.ToIntPtr, that GCHandle must stay allocated while the client
  /// can hand it back and be freed once it is no longer needed.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_getUserData")]
  public static extern IntPtr INetClient_getUserData(HandleRef jarg1);

  /// <summary>
  /// isConnected reports through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_isConnected")]
  public static extern bool INetClient_isConnected(HandleRef jarg1);

  /// <summary>
  /// Returns the address of a received package, or IntPtr.Zero if the native side returns a null
  /// pointer.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_receiveNetPackage")]
  public static extern IntPtr INetClient_receiveNetPackage(HandleRef jarg1);

  /// <summary>
  /// Listener registration on a client follows the usual lifetime rule.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_registerListener")]
  public static extern void INetClient_registerListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_run")]
  public static extern void INetClient_run(HandleRef jarg1);

  /// <summary>
  /// sendNetPackage shortens from the end: _SWIG_0 takes a package handle and two ints, _SWIG_1 one
  /// int, _SWIG_2 none; all return an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_sendNetPackage__SWIG_0")]
  public static extern int INetClient_sendNetPackage__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_sendNetPackage__SWIG_1")]
  public static extern int INetClient_sendNetPackage__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_sendNetPackage__SWIG_2")]
  public static extern int INetClient_sendNetPackage__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_setBindIp")]
  public static extern void INetClient_setBindIp(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_setUserData")]
  public static extern void INetClient_setUserData(HandleRef jarg1, IntPtr jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetClient_unregisterListener")]
  public static extern void INetClient_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The connection entries cover lifecycle (init, clear, disconnect), addressing (remote ip and
  /// port), user data and traffic (receive, send).
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_clear")]
  public static extern void INetConnection_clear(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_disconnect")]
  public static extern void INetConnection_disconnect(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_getLockable")]
  public static extern IntPtr INetConnection_getLockable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_getRemoteIp")]
  public static extern string INetConnection_getRemoteIp(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_getRemotePort")]
  public static extern int INetConnection_getRemotePort(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_getUserData")]
  public static extern IntPtr INetConnection_getUserData(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_init")]
  public static extern void INetConnection_init(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_isConnected")]
  public static extern bool INetConnection_isConnected(HandleRef jarg1);

  /// <summary>
  /// receive returns an address; send takes a package handle and returns an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_receive")]
  public static extern IntPtr INetConnection_receive(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_send")]
  public static extern int INetConnection_send(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// setUserData passes a raw IntPtr unchanged, under the same rule as the client's user data.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetConnection_setUserData")]
  public static extern void INetConnection_setUserData(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// The headstream exposes a lock object, user data and pickUpMsg, which returns an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgHeadstream_getLockable")]
  public static extern IntPtr INetMsgHeadstream_getLockable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgHeadstream_getUserData")]
  public static extern IntPtr INetMsgHeadstream_getUserData(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgHeadstream_pickUpMsg")]
  public static extern IntPtr INetMsgHeadstream_pickUpMsg(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgHeadstream_setUserData")]
  public static extern void INetMsgHeadstream_setUserData(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// Returns the processor registered for an int key as an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgProcessorManager_getProcessor")]
  public static extern IntPtr INetMsgProcessorManager_getProcessor(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Registration is keyed by int, with _SWIG_0 adding a bool that _SWIG_1 omits;
  /// unregisterProcessor takes the processor handle instead of the key. The processor must stay
  /// alive while registered.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgProcessorManager_registerProcessor__SWIG_0")]
  public static extern void INetMsgProcessorManager_registerProcessor__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3, bool jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgProcessorManager_registerProcessor__SWIG_1")]
  public static extern void INetMsgProcessorManager_registerProcessor__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgProcessorManager_unregisterProcessor")]
  public static extern void INetMsgProcessorManager_unregisterProcessor(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes the processor and two handles and returns a bool through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgProcessor_onProcessMsg")]
  public static extern bool INetMsgProcessor_onProcessMsg(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// A headstream is added with an int and a handle but removed by handle alone; it must stay alive
  /// while the pump holds it.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_addMsgHeadstream")]
  public static extern void INetMsgPump_addMsgHeadstream(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_clear")]
  public static extern void INetMsgPump_clear(HandleRef jarg1);

  /// <summary>
  /// dispense takes two handles after the pump and returns nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_dispense")]
  public static extern void INetMsgPump_dispense(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_getMsgHeadstreamCount")]
  public static extern int INetMsgPump_getMsgHeadstreamCount(HandleRef jarg1);

  /// <summary>
  /// init, run, start, stop and clear take only the pump handle; isStarted reports the pump's state
  /// as a bool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_init")]
  public static extern void INetMsgPump_init(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_isStarted")]
  public static extern bool INetMsgPump_isStarted(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_removeMsgHeadstream")]
  public static extern void INetMsgPump_removeMsgHeadstream(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_run")]
  public static extern void INetMsgPump_run(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_start")]
  public static extern void INetMsgPump_start(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgPump_stop")]
  public static extern void INetMsgPump_stop(HandleRef jarg1);

  /// <summary>
  /// Returns the pump's address; start, stop and isRunning control and report the transactor
  /// thread.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgTransactorThread_getMsgPump")]
  public static extern IntPtr INetMsgTransactorThread_getMsgPump(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgTransactorThread_isRunning")]
  public static extern bool INetMsgTransactorThread_isRunning(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgTransactorThread_start")]
  public static extern void INetMsgTransactorThread_start(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetMsgTransactorThread_stop")]
  public static extern void INetMsgTransactorThread_stop(HandleRef jarg1);

  /// <summary>
  /// loadFromNetPackage and saveToNetPackage take the same pair of handles and return bool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPackagePersistable_loadFromNetPackage")]
  public static extern bool INetPackagePersistable_loadFromNetPackage(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPackagePersistable_saveToNetPackage")]
  public static extern bool INetPackagePersistable_saveToNetPackage(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// INetPackagePool and INetPkgPool expose seven entries each with matching signatures, except
  /// that the lock accessor is named getLockable in one and getLock in the other.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPackagePool_clear")]
  public static extern void INetPackagePool_clear(HandleRef jarg1);

  /// <summary>
  /// createNetPkg returns an address; destoryNetPkg takes a package handle back.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPackagePool_createNetPkg")]
  public static extern IntPtr INetPackagePool_createNetPkg(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPackagePool_destoryNetPkg")]
  public static extern void INetPackagePool_destoryNetPkg(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// getFreeCount and getUsedCount return ints read in separate calls.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPackagePool_getFreeCount")]
  public static extern int INetPackagePool_getFreeCount(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPackagePool_getLockable")]
  public static extern IntPtr INetPackagePool_getLockable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPackagePool_getUsedCount")]
  public static extern int INetPackagePool_getUsedCount(HandleRef jarg1);

  /// <summary>
  /// init takes one int after the pool handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPackagePool_init")]
  public static extern void INetPackagePool_init(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Same shape as INetPackagePool_clear.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkgPool_clear")]
  public static extern void INetPkgPool_clear(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkgPool_createNetPkg")]
  public static extern IntPtr INetPkgPool_createNetPkg(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkgPool_destoryNetPkg")]
  public static extern void INetPkgPool_destoryNetPkg(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkgPool_getFreeCount")]
  public static extern int INetPkgPool_getFreeCount(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkgPool_getLock")]
  public static extern IntPtr INetPkgPool_getLock(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkgPool_getUsedCount")]
  public static extern int INetPkgPool_getUsedCount(HandleRef jarg1);

  /// <summary>
  /// init takes one int, as in the other pool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkgPool_init")]
  public static extern void INetPkgPool_init(HandleRef jarg1, int jarg2);

  /// <summary>
  /// LoadFromBuffer and SaveToBuffer take a string and an int after the package handle and return
  /// bool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_LoadFromBuffer")]
  public static extern bool INetPkg_LoadFromBuffer(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_SaveToBuffer")]
  public static extern bool INetPkg_SaveToBuffer(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_getBufferPtr")]
  public static extern string INetPkg_getBufferPtr(HandleRef jarg1);

  /// <summary>
  /// Returns the header's address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_getHead")]
  public static extern IntPtr INetPkg_getHead(HandleRef jarg1);

  /// <summary>
  /// parseMsgHead and prepareSend take only the package handle and return bool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_parseMsgHead")]
  public static extern bool INetPkg_parseMsgHead(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_prepareSend")]
  public static extern bool INetPkg_prepareSend(HandleRef jarg1);

  /// <summary>
  /// The typed reads return only a bool; the HandleRef in jarg2 is the only other channel through
  /// which a value can reach the caller.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_readBool")]
  public static extern bool INetPkg_readBool(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_readDouble")]
  public static extern bool INetPkg_readDouble(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_readFloat")]
  public static extern bool INetPkg_readFloat(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_readInt")]
  public static extern bool INetPkg_readInt(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_readShort")]
  public static extern bool INetPkg_readShort(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Unlike the other reads, readString returns the text itself instead of a bool, so its success
  /// is not reported separately.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_readString")]
  public static extern string INetPkg_readString(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_readUInt")]
  public static extern bool INetPkg_readUInt(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_readUShort")]
  public static extern bool INetPkg_readUShort(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// reset takes only the package handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_reset")]
  public static extern void INetPkg_reset(HandleRef jarg1);

  /// <summary>
  /// Each typed write takes the value directly and returns a bool; the managed type decides the
  /// native width, so a short value must go to writeShort and an unsigned one to writeUShort or
  /// writeUInt.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_writeBool")]
  public static extern bool INetPkg_writeBool(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_writeDouble")]
  public static extern bool INetPkg_writeDouble(HandleRef jarg1, double jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_writeFloat")]
  public static extern bool INetPkg_writeFloat(HandleRef jarg1, float jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_writeInt")]
  public static extern bool INetPkg_writeInt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// writeShort takes a signed 16-bit value; writeUShort takes an unsigned one from 0 to 65535.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_writeShort")]
  public static extern bool INetPkg_writeShort(HandleRef jarg1, short jarg2);

  /// <summary>
  /// The written string crosses as a temporary ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_writeString")]
  public static extern bool INetPkg_writeString(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_writeUInt")]
  public static extern bool INetPkg_writeUInt(HandleRef jarg1, uint jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetPkg_writeUShort")]
  public static extern bool INetPkg_writeUShort(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// Raw-address conversion for the net server listener.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerListener_SWIGUpcast")]
  public static extern IntPtr INetServerListener_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The server notifications all take three handles with identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerListener_onNetConnectionComeIn")]
  public static extern void INetServerListener_onNetConnectionComeIn(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerListener_onNetConnectionDisconnected")]
  public static extern void INetServerListener_onNetConnectionDisconnected(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerListener_onNetLostHeartbeat")]
  public static extern void INetServerListener_onNetLostHeartbeat(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerListener_onNetServerStart")]
  public static extern void INetServerListener_onNetServerStart(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerListener_onNetServerStop")]
  public static extern void INetServerListener_onNetServerStop(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerListener_onUdpServerConnected")]
  public static extern void INetServerListener_onUdpServerConnected(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The server manager mirrors the client manager: createServer and getServerById take an int,
  /// run, start and stop only the handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerManager_createServer")]
  public static extern IntPtr INetServerManager_createServer(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerManager_destoryServer")]
  public static extern void INetServerManager_destoryServer(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerManager_getLock")]
  public static extern IntPtr INetServerManager_getLock(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerManager_getServerById")]
  public static extern IntPtr INetServerManager_getServerById(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerManager_run")]
  public static extern void INetServerManager_run(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerManager_start")]
  public static extern void INetServerManager_start(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerManager_stop")]
  public static extern void INetServerManager_stop(HandleRef jarg1);

  /// <summary>
  /// Raw-address conversion for the TCP server.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerTcp_SWIGUpcast")]
  public static extern IntPtr INetServerTcp_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// getConnectionCount and getMaxConnectionNum return ints; setMaxConnectionNum takes one.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerTcp_getConnectionCount")]
  public static extern int INetServerTcp_getConnectionCount(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerTcp_getMaxConnectionNum")]
  public static extern int INetServerTcp_getMaxConnectionNum(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerTcp_run")]
  public static extern void INetServerTcp_run(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerTcp_setMaxConnectionNum")]
  public static extern void INetServerTcp_setMaxConnectionNum(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Raw-address conversion for the UDP server.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerUdp_SWIGUpcast")]
  public static extern IntPtr INetServerUdp_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The UDP server's connect returns a bool, while INetClient's connect returns nothing; only here
  /// does the call report its outcome. _SWIG_1 drops the trailing int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerUdp_connect__SWIG_0")]
  public static extern bool INetServerUdp_connect__SWIG_0(HandleRef jarg1, string jarg2, int jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerUdp_connect__SWIG_1")]
  public static extern bool INetServerUdp_connect__SWIG_1(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// disconnect and isConnected name the peer by a string and an int, the same pair connect takes
  /// first.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerUdp_disconnect")]
  public static extern void INetServerUdp_disconnect(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerUdp_isConnected")]
  public static extern bool INetServerUdp_isConnected(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// Returns the address of a received package.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerUdp_receiveNetPackage")]
  public static extern IntPtr INetServerUdp_receiveNetPackage(HandleRef jarg1);

  /// <summary>
  /// sendNetPackage shortens from the end as on the client: two ints, one int, then none.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerUdp_sendNetPackage__SWIG_0")]
  public static extern int INetServerUdp_sendNetPackage__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerUdp_sendNetPackage__SWIG_1")]
  public static extern int INetServerUdp_sendNetPackage__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServerUdp_sendNetPackage__SWIG_2")]
  public static extern int INetServerUdp_sendNetPackage__SWIG_2(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// getBindIp returns a managed copy; getBindPort an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_getBindIp")]
  public static extern string INetServer_getBindIp(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_getBindPort")]
  public static extern int INetServer_getBindPort(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_getLockable")]
  public static extern IntPtr INetServer_getLockable(HandleRef jarg1);

  /// <summary>
  /// getType returns an int for the server, as for the client.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_getType")]
  public static extern int INetServer_getType(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_getUserData")]
  public static extern IntPtr INetServer_getUserData(HandleRef jarg1);

  /// <summary>
  /// isRunning reports through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_isRunning")]
  public static extern bool INetServer_isRunning(HandleRef jarg1);

  /// <summary>
  /// Listener registration on a server follows the usual lifetime rule.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_registerListener")]
  public static extern void INetServer_registerListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_setUserData")]
  public static extern void INetServer_setUserData(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// start takes a string and an int and returns a bool; stop takes only the handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_start")]
  public static extern bool INetServer_start(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_stop")]
  public static extern void INetServer_stop(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INetServer_unregisterListener")]
  public static extern void INetServer_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// onNoticeIncome carries a third handle; onReadNotice carries an int and a handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_INoticeManagerListener_onNoticeIncome")]
  public static extern void INoticeManagerListener_onNoticeIncome(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_INoticeManagerListener_onReadNotice")]
  public static extern void INoticeManagerListener_onReadNotice(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  /// <summary>
  /// The PVE callbacks vary: map enter and quit carry a string, failure and sweep results add an
  /// int, onPVEResult adds a further handle, and the query results stop after two handles.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVEListener_onAfterEnterMap")]
  public static extern void IPVEListener_onAfterEnterMap(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVEListener_onCleanSweepCoolingResult")]
  public static extern void IPVEListener_onCleanSweepCoolingResult(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVEListener_onEnterMapFail")]
  public static extern void IPVEListener_onEnterMapFail(HandleRef jarg1, HandleRef jarg2, string jarg3, int jarg4);

  /// <summary>
  /// onPVEResult carries a string, an int and a handle after the two handles, the longest PVE
  /// callback.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVEListener_onPVEResult")]
  public static extern void IPVEListener_onPVEResult(HandleRef jarg1, HandleRef jarg2, string jarg3, int jarg4, HandleRef jarg5);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVEListener_onQueryActivityInfoResult")]
  public static extern void IPVEListener_onQueryActivityInfoResult(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVEListener_onQueryEvaluationResult")]
  public static extern void IPVEListener_onQueryEvaluationResult(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVEListener_onQuitMap")]
  public static extern void IPVEListener_onQuitMap(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVEListener_onSweepResult")]
  public static extern void IPVEListener_onSweepResult(HandleRef jarg1, HandleRef jarg2, string jarg3, int jarg4);

  /// <summary>
  /// cleanSweepCooling returns an int; getGoldForCleaningSweepCooling reads a related int through a
  /// separate call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_cleanSweepCooling")]
  public static extern int IPVE_cleanSweepCooling(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_getCurAwardPower")]
  public static extern int IPVE_getCurAwardPower(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_getCurFinishedType")]
  public static extern int IPVE_getCurFinishedType(HandleRef jarg1);

  /// <summary>
  /// getCurMapInfo and getCurReplay return addresses that must be wrapped.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_getCurMapInfo")]
  public static extern IntPtr IPVE_getCurMapInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_getCurReplay")]
  public static extern IntPtr IPVE_getCurReplay(HandleRef jarg1);

  /// <summary>
  /// getEntityCount takes an int and returns an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_getEntityCount")]
  public static extern int IPVE_getEntityCount(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_getGoldForCleaningSweepCooling")]
  public static extern int IPVE_getGoldForCleaningSweepCooling(HandleRef jarg1);

  /// <summary>
  /// getMaxSweepTimes, getRoundCount and getSweepCoolingRemainderTime are plain int readers.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_getMaxSweepTimes")]
  public static extern int IPVE_getMaxSweepTimes(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_getRoundCount")]
  public static extern int IPVE_getRoundCount(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_getSweepCoolingRemainderTime")]
  public static extern int IPVE_getSweepCoolingRemainderTime(HandleRef jarg1);

  /// <summary>
  /// quit returns a bool here.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_quit")]
  public static extern bool IPVE_quit(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_reset")]
  public static extern void IPVE_reset(HandleRef jarg1);

  /// <summary>
  /// startSweep takes an int and returns an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVE_startSweep")]
  public static extern int IPVE_startSweep(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Each PVP top list callback comes as a plain and an explicit entry with identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onAfterUpdatePVPTopList")]
  public static extern void IPVPTopListListener_onAfterUpdatePVPTopList(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onAfterUpdatePVPTopListSwigExplicitIPVPTopListListener")]
  public static extern void IPVPTopListListener_onAfterUpdatePVPTopListSwigExplicitIPVPTopListListener(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onCleanCoolingResult")]
  public static extern void IPVPTopListListener_onCleanCoolingResult(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onCleanCoolingResultSwigExplicitIPVPTopListListener")]
  public static extern void IPVPTopListListener_onCleanCoolingResultSwigExplicitIPVPTopListListener(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// onGoPVPPK carries two ints and a handle after the two handles; the ints share a type, so their
  /// order must be kept.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onGoPVPPK")]
  public static extern void IPVPTopListListener_onGoPVPPK(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onGoPVPPKSwigExplicitIPVPTopListListener")]
  public static extern void IPVPTopListListener_onGoPVPPKSwigExplicitIPVPTopListListener(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, HandleRef jarg5);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onQuitPVPPK")]
  public static extern void IPVPTopListListener_onQuitPVPPK(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onQuitPVPPKSwigExplicitIPVPTopListListener")]
  public static extern void IPVPTopListListener_onQuitPVPPKSwigExplicitIPVPTopListListener(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// onStartPVPPK carries two ints.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onStartPVPPK")]
  public static extern void IPVPTopListListener_onStartPVPPK(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopListListener_onStartPVPPKSwigExplicitIPVPTopListListener")]
  public static extern void IPVPTopListListener_onStartPVPPKSwigExplicitIPVPTopListListener(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  /// <summary>
  /// getCurPKIndex returns an int; getCurReplay returns an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopList_getCurPKIndex")]
  public static extern int IPVPTopList_getCurPKIndex(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopList_getCurReplay")]
  public static extern IntPtr IPVPTopList_getCurReplay(HandleRef jarg1);

  /// <summary>
  /// quit and reset take only the list handle and return nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopList_quit")]
  public static extern void IPVPTopList_quit(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPVPTopList_reset")]
  public static extern void IPVPTopList_reset(HandleRef jarg1);

  /// <summary>
  /// Three knighthood getters take a ushort and return uint; getKnighthood goes the other way, from
  /// uint to ushort.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerKnighthoodTable_getDailyConsumedPrestige")]
  public static extern uint IPlayerKnighthoodTable_getDailyConsumedPrestige(HandleRef jarg1, ushort jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerKnighthoodTable_getDailyPrizeGold")]
  public static extern uint IPlayerKnighthoodTable_getDailyPrizeGold(HandleRef jarg1, ushort jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerKnighthoodTable_getExtraCost")]
  public static extern uint IPlayerKnighthoodTable_getExtraCost(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// getKnighthood maps a uint to a ushort.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerKnighthoodTable_getKnighthood")]
  public static extern ushort IPlayerKnighthoodTable_getKnighthood(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Same file-or-string loader pair as elsewhere.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerKnighthoodTable_loadConfigFromFile")]
  public static extern void IPlayerKnighthoodTable_loadConfigFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerKnighthoodTable_loadConfigFromStr")]
  public static extern void IPlayerKnighthoodTable_loadConfigFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The player level getters take a ushort level; getCostByLevel returns uint while the others
  /// return int, so their results need different handling.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerLevelTable_getCostByLevel")]
  public static extern uint IPlayerLevelTable_getCostByLevel(HandleRef jarg1, ushort jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerLevelTable_getIncCardBagCapacity")]
  public static extern int IPlayerLevelTable_getIncCardBagCapacity(HandleRef jarg1, ushort jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerLevelTable_getIncFriendUpperLimit")]
  public static extern int IPlayerLevelTable_getIncFriendUpperLimit(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// getLevelByExp goes from uint experience to a ushort level, the reverse direction of the other
  /// getters.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerLevelTable_getLevelByExp")]
  public static extern ushort IPlayerLevelTable_getLevelByExp(HandleRef jarg1, uint jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerLevelTable_getMoraleUpperLimit")]
  public static extern int IPlayerLevelTable_getMoraleUpperLimit(HandleRef jarg1, ushort jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerLevelTable_getPresentPower")]
  public static extern int IPlayerLevelTable_getPresentPower(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// Same file-or-string loader pair as elsewhere.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerLevelTable_loadConfigFromFile")]
  public static extern void IPlayerLevelTable_loadConfigFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerLevelTable_loadConfigFromStr")]
  public static extern void IPlayerLevelTable_loadConfigFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// onAfterPlayerCreate carries a third handle; the role callbacks carry two strings, whose order
  /// decides their meaning.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManagerListener_onAfterPlayerCreate")]
  public static extern void IPlayerManagerListener_onAfterPlayerCreate(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManagerListener_onCreateRoleFail")]
  public static extern void IPlayerManagerListener_onCreateRoleFail(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManagerListener_onCreateRoleSuccess")]
  public static extern void IPlayerManagerListener_onCreateRoleSuccess(HandleRef jarg1, HandleRef jarg2, string jarg3, string jarg4);

  /// <summary>
  /// clear, init and reset take only the manager handle and return nothing.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_clear")]
  public static extern void IPlayerManager_clear(HandleRef jarg1);

  /// <summary>
  /// The bag getters take only the manager and return addresses; each must be wrapped as the
  /// matching controller type.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_getCardBag")]
  public static extern IntPtr IPlayerManager_getCardBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_getEquipBag")]
  public static extern IntPtr IPlayerManager_getEquipBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_getGankTargetBag")]
  public static extern IntPtr IPlayerManager_getGankTargetBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_getMailbox")]
  public static extern IntPtr IPlayerManager_getMailbox(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_getNoticeBag")]
  public static extern IntPtr IPlayerManager_getNoticeBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_getPlayerContainer")]
  public static extern IntPtr IPlayerManager_getPlayerContainer(HandleRef jarg1);

  /// <summary>
  /// getPlayerEntity alone takes an int among the manager's getters.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_getPlayerEntity")]
  public static extern IntPtr IPlayerManager_getPlayerEntity(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_getRobTargetBag")]
  public static extern IntPtr IPlayerManager_getRobTargetBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_getTimingPool")]
  public static extern IntPtr IPlayerManager_getTimingPool(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_init")]
  public static extern void IPlayerManager_init(HandleRef jarg1);

  /// <summary>
  /// isPlayerCreated reports through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_isPlayerCreated")]
  public static extern bool IPlayerManager_isPlayerCreated(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPlayerManager_reset")]
  public static extern void IPlayerManager_reset(HandleRef jarg1);

  /// <summary>
  /// onTakeAllPrizes carries an int; onTakePrize adds a handle after the int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPrizeManagerListener_onTakeAllPrizes")]
  public static extern void IPrizeManagerListener_onTakeAllPrizes(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPrizeManagerListener_onTakePrize")]
  public static extern void IPrizeManagerListener_onTakePrize(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  /// <summary>
  /// getPrize takes two ints, whose order must be kept since both share a type.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPrizeManager_getPrize")]
  public static extern IntPtr IPrizeManager_getPrize(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Same file-or-string loader pair as elsewhere.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPrizeManager_loadFromFile")]
  public static extern void IPrizeManager_loadFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPrizeManager_loadFromStr")]
  public static extern void IPrizeManager_loadFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// takeAllPrizes returns an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IPrizeManager_takeAllPrizes")]
  public static extern int IPrizeManager_takeAllPrizes(HandleRef jarg1);

  /// <summary>
  /// onRedirectFail and onRedirectOk take three handles; onUpgrade two.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRedirectListener_onRedirectFail")]
  public static extern void IRedirectListener_onRedirectFail(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRedirectListener_onRedirectOk")]
  public static extern void IRedirectListener_onRedirectOk(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRedirectListener_onUpgrade")]
  public static extern void IRedirectListener_onUpgrade(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// clear takes only the redirect handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRedirect_clear")]
  public static extern void IRedirect_clear(HandleRef jarg1);

  /// <summary>
  /// getAgentAddress and getExtension return addresses to wrap.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRedirect_getAgentAddress")]
  public static extern IntPtr IRedirect_getAgentAddress(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRedirect_getExtension")]
  public static extern IntPtr IRedirect_getExtension(HandleRef jarg1);

  /// <summary>
  /// init takes two handles after the redirect handle, both protected only during the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRedirect_init")]
  public static extern void IRedirect_init(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Reports through the four-byte BOOL convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRedirect_isSucessed")]
  public static extern bool IRedirect_isSucessed(HandleRef jarg1);

  /// <summary>
  /// Every rob callback takes two handles and an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRobSystemListener_onChangeTargets")]
  public static extern void IRobSystemListener_onChangeTargets(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRobSystemListener_onGo")]
  public static extern void IRobSystemListener_onGo(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRobSystemListener_onQuit")]
  public static extern void IRobSystemListener_onQuit(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRobSystemListener_onStart")]
  public static extern void IRobSystemListener_onStart(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// getLossMorale and getMaxLossCoin are plain int readers.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRobSystem_getLossMorale")]
  public static extern int IRobSystem_getLossMorale(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRobSystem_getMaxLossCoin")]
  public static extern int IRobSystem_getMaxLossCoin(HandleRef jarg1);

  /// <summary>
  /// Only a file loader is declared for the rob system.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRobSystem_loadFromFile")]
  public static extern void IRobSystem_loadFromFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// quit returns an int here, as in IGankSystem.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRobSystem_quit")]
  public static extern int IRobSystem_quit(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IRobSystem_reset")]
  public static extern void IRobSystem_reset(HandleRef jarg1);

  /// <summary>
  /// Each sale bag callback comes as a plain and an explicit entry; both carry an int and a handle
  /// after the two handles.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ISaleBagListener_onAfterSaleBagSell")]
  public static extern void ISaleBagListener_onAfterSaleBagSell(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ISaleBagListener_onAfterSaleBagSellSwigExplicitISaleBagListener")]
  public static extern void ISaleBagListener_onAfterSaleBagSellSwigExplicitISaleBagListener(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ISaleBagListener_onAfterSaleBagUnsell")]
  public static extern void ISaleBagListener_onAfterSaleBagUnsell(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ISaleBagListener_onAfterSaleBagUnsellSwigExplicitISaleBagListener")]
  public static extern void ISaleBagListener_onAfterSaleBagUnsellSwigExplicitISaleBagListener(HandleRef jarg1, HandleRef jarg2, int jarg3, HandleRef jarg4);

  /// <summary>
  /// Returns the scene's entity container as an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IScene_getEntityContainer")]
  public static extern IntPtr IScene_getEntityContainer(HandleRef jarg1);

  /// <summary>
  /// getName returns a managed copy; setName takes a temporary ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IScene_getName")]
  public static extern string IScene_getName(HandleRef jarg1);

  /// <summary>
  /// loadFromFile and saveToFile both take a path string.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IScene_loadFromFile")]
  public static extern void IScene_loadFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IScene_saveToFile")]
  public static extern void IScene_saveToFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IScene_setName")]
  public static extern void IScene_setName(HandleRef jarg1, string jarg2);

  /// <summary>
  /// onBuy carries two ints; onNotifyBuyByPlatform one.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IShopListener_onBuy")]
  public static extern void IShopListener_onBuy(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IShopListener_onNotifyBuyByPlatform")]
  public static extern void IShopListener_onNotifyBuyByPlatform(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Same file-or-string loader pair as elsewhere.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IShop_loadConfigFromFile")]
  public static extern void IShop_loadConfigFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IShop_loadConfigFromStr")]
  public static extern void IShop_loadConfigFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// clear and init take only the manager handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ISkillConfigManager_clear")]
  public static extern void ISkillConfigManager_clear(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ISkillConfigManager_init")]
  public static extern void ISkillConfigManager_init(HandleRef jarg1);

  /// <summary>
  /// The string-keyed listener has the same callback set as the int-keyed one; onBeforeRemove
  /// carries the key as a string where the int-keyed form has an int, and the onChange entries keep
  /// the same three-handle shape.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onBeforeRemove")]
  public static extern void IStrKeyValueContainerListener_onBeforeRemove(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onBeforeRemoveSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onBeforeRemoveSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, string jarg3);

  /// <summary>
  /// As in the int-keyed listener, every onChange form passes its value as a handle, and each comes
  /// as a plain and an explicit entry.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeBool")]
  public static extern void IStrKeyValueContainerListener_onChangeBool(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeBoolSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeBoolSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeDouble")]
  public static extern void IStrKeyValueContainerListener_onChangeDouble(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeDoubleSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeDoubleSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeFloat")]
  public static extern void IStrKeyValueContainerListener_onChangeFloat(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeFloatSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeFloatSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// onChangeInt and onChangeIntContainer share one signature.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeInt")]
  public static extern void IStrKeyValueContainerListener_onChangeInt(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeIntContainer")]
  public static extern void IStrKeyValueContainerListener_onChangeIntContainer(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeIntContainerSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeIntContainerSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeIntSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeIntSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The Point forms differ only by entry name.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangePoint2")]
  public static extern void IStrKeyValueContainerListener_onChangePoint2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangePoint2SwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangePoint2SwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangePoint3")]
  public static extern void IStrKeyValueContainerListener_onChangePoint3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangePoint3SwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangePoint3SwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangePoint4")]
  public static extern void IStrKeyValueContainerListener_onChangePoint4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangePoint4SwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangePoint4SwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeShort")]
  public static extern void IStrKeyValueContainerListener_onChangeShort(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeShortSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeShortSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeStrContainer")]
  public static extern void IStrKeyValueContainerListener_onChangeStrContainer(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeStrContainerSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeStrContainerSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeString")]
  public static extern void IStrKeyValueContainerListener_onChangeString(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeStringSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeStringSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeUInt")]
  public static extern void IStrKeyValueContainerListener_onChangeUInt(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeUIntSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeUIntSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeUShort")]
  public static extern void IStrKeyValueContainerListener_onChangeUShort(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerListener_onChangeUShortSwigExplicitIStrKeyValueContainerListener")]
  public static extern void IStrKeyValueContainerListener_onChangeUShortSwigExplicitIStrKeyValueContainerListener(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Writes the container's values into a second object passed by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerPersist_saveToValues")]
  public static extern void IStrKeyValueContainerPersist_saveToValues(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// For this string-keyed visitor the suffix number picks the value type: 0 int, 1 uint, 2 short,
  /// 3 ushort, 4 float, 5 double, 6 bool, 7 string, and 8 through 12 a handle. The key in jarg2 is
  /// a string, crossing as a temporary ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_0")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_0(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_1")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_1(HandleRef jarg1, string jarg2, uint jarg3);

  /// <summary>
  /// Suffixes 10, 11 and 12 share a signature and are told apart only by name.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_10")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_10(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_11")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_11(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_12")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_12(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// Suffix 2 takes short and suffix 3 ushort here, the opposite of the int-keyed visitor.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_2")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_2(HandleRef jarg1, string jarg2, short jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_3")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_3(HandleRef jarg1, string jarg2, ushort jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_4")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_4(HandleRef jarg1, string jarg2, float jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_5")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_5(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_6")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_6(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_7")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_7(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_8")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_8(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_9")]
  public static extern bool IStrKeyValueContainerVisitor_OnAcceptSwigExplicitIStrKeyValueContainerVisitor__SWIG_9(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// The plain OnAccept forms follow the same numbering as the explicit ones for this visitor.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_0")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_0(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_1")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_1(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_10")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_10(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_11")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_11(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_12")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_12(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// short at suffix 2 and ushort at suffix 3, as in the explicit forms of this visitor.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_2")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_2(HandleRef jarg1, string jarg2, short jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_3")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_3(HandleRef jarg1, string jarg2, ushort jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_4")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_4(HandleRef jarg1, string jarg2, float jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_5")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_5(HandleRef jarg1, string jarg2, double jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_6")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_6(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_7")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_7(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_8")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_8(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainerVisitor_OnAccept__SWIG_9")]
  public static extern bool IStrKeyValueContainerVisitor_OnAccept__SWIG_9(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// exist takes an int after the key string and returns a bool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainer_exist")]
  public static extern bool IStrKeyValueContainer_exist(HandleRef jarg1, string jarg2, int jarg3);

  /// <summary>
  /// getVector4 takes a string key and returns an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainer_getVector4")]
  public static extern IntPtr IStrKeyValueContainer_getVector4(HandleRef jarg1, string jarg2);

  /// <summary>
  /// loadFromFile and loadFromString share one signature, so a path and content are told apart only
  /// by entry name.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainer_loadFromFile")]
  public static extern void IStrKeyValueContainer_loadFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainer_loadFromString")]
  public static extern void IStrKeyValueContainer_loadFromString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Merges another container passed by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainer_merge")]
  public static extern void IStrKeyValueContainer_merge(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainer_saveToFile")]
  public static extern void IStrKeyValueContainer_saveToFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The setVector entries take a string key and a vector handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainer_setVector2")]
  public static extern void IStrKeyValueContainer_setVector2(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainer_setVector3")]
  public static extern void IStrKeyValueContainer_setVector3(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IStrKeyValueContainer_setVector4")]
  public static extern void IStrKeyValueContainer_setVector4(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// Takes the test object and a container handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITest_freeIntKeyContainer")]
  public static extern void ITest_freeIntKeyContainer(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Raw-address conversion for the time calibrater listener.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimeCalibraterListener_SWIGUpcast")]
  public static extern IntPtr ITimeCalibraterListener_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Hands one managed callback to the listener behind jarg1. The caller must keep the delegate
  /// referenced for as long as native code can invoke it, since marshaling it to a function pointer
  /// does not keep it alive.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimeCalibraterListener_director_connect")]
  public static extern void ITimeCalibraterListener_director_connect(HandleRef jarg1, ITimeCalibraterListener.SwigDelegateITimeCalibraterListener_0 jarg2);

  /// <summary>
  /// Takes the listener and a second handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimeCalibraterListener_onCompleted")]
  public static extern void ITimeCalibraterListener_onCompleted(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// registerListener and unregisterListener follow the usual lifetime rule; start returns an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimeCalibrater_registerListener")]
  public static extern void ITimeCalibrater_registerListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimeCalibrater_start")]
  public static extern int ITimeCalibrater_start(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimeCalibrater_unregisterListener")]
  public static extern void ITimeCalibrater_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The timed slot callbacks mirror the friendly and gold slot ones.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlotListener_onExtractCardResult")]
  public static extern void ITimedSlotListener_onExtractCardResult(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlotListener_onQueryBaseInfoResult")]
  public static extern void ITimedSlotListener_onQueryBaseInfoResult(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Same five slot entries as IFriendlySlot, plus activity and timing readers.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_IsSeries")]
  public static extern bool ITimedSlot_IsSeries(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_clear")]
  public static extern void ITimedSlot_clear(HandleRef jarg1);

  /// <summary>
  /// The activity description and both times come back as managed strings, so the times must be
  /// parsed by the caller if needed as values.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_getActivityDescription")]
  public static extern string ITimedSlot_getActivityDescription(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_getCloseTimeAsStr")]
  public static extern string ITimedSlot_getCloseTimeAsStr(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_getDeductedBean")]
  public static extern int ITimedSlot_getDeductedBean(HandleRef jarg1);

  /// <summary>
  /// getNextActivityId returns an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_getNextActivityId")]
  public static extern int ITimedSlot_getNextActivityId(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_getNextOpenTimeAsStr")]
  public static extern string ITimedSlot_getNextOpenTimeAsStr(HandleRef jarg1);

  /// <summary>
  /// Returns a float.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_getNextPurpleCardProbability")]
  public static extern float ITimedSlot_getNextPurpleCardProbability(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_init")]
  public static extern void ITimedSlot_init(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimedSlot_reset")]
  public static extern void ITimedSlot_reset(HandleRef jarg1);

  /// <summary>
  /// Hands one managed callback to the timer listener; the same keep-alive rule as for the time
  /// calibrater listener applies.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimerListener_director_connect")]
  public static extern void ITimerListener_director_connect(HandleRef jarg1, ITimerListener.SwigDelegateITimerListener_0 jarg2);

  /// <summary>
  /// onTimer takes three handles.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimerListener_onTimer")]
  public static extern void ITimerListener_onTimer(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// clear and run take only the manager handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimerManager_clear")]
  public static extern void ITimerManager_clear(HandleRef jarg1);

  /// <summary>
  /// createTimer takes a name and returns an address; destoryTimer takes a timer handle back.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimerManager_createTimer")]
  public static extern IntPtr ITimerManager_createTimer(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimerManager_destoryTimer")]
  public static extern void ITimerManager_destoryTimer(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// init takes one int after the manager handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimerManager_init")]
  public static extern void ITimerManager_init(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimerManager_run")]
  public static extern void ITimerManager_run(HandleRef jarg1);

  /// <summary>
  /// getActive and setActive move one bool in and out; each crosses as a four-byte BOOL.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_getActive")]
  public static extern bool ITimer_getActive(HandleRef jarg1);

  /// <summary>
  /// getImmediately and setImmediately form another bool pair.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_getImmediately")]
  public static extern bool ITimer_getImmediately(HandleRef jarg1);

  /// <summary>
  /// getInterval and setInterval move an int; getTickCount is a separate int reader.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_getInterval")]
  public static extern int ITimer_getInterval(HandleRef jarg1);

  /// <summary>
  /// Returns the timer's name as a managed copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_getName")]
  public static extern string ITimer_getName(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_getTickCount")]
  public static extern int ITimer_getTickCount(HandleRef jarg1);

  /// <summary>
  /// Listener registration on a timer follows the usual lifetime rule.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_registerListener")]
  public static extern void ITimer_registerListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_setActive")]
  public static extern void ITimer_setActive(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_setImmediately")]
  public static extern void ITimer_setImmediately(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_setInterval")]
  public static extern void ITimer_setInterval(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_ITimer_unregisterListener")]
  public static extern void ITimer_unregisterListener(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// createEmptyId and createUniqueId take only the factory and return addresses to wrap.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IUniqueIdFactory_createEmptyId")]
  public static extern IntPtr IUniqueIdFactory_createEmptyId(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IUniqueIdFactory_createUniqueId")]
  public static extern IntPtr IUniqueIdFactory_createUniqueId(HandleRef jarg1);

  /// <summary>
  /// copy takes two id handles; fromString takes text; isEmpty reports through the four-byte BOOL
  /// convention.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IUniqueId_copy")]
  public static extern void IUniqueId_copy(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IUniqueId_fromString")]
  public static extern void IUniqueId_fromString(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IUniqueId_isEmpty")]
  public static extern bool IUniqueId_isEmpty(HandleRef jarg1);

  /// <summary>
  /// The VIP level table readers take only the table handle, except getVIPLevelByScore, which maps
  /// an int score to an int level.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPLevelTable_getBecomeVIPMinScore")]
  public static extern int IVIPLevelTable_getBecomeVIPMinScore(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPLevelTable_getMinVIPLevel")]
  public static extern int IVIPLevelTable_getMinVIPLevel(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPLevelTable_getNoneVIPLevel")]
  public static extern int IVIPLevelTable_getNoneVIPLevel(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPLevelTable_getVIPLevelByScore")]
  public static extern int IVIPLevelTable_getVIPLevelByScore(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The VIP score readers all return int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPSystem_getActivityVIPScore")]
  public static extern int IVIPSystem_getActivityVIPScore(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPSystem_getRechargeVIPScore")]
  public static extern int IVIPSystem_getRechargeVIPScore(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPSystem_getSigninVIPScore")]
  public static extern int IVIPSystem_getSigninVIPScore(HandleRef jarg1);

  /// <summary>
  /// Returns an int, so the factor carries no fractional part on this side.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPSystem_getVIPScoreDecayFactor")]
  public static extern int IVIPSystem_getVIPScoreDecayFactor(HandleRef jarg1);

  /// <summary>
  /// Same file-or-string loader pair as elsewhere.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPSystem_loadFromFile")]
  public static extern void IVIPSystem_loadFromFile(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IVIPSystem_loadFromStr")]
  public static extern void IVIPSystem_loadFromStr(HandleRef jarg1, string jarg2);

  /// <summary>
  /// init takes one int after the manager handle; clear takes none.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_IValueContainerManager_clear")]
  public static extern void IValueContainerManager_clear(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_IValueContainerManager_init")]
  public static extern void IValueContainerManager_init(HandleRef jarg1, int jarg2);

  /// <summary>
  /// PlayerInfo setters pass ints for counts, level and ids, a bool for IsOnline and strings for
  /// names.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_PlayerInfo_Activity_set")]
  public static extern void PlayerInfo_Activity_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_PlayerInfo_FriendCount_set")]
  public static extern void PlayerInfo_FriendCount_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_PlayerInfo_FriendUpperLimit_set")]
  public static extern void PlayerInfo_FriendUpperLimit_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// IsOnline crosses as a four-byte BOOL.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_PlayerInfo_IsOnline_set")]
  public static extern void PlayerInfo_IsOnline_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// LastSigninTime passes a 32-bit int; no time type crosses here.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_PlayerInfo_LastSigninTime_set")]
  public static extern void PlayerInfo_LastSigninTime_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_PlayerInfo_Level_set")]
  public static extern void PlayerInfo_Level_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// MainCardName and NickName share one signature.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_PlayerInfo_MainCardName_set")]
  public static extern void PlayerInfo_MainCardName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_PlayerInfo_NickName_set")]
  public static extern void PlayerInfo_NickName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_PlayerInfo_UserId_set")]
  public static extern void PlayerInfo_UserId_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Card is a string and Extracted a bool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_PurpleCardInfo_Card_set")]
  public static extern void PurpleCardInfo_Card_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_PurpleCardInfo_Extracted_set")]
  public static extern void PurpleCardInfo_Extracted_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// ChatText and NickName share one signature.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SChatRecord_ChatText_set")]
  public static extern void SChatRecord_ChatText_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SChatRecord_NickName_set")]
  public static extern void SChatRecord_NickName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// SElementSyncItem has get and set pairs for InstanceName, PropertyName and SyncId; the getters
  /// return managed copies, the setters take temporary ANSI copies.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SElementSyncItem_InstanceName_get")]
  public static extern string SElementSyncItem_InstanceName_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SElementSyncItem_InstanceName_set")]
  public static extern void SElementSyncItem_InstanceName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SElementSyncItem_PropertyName_get")]
  public static extern string SElementSyncItem_PropertyName_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SElementSyncItem_PropertyName_set")]
  public static extern void SElementSyncItem_PropertyName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// SyncId moves as an int in both directions.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SElementSyncItem_SyncId_get")]
  public static extern int SElementSyncItem_SyncId_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SElementSyncItem_SyncId_set")]
  public static extern void SElementSyncItem_SyncId_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The int-keyed pair types share one layout on this side: Key is an int read and written by its
  /// own pair of entries, and Value uses the type named in the struct.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairBool_Key_get")]
  public static extern int SIntKeyValuePairBool_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairBool_Key_set")]
  public static extern void SIntKeyValuePairBool_Key_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The bool value crosses as a four-byte BOOL in both directions.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairBool_Value_get")]
  public static extern bool SIntKeyValuePairBool_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairBool_Value_set")]
  public static extern void SIntKeyValuePairBool_Value_set(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairDouble_Key_get")]
  public static extern int SIntKeyValuePairDouble_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairDouble_Key_set")]
  public static extern void SIntKeyValuePairDouble_Key_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The Double form moves a 64-bit double and the Float form a 32-bit float.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairDouble_Value_get")]
  public static extern double SIntKeyValuePairDouble_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairDouble_Value_set")]
  public static extern void SIntKeyValuePairDouble_Value_set(HandleRef jarg1, double jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairFloat_Key_get")]
  public static extern int SIntKeyValuePairFloat_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairFloat_Key_set")]
  public static extern void SIntKeyValuePairFloat_Key_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairFloat_Value_get")]
  public static extern float SIntKeyValuePairFloat_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairFloat_Value_set")]
  public static extern void SIntKeyValuePairFloat_Value_set(HandleRef jarg1, float jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairInt_Key_get")]
  public static extern int SIntKeyValuePairInt_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairInt_Key_set")]
  public static extern void SIntKeyValuePairInt_Key_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairInt_Value_get")]
  public static extern int SIntKeyValuePairInt_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairInt_Value_set")]
  public static extern void SIntKeyValuePairInt_Value_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairShort_Key_get")]
  public static extern int SIntKeyValuePairShort_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairShort_Key_set")]
  public static extern void SIntKeyValuePairShort_Key_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The Short form moves a signed 16-bit value.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairShort_Value_get")]
  public static extern short SIntKeyValuePairShort_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairShort_Value_set")]
  public static extern void SIntKeyValuePairShort_Value_set(HandleRef jarg1, short jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairString_Key_get")]
  public static extern int SIntKeyValuePairString_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairString_Key_set")]
  public static extern void SIntKeyValuePairString_Key_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The String form returns a managed copy and takes a temporary ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairString_Value_get")]
  public static extern string SIntKeyValuePairString_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairString_Value_set")]
  public static extern void SIntKeyValuePairString_Value_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairUInt_Key_get")]
  public static extern int SIntKeyValuePairUInt_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairUInt_Key_set")]
  public static extern void SIntKeyValuePairUInt_Key_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The UInt form moves an unsigned 32-bit value.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairUInt_Value_get")]
  public static extern uint SIntKeyValuePairUInt_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairUInt_Value_set")]
  public static extern void SIntKeyValuePairUInt_Value_set(HandleRef jarg1, uint jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairUShort_Key_get")]
  public static extern int SIntKeyValuePairUShort_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairUShort_Key_set")]
  public static extern void SIntKeyValuePairUShort_Key_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The UShort form moves an unsigned 16-bit value from 0 to 65535.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairUShort_Value_get")]
  public static extern ushort SIntKeyValuePairUShort_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairUShort_Value_set")]
  public static extern void SIntKeyValuePairUShort_Value_set(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// For the vector pairs Key is still an int, but Value_get returns an address and Value_set takes
  /// a handle, so the value is read and written as an object rather than by value.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector2_Key_get")]
  public static extern int SIntKeyValuePairVector2_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector2_Key_set")]
  public static extern void SIntKeyValuePairVector2_Key_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector2_Value_get")]
  public static extern IntPtr SIntKeyValuePairVector2_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector2_Value_set")]
  public static extern void SIntKeyValuePairVector2_Value_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector3_Key_get")]
  public static extern int SIntKeyValuePairVector3_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector3_Key_set")]
  public static extern void SIntKeyValuePairVector3_Key_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector3_Value_get")]
  public static extern IntPtr SIntKeyValuePairVector3_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector3_Value_set")]
  public static extern void SIntKeyValuePairVector3_Value_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector4_Key_get")]
  public static extern int SIntKeyValuePairVector4_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector4_Key_set")]
  public static extern void SIntKeyValuePairVector4_Key_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector4_Value_get")]
  public static extern IntPtr SIntKeyValuePairVector4_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SIntKeyValuePairVector4_Value_set")]
  public static extern void SIntKeyValuePairVector4_Value_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// InstanceName moves as a string; pElementDefine is read as an address and written as a handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SMixElementDefine_InstanceName_get")]
  public static extern string SMixElementDefine_InstanceName_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SMixElementDefine_InstanceName_set")]
  public static extern void SMixElementDefine_InstanceName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SMixElementDefine_pElementDefine_get")]
  public static extern IntPtr SMixElementDefine_pElementDefine_get(HandleRef jarg1);

  /// <summary>
  /// The stored define's address outlives the call only if something keeps that define alive.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SMixElementDefine_pElementDefine_set")]
  public static extern void SMixElementDefine_pElementDefine_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// SPVPTopListItem setters take strings for names and ints for index, level and id.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SPVPTopListItem_CardName_set")]
  public static extern void SPVPTopListItem_CardName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SPVPTopListItem_Index_set")]
  public static extern void SPVPTopListItem_Index_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SPVPTopListItem_Level_set")]
  public static extern void SPVPTopListItem_Level_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SPVPTopListItem_NickName_set")]
  public static extern void SPVPTopListItem_NickName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SPVPTopListItem_UserId_set")]
  public static extern void SPVPTopListItem_UserId_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The string-keyed pair types write Key as a string through a temporary ANSI copy and Value in
  /// the named type.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairBool_Key_set")]
  public static extern void SStrKeyValuePairBool_Key_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The bool value crosses as a four-byte BOOL.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairBool_Value_set")]
  public static extern void SStrKeyValuePairBool_Value_set(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairDouble_Key_set")]
  public static extern void SStrKeyValuePairDouble_Key_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairDouble_Value_set")]
  public static extern void SStrKeyValuePairDouble_Value_set(HandleRef jarg1, double jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairFloat_Key_set")]
  public static extern void SStrKeyValuePairFloat_Key_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairFloat_Value_set")]
  public static extern void SStrKeyValuePairFloat_Value_set(HandleRef jarg1, float jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairInt_Key_set")]
  public static extern void SStrKeyValuePairInt_Key_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairInt_Value_set")]
  public static extern void SStrKeyValuePairInt_Value_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairShort_Key_set")]
  public static extern void SStrKeyValuePairShort_Key_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairShort_Value_set")]
  public static extern void SStrKeyValuePairShort_Value_set(HandleRef jarg1, short jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairString_Key_set")]
  public static extern void SStrKeyValuePairString_Key_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairString_Value_set")]
  public static extern void SStrKeyValuePairString_Value_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairUInt_Key_set")]
  public static extern void SStrKeyValuePairUInt_Key_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairUInt_Value_set")]
  public static extern void SStrKeyValuePairUInt_Value_set(HandleRef jarg1, uint jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairUShort_Key_set")]
  public static extern void SStrKeyValuePairUShort_Key_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The UShort value ranges from 0 to 65535.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairUShort_Value_set")]
  public static extern void SStrKeyValuePairUShort_Value_set(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// The vector forms also read Key back as a managed string copy and read Value as an address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector2_Key_get")]
  public static extern string SStrKeyValuePairVector2_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector2_Key_set")]
  public static extern void SStrKeyValuePairVector2_Key_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector2_Value_get")]
  public static extern IntPtr SStrKeyValuePairVector2_Value_get(HandleRef jarg1);

  /// <summary>
  /// Value_set takes a handle; the vector's wrapper is protected only during the call.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector2_Value_set")]
  public static extern void SStrKeyValuePairVector2_Value_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector3_Key_get")]
  public static extern string SStrKeyValuePairVector3_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector3_Key_set")]
  public static extern void SStrKeyValuePairVector3_Key_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector3_Value_get")]
  public static extern IntPtr SStrKeyValuePairVector3_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector3_Value_set")]
  public static extern void SStrKeyValuePairVector3_Value_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector4_Key_get")]
  public static extern string SStrKeyValuePairVector4_Key_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector4_Key_set")]
  public static extern void SStrKeyValuePairVector4_Key_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector4_Value_get")]
  public static extern IntPtr SStrKeyValuePairVector4_Value_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SStrKeyValuePairVector4_Value_set")]
  public static extern void SStrKeyValuePairVector4_Value_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// AddRange takes a second vector by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_AddRange")]
  public static extern void StringVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_Clear")]
  public static extern void StringVector_Clear(HandleRef jarg1);

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove take a string, passed as a temporary ANSI copy.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_Contains")]
  public static extern bool StringVector_Contains(HandleRef jarg1, string jarg2);

  /// <summary>
  /// GetRange takes two ints after the vector and returns the address of a vector.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_GetRange")]
  public static extern IntPtr StringVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_IndexOf")]
  public static extern int StringVector_IndexOf(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Insert takes an int position and a string.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_Insert")]
  public static extern void StringVector_Insert(HandleRef jarg1, int jarg2, string jarg3);

  /// <summary>
  /// InsertRange and SetRange take an int position and a second vector by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_InsertRange")]
  public static extern void StringVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_LastIndexOf")]
  public static extern int StringVector_LastIndexOf(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_Remove")]
  public static extern bool StringVector_Remove(HandleRef jarg1, string jarg2);

  /// <summary>
  /// RemoveAt takes one int; RemoveRange two.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_RemoveAt")]
  public static extern void StringVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_RemoveRange")]
  public static extern void StringVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes no vector handle: it builds from a string and an int and returns the address of a vector
  /// that the caller must wrap.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_Repeat")]
  public static extern IntPtr StringVector_Repeat(string jarg1, int jarg2);

  /// <summary>
  /// Reverse comes in two forms: _SWIG_0 with no arguments after the vector, _SWIG_1 with two ints.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_Reverse__SWIG_0")]
  public static extern void StringVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_Reverse__SWIG_1")]
  public static extern void StringVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_SetRange")]
  public static extern void StringVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// capacity and size return uint while the index entries take int, so a loop bound taken from
  /// size must be converted; an unchecked cast turns counts above 2147483647 negative.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_capacity")]
  public static extern uint StringVector_capacity(HandleRef jarg1);

  /// <summary>
  /// Both getitem and getitemcopy come back here as a new managed string made by the marshaler, so
  /// their results look the same to a caller; they still reach different native entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_getitem")]
  public static extern string StringVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_getitemcopy")]
  public static extern string StringVector_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// reserve takes a uint, the same type capacity returns.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_reserve")]
  public static extern void StringVector_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// setitem takes an int position and a string.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_setitem")]
  public static extern void StringVector_setitem(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StringVector_size")]
  public static extern uint StringVector_size(HandleRef jarg1);

  /// <summary>
  /// StuffCardInfo has a string name, a bool validity flag and a card id passed by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StuffCardInfo_CardName_set")]
  public static extern void StuffCardInfo_CardName_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_StuffCardInfo_IsValid_set")]
  public static extern void StuffCardInfo_IsValid_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The stored id's address outlives the call only if something keeps that id object alive.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_StuffCardInfo_pCardId_set")]
  public static extern void StuffCardInfo_pCardId_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// SystemMail has get and set pairs for CardName, Content and Title as strings and Coin, Gold and
  /// Tag as ints.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_CardName_get")]
  public static extern string SystemMail_CardName_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_CardName_set")]
  public static extern void SystemMail_CardName_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Coin and Gold are both ints with identical signatures.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Coin_get")]
  public static extern int SystemMail_Coin_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Coin_set")]
  public static extern void SystemMail_Coin_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Content_get")]
  public static extern string SystemMail_Content_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Content_set")]
  public static extern void SystemMail_Content_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Gold_get")]
  public static extern int SystemMail_Gold_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Gold_set")]
  public static extern void SystemMail_Gold_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Tag moves as a plain int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Tag_get")]
  public static extern int SystemMail_Tag_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Tag_set")]
  public static extern void SystemMail_Tag_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Title_get")]
  public static extern string SystemMail_Title_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_SystemMail_Title_set")]
  public static extern void SystemMail_Title_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Hour, Min and Sec are three separate int setters; nothing in their signatures limits Hour to 0
  /// to 23 or Min and Sec to 0 to 59, so any range rule is left to the caller or the native code.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_TimeHMS_Hour_set")]
  public static extern void TimeHMS_Hour_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_TimeHMS_Min_set")]
  public static extern void TimeHMS_Min_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_TimeHMS_Sec_set")]
  public static extern void TimeHMS_Sec_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// VIPAbility has get and set pairs for each field: ints for capacities, counts and limits, bools
  /// for the Has flags.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_FriendlyBeanPoolCapacity_get")]
  public static extern int VIPAbility_FriendlyBeanPoolCapacity_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_FriendlyBeanPoolCapacity_set")]
  public static extern void VIPAbility_FriendlyBeanPoolCapacity_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Each Has flag crosses as a four-byte BOOL in both directions.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasAvoidLadderCooling_get")]
  public static extern bool VIPAbility_HasAvoidLadderCooling_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasAvoidLadderCooling_set")]
  public static extern void VIPAbility_HasAvoidLadderCooling_set(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasAvoidLevyCooling_get")]
  public static extern bool VIPAbility_HasAvoidLevyCooling_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasAvoidLevyCooling_set")]
  public static extern void VIPAbility_HasAvoidLevyCooling_set(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasAvoidSweepCooling_get")]
  public static extern bool VIPAbility_HasAvoidSweepCooling_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasAvoidSweepCooling_set")]
  public static extern void VIPAbility_HasAvoidSweepCooling_set(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasSkipFight_get")]
  public static extern bool VIPAbility_HasSkipFight_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasSkipFight_set")]
  public static extern void VIPAbility_HasSkipFight_set(HandleRef jarg1, bool jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasVIPDailyPack_get")]
  public static extern bool VIPAbility_HasVIPDailyPack_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_HasVIPDailyPack_set")]
  public static extern void VIPAbility_HasVIPDailyPack_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The Max fields move as plain ints.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxAutoSkillRefreshTimes_get")]
  public static extern int VIPAbility_MaxAutoSkillRefreshTimes_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxAutoSkillRefreshTimes_set")]
  public static extern void VIPAbility_MaxAutoSkillRefreshTimes_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxBuildQueueCount_get")]
  public static extern int VIPAbility_MaxBuildQueueCount_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxBuildQueueCount_set")]
  public static extern void VIPAbility_MaxBuildQueueCount_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxBuyLadderTimes_get")]
  public static extern int VIPAbility_MaxBuyLadderTimes_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxBuyLadderTimes_set")]
  public static extern void VIPAbility_MaxBuyLadderTimes_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxBuyPowerTimes_get")]
  public static extern int VIPAbility_MaxBuyPowerTimes_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxBuyPowerTimes_set")]
  public static extern void VIPAbility_MaxBuyPowerTimes_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxEquipRentTimes_get")]
  public static extern int VIPAbility_MaxEquipRentTimes_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxEquipRentTimes_set")]
  public static extern void VIPAbility_MaxEquipRentTimes_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxTradeTimes_get")]
  public static extern int VIPAbility_MaxTradeTimes_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPAbility_MaxTradeTimes_set")]
  public static extern void VIPAbility_MaxTradeTimes_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Ability is read as an address and written as a handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPLevelItem_Ability_get")]
  public static extern IntPtr VIPLevelItem_Ability_get(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPLevelItem_Ability_set")]
  public static extern void VIPLevelItem_Ability_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Description and Name take temporary ANSI copies; MinScore takes an int.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPLevelItem_Description_set")]
  public static extern void VIPLevelItem_Description_set(HandleRef jarg1, string jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPLevelItem_MinScore_set")]
  public static extern void VIPLevelItem_MinScore_set(HandleRef jarg1, int jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_VIPLevelItem_Name_set")]
  public static extern void VIPLevelItem_Name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Releases the native object behind jarg1. After this call the address held by the handle refers
  /// to released memory: it must not reach any entry here again, and it must not be released a
  /// second time.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_BaseListenable")]
  public static extern void delete_BaseListenable(HandleRef jarg1);

  /// <summary>
  /// If a native object still holds this listener's address, unregister it before releasing it
  /// here; otherwise the holder keeps an address to released memory.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_BaseListener")]
  public static extern void delete_BaseListener(HandleRef jarg1);

  /// <summary>
  /// The controller delete entries each take only the object handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerCardBag")]
  public static extern void delete_CCtrlerCardBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerCardBaseInfo")]
  public static extern void delete_CCtrlerCardBaseInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerEquipBag")]
  public static extern void delete_CCtrlerEquipBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerEquipBaseInfo")]
  public static extern void delete_CCtrlerEquipBaseInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerFightCardBag")]
  public static extern void delete_CCtrlerFightCardBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerGankTargetBag")]
  public static extern void delete_CCtrlerGankTargetBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerMailBaseInfo")]
  public static extern void delete_CCtrlerMailBaseInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerMailbox")]
  public static extern void delete_CCtrlerMailbox(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerNoticeBag")]
  public static extern void delete_CCtrlerNoticeBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerNoticeBaseInfo")]
  public static extern void delete_CCtrlerNoticeBaseInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerPlayerActivityRecord")]
  public static extern void delete_CCtrlerPlayerActivityRecord(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerPlayerBaseInfo")]
  public static extern void delete_CCtrlerPlayerBaseInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerPrizeBag")]
  public static extern void delete_CCtrlerPrizeBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerPrizeBaseInfo")]
  public static extern void delete_CCtrlerPrizeBaseInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerRobTargetBag")]
  public static extern void delete_CCtrlerRobTargetBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerRobTargetBaseInfo")]
  public static extern void delete_CCtrlerRobTargetBaseInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerSaleBag")]
  public static extern void delete_CCtrlerSaleBag(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CCtrlerSaleCard")]
  public static extern void delete_CCtrlerSaleCard(HandleRef jarg1);

  /// <summary>
  /// Releases an angle object made by one of the new_CDegree entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CDegree")]
  public static extern void delete_CDegree(HandleRef jarg1);

  /// <summary>
  /// Releases an angle object made by one of the new_CRadian entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CRadian")]
  public static extern void delete_CRadian(HandleRef jarg1);

  /// <summary>
  /// Releases objects made by new_CSaleCardItem and new_CSaleCardItems respectively.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CSaleCardItem")]
  public static extern void delete_CSaleCardItem(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CSaleCardItems")]
  public static extern void delete_CSaleCardItems(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CVector4")]
  public static extern void delete_CVector4(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CVersion")]
  public static extern void delete_CVersion(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_CastleFormItem")]
  public static extern void delete_CastleFormItem(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_EquipAbilities")]
  public static extern void delete_EquipAbilities(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_EquipAbility")]
  public static extern void delete_EquipAbility(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_EquipBuildingPiece")]
  public static extern void delete_EquipBuildingPiece(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_EquipRentingTarget")]
  public static extern void delete_EquipRentingTarget(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ErrorInfo")]
  public static extern void delete_ErrorInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_Goods")]
  public static extern void delete_Goods(HandleRef jarg1);

  /// <summary>
  /// The interface delete entries take only the object handle; once called, every other entry for
  /// that object is off limits.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IAccount")]
  public static extern void delete_IAccount(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IAutoSkillRefresher")]
  public static extern void delete_IAutoSkillRefresher(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IBuildingLevelTable")]
  public static extern void delete_IBuildingLevelTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IBuildingManager")]
  public static extern void delete_IBuildingManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IBuildingTable")]
  public static extern void delete_IBuildingTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICardEvolveRelation")]
  public static extern void delete_ICardEvolveRelation(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICardEvolveTable")]
  public static extern void delete_ICardEvolveTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICardEvolver")]
  public static extern void delete_ICardEvolver(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICardLevelTable")]
  public static extern void delete_ICardLevelTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICardShop")]
  public static extern void delete_ICardShop(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICardUpgrader")]
  public static extern void delete_ICardUpgrader(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICastleFormTable")]
  public static extern void delete_ICastleFormTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IChatManager")]
  public static extern void delete_IChatManager(HandleRef jarg1);

  /// <summary>
  /// Releases the core object; any subsystem address obtained from its getters should be treated as
  /// no longer usable afterwards.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICore")]
  public static extern void delete_ICore(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICtrler")]
  public static extern void delete_ICtrler(HandleRef jarg1);

  /// <summary>
  /// Visitor and listener objects passed to registration entries should be unregistered before they
  /// are released here.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ICtrlerVisitor")]
  public static extern void delete_ICtrlerVisitor(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IElementDefine")]
  public static extern void delete_IElementDefine(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IElementDefineLibrary")]
  public static extern void delete_IElementDefineLibrary(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IElementDefineLibraryListener")]
  public static extern void delete_IElementDefineLibraryListener(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IElementDefineListener")]
  public static extern void delete_IElementDefineListener(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IElementDefineVisitor")]
  public static extern void delete_IElementDefineVisitor(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IElementFactory")]
  public static extern void delete_IElementFactory(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IElementPropertyDefine")]
  public static extern void delete_IElementPropertyDefine(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IElementPropertyDefineListener")]
  public static extern void delete_IElementPropertyDefineListener(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IElementSystem")]
  public static extern void delete_IElementSystem(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEntity")]
  public static extern void delete_IEntity(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEntityContainer")]
  public static extern void delete_IEntityContainer(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEntityDefineVisitor")]
  public static extern void delete_IEntityDefineVisitor(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEntityListener")]
  public static extern void delete_IEntityListener(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEquipBuildTable")]
  public static extern void delete_IEquipBuildTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEquipBuildTableItem")]
  public static extern void delete_IEquipBuildTableItem(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEquipBuilding")]
  public static extern void delete_IEquipBuilding(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEquipBuildingTarget")]
  public static extern void delete_IEquipBuildingTarget(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEquipClothing")]
  public static extern void delete_IEquipClothing(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEquipEnhancing")]
  public static extern void delete_IEquipEnhancing(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEquipLevelTable")]
  public static extern void delete_IEquipLevelTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IEquipRenting")]
  public static extern void delete_IEquipRenting(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IErrorChecker")]
  public static extern void delete_IErrorChecker(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IFriendSystem")]
  public static extern void delete_IFriendSystem(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IFriendlySlot")]
  public static extern void delete_IFriendlySlot(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IGankBaseInfo")]
  public static extern void delete_IGankBaseInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IGankSystem")]
  public static extern void delete_IGankSystem(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IGankTopList")]
  public static extern void delete_IGankTopList(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IGiftSystem")]
  public static extern void delete_IGiftSystem(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IGoldSlot")]
  public static extern void delete_IGoldSlot(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IGoodsList")]
  public static extern void delete_IGoodsList(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IIntKeyValueContainer")]
  public static extern void delete_IIntKeyValueContainer(HandleRef jarg1);

  /// <summary>
  /// Before releasing a listener connected through IIntKeyValueContainerListener_director_connect,
  /// the managed delegates it received must still be alive for any callback made before this call
  /// returns.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IIntKeyValueContainerListener")]
  public static extern void delete_IIntKeyValueContainerListener(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IIntKeyValueContainerPersist")]
  public static extern void delete_IIntKeyValueContainerPersist(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ILogMsg")]
  public static extern void delete_ILogMsg(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ILogger")]
  public static extern void delete_ILogger(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IMailManager")]
  public static extern void delete_IMailManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IMsgParser")]
  public static extern void delete_IMsgParser(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IMsgParserListener")]
  public static extern void delete_IMsgParserListener(HandleRef jarg1);

  /// <summary>
  /// Releasing a client with its listener still registered follows the same rule as other
  /// listeners: unregister first.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetClient")]
  public static extern void delete_INetClient(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetClientListener")]
  public static extern void delete_INetClientListener(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetClientManager")]
  public static extern void delete_INetClientManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetConnection")]
  public static extern void delete_INetConnection(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetMsgHeadstream")]
  public static extern void delete_INetMsgHeadstream(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetMsgProcessor")]
  public static extern void delete_INetMsgProcessor(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetMsgProcessorManager")]
  public static extern void delete_INetMsgProcessorManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetMsgPump")]
  public static extern void delete_INetMsgPump(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetMsgTransactorThread")]
  public static extern void delete_INetMsgTransactorThread(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetPackagePersistable")]
  public static extern void delete_INetPackagePersistable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetPackagePool")]
  public static extern void delete_INetPackagePool(HandleRef jarg1);

  /// <summary>
  /// Releases a package object by handle; a package taken from a pool has its own return entry in
  /// the pool.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetPkg")]
  public static extern void delete_INetPkg(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetPkgPool")]
  public static extern void delete_INetPkgPool(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetServer")]
  public static extern void delete_INetServer(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetServerListener")]
  public static extern void delete_INetServerListener(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetServerManager")]
  public static extern void delete_INetServerManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetServerTcp")]
  public static extern void delete_INetServerTcp(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INetServerUdp")]
  public static extern void delete_INetServerUdp(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_INoticeManager")]
  public static extern void delete_INoticeManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IPVE")]
  public static extern void delete_IPVE(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IPVPTopList")]
  public static extern void delete_IPVPTopList(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IPlayerInfoList")]
  public static extern void delete_IPlayerInfoList(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IPlayerKnighthoodTable")]
  public static extern void delete_IPlayerKnighthoodTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IPlayerLevelTable")]
  public static extern void delete_IPlayerLevelTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IPlayerManager")]
  public static extern void delete_IPlayerManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IPrizeManager")]
  public static extern void delete_IPrizeManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IRedirect")]
  public static extern void delete_IRedirect(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IRobSystem")]
  public static extern void delete_IRobSystem(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IScene")]
  public static extern void delete_IScene(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IShop")]
  public static extern void delete_IShop(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ISkillConfigManager")]
  public static extern void delete_ISkillConfigManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IStrKeyValueContainer")]
  public static extern void delete_IStrKeyValueContainer(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IStrKeyValueContainerPersist")]
  public static extern void delete_IStrKeyValueContainerPersist(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ITest")]
  public static extern void delete_ITest(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ITimeCalibrater")]
  public static extern void delete_ITimeCalibrater(HandleRef jarg1);

  /// <summary>
  /// The time calibrater listener and timer listener delete entries follow the same rule as other
  /// listeners: unregister first.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ITimeCalibraterListener")]
  public static extern void delete_ITimeCalibraterListener(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ITimedSlot")]
  public static extern void delete_ITimedSlot(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ITimer")]
  public static extern void delete_ITimer(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ITimerListener")]
  public static extern void delete_ITimerListener(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_ITimerManager")]
  public static extern void delete_ITimerManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IUniqueId")]
  public static extern void delete_IUniqueId(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IUniqueIdFactory")]
  public static extern void delete_IUniqueIdFactory(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IVIPLevelTable")]
  public static extern void delete_IVIPLevelTable(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IVIPSystem")]
  public static extern void delete_IVIPSystem(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_IValueContainerManager")]
  public static extern void delete_IValueContainerManager(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_PlayerInfo")]
  public static extern void delete_PlayerInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_Prize")]
  public static extern void delete_Prize(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_PurpleCardInfo")]
  public static extern void delete_PurpleCardInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SAddress")]
  public static extern void delete_SAddress(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SElementSyncItem")]
  public static extern void delete_SElementSyncItem(HandleRef jarg1);

  /// <summary>
  /// The pair delete entries take only the pair handle; a vector address read from a pair's
  /// Value_get should not be used after its pair is released.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairBool")]
  public static extern void delete_SIntKeyValuePairBool(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairDouble")]
  public static extern void delete_SIntKeyValuePairDouble(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairFloat")]
  public static extern void delete_SIntKeyValuePairFloat(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairInt")]
  public static extern void delete_SIntKeyValuePairInt(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairShort")]
  public static extern void delete_SIntKeyValuePairShort(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairString")]
  public static extern void delete_SIntKeyValuePairString(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairUInt")]
  public static extern void delete_SIntKeyValuePairUInt(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairUShort")]
  public static extern void delete_SIntKeyValuePairUShort(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairVector2")]
  public static extern void delete_SIntKeyValuePairVector2(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairVector3")]
  public static extern void delete_SIntKeyValuePairVector3(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SIntKeyValuePairVector4")]
  public static extern void delete_SIntKeyValuePairVector4(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SMixElementDefine")]
  public static extern void delete_SMixElementDefine(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SPVPTopListItem")]
  public static extern void delete_SPVPTopListItem(HandleRef jarg1);

  /// <summary>
  /// Releases a header object by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SPkgHead")]
  public static extern void delete_SPkgHead(HandleRef jarg1);

  /// <summary>
  /// The string-keyed pair delete entries follow the same rule as the int-keyed ones.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairBool")]
  public static extern void delete_SStrKeyValuePairBool(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairDouble")]
  public static extern void delete_SStrKeyValuePairDouble(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairFloat")]
  public static extern void delete_SStrKeyValuePairFloat(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairInt")]
  public static extern void delete_SStrKeyValuePairInt(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairShort")]
  public static extern void delete_SStrKeyValuePairShort(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairString")]
  public static extern void delete_SStrKeyValuePairString(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairUInt")]
  public static extern void delete_SStrKeyValuePairUInt(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairUShort")]
  public static extern void delete_SStrKeyValuePairUShort(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairVector2")]
  public static extern void delete_SStrKeyValuePairVector2(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairVector3")]
  public static extern void delete_SStrKeyValuePairVector3(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SStrKeyValuePairVector4")]
  public static extern void delete_SStrKeyValuePairVector4(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_StuffCardInfo")]
  public static extern void delete_StuffCardInfo(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_SystemMail")]
  public static extern void delete_SystemMail(HandleRef jarg1);

  /// <summary>
  /// Releases a VIPAbility; an Ability address read from a VIPLevelItem is a separate matter for
  /// that item's owner.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_VIPAbility")]
  public static extern void delete_VIPAbility(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_delete_VIPLevelItem")]
  public static extern void delete_VIPLevelItem(HandleRef jarg1);

  /// <summary>
  /// Three CDegree constructors: from a float, with no arguments, or from another object handle.
  /// Each returns the address of a fresh native object for the caller to wrap and later pass to
  /// delete_CDegree.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CDegree__SWIG_0")]
  public static extern IntPtr new_CDegree__SWIG_0(float jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CDegree__SWIG_1")]
  public static extern IntPtr new_CDegree__SWIG_1();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CDegree__SWIG_2")]
  public static extern IntPtr new_CDegree__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// CRadian has the same three constructor shapes as CDegree; objects made here go to
  /// delete_CRadian.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CRadian__SWIG_0")]
  public static extern IntPtr new_CRadian__SWIG_0(float jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CRadian__SWIG_1")]
  public static extern IntPtr new_CRadian__SWIG_1();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CRadian__SWIG_2")]
  public static extern IntPtr new_CRadian__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// Both take no arguments and return addresses of fresh objects.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CSaleCardItem")]
  public static extern IntPtr new_CSaleCardItem();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CSaleCardItems")]
  public static extern IntPtr new_CSaleCardItems();

  /// <summary>
  /// CVector2 constructors: none, two floats, one float, or one handle in two forms. _SWIG_3 and
  /// _SWIG_4 both take a single handle, so only the entry name tells them apart; the object passed
  /// must be of the type the chosen native constructor expects.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector2__SWIG_0")]
  public static extern IntPtr new_CVector2__SWIG_0();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector2__SWIG_1")]
  public static extern IntPtr new_CVector2__SWIG_1(float jarg1, float jarg2);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector2__SWIG_2")]
  public static extern IntPtr new_CVector2__SWIG_2(float jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector2__SWIG_3")]
  public static extern IntPtr new_CVector2__SWIG_3(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector2__SWIG_4")]
  public static extern IntPtr new_CVector2__SWIG_4(HandleRef jarg1);

  /// <summary>
  /// CVector3 constructors: none, three floats, one float (_SWIG_5), or one handle in two forms;
  /// _SWIG_2 and _SWIG_3 share a managed signature, so the entry name decides which native type
  /// jarg1 must be.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector3__SWIG_0")]
  public static extern IntPtr new_CVector3__SWIG_0();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector3__SWIG_1")]
  public static extern IntPtr new_CVector3__SWIG_1(float jarg1, float jarg2, float jarg3);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector3__SWIG_2")]
  public static extern IntPtr new_CVector3__SWIG_2(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector3__SWIG_3")]
  public static extern IntPtr new_CVector3__SWIG_3(HandleRef jarg1);

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_CVector3__SWIG_5")]
  public static extern IntPtr new_CVector3__SWIG_5(float jarg1);

  /// <summary>
  /// Builds a visitor with no arguments and returns its address.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_ICtrlerVisitor")]
  public static extern IntPtr new_ICtrlerVisitor();

  /// <summary>
  /// The listener constructors take no arguments. For the listener types that also have a
  /// director_connect entry (IIntKeyValueContainerListener, ITimeCalibraterListener,
  /// ITimerListener), construction comes first, since director_connect needs the new object's
  /// handle as jarg1.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_IElementDefineLibraryListener")]
  public static extern IntPtr new_IElementDefineLibraryListener();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_IElementDefineListener")]
  public static extern IntPtr new_IElementDefineListener();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_IElementPropertyDefineListener")]
  public static extern IntPtr new_IElementPropertyDefineListener();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_IEntityListener")]
  public static extern IntPtr new_IEntityListener();

  /// <summary>
  /// Build this listener before calling IIntKeyValueContainerListener_director_connect with its
  /// fourteen delegates.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_IIntKeyValueContainerListener")]
  public static extern IntPtr new_IIntKeyValueContainerListener();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_INetClientListener")]
  public static extern IntPtr new_INetClientListener();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_INetServerListener")]
  public static extern IntPtr new_INetServerListener();

  /// <summary>
  /// Build this listener before calling ITimeCalibraterListener_director_connect.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_ITimeCalibraterListener")]
  public static extern IntPtr new_ITimeCalibraterListener();

  /// <summary>
  /// Build this listener before calling ITimerListener_director_connect.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_ITimerListener")]
  public static extern IntPtr new_ITimerListener();

  /// <summary>
  /// The record and struct constructors take no arguments and return addresses of fresh objects,
  /// which the matching setters then fill field by field.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SChatRecord")]
  public static extern IntPtr new_SChatRecord();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SElementSyncItem")]
  public static extern IntPtr new_SElementSyncItem();

  /// <summary>
  /// The int-keyed pair constructors each take no arguments; Key and Value are set afterwards
  /// through their own entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairBool")]
  public static extern IntPtr new_SIntKeyValuePairBool();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairDouble")]
  public static extern IntPtr new_SIntKeyValuePairDouble();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairFloat")]
  public static extern IntPtr new_SIntKeyValuePairFloat();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairInt")]
  public static extern IntPtr new_SIntKeyValuePairInt();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairShort")]
  public static extern IntPtr new_SIntKeyValuePairShort();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairString")]
  public static extern IntPtr new_SIntKeyValuePairString();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairUInt")]
  public static extern IntPtr new_SIntKeyValuePairUInt();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairUShort")]
  public static extern IntPtr new_SIntKeyValuePairUShort();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairVector2")]
  public static extern IntPtr new_SIntKeyValuePairVector2();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairVector3")]
  public static extern IntPtr new_SIntKeyValuePairVector3();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SIntKeyValuePairVector4")]
  public static extern IntPtr new_SIntKeyValuePairVector4();

  /// <summary>
  /// Builds an empty mix define holder; InstanceName and pElementDefine are set through their own
  /// entries.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SMixElementDefine")]
  public static extern IntPtr new_SMixElementDefine();

  /// <summary>
  /// _SWIG_0 builds an empty vector; _SWIG_1 takes another vector by handle.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_StringVector__SWIG_0")]
  public static extern IntPtr new_StringVector__SWIG_0();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_StringVector__SWIG_1")]
  public static extern IntPtr new_StringVector__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Builds a stuff card record to be filled through its three setters.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_StuffCardInfo")]
  public static extern IntPtr new_StuffCardInfo();

  /// <summary>
  /// Builds a system mail to be filled through its get and set pairs.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_SystemMail")]
  public static extern IntPtr new_SystemMail();

  /// <summary>
  /// Builds a time record whose Hour, Min and Sec are set separately.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_TimeHMS")]
  public static extern IntPtr new_TimeHMS();

  /// <summary>
  /// VIPAbility and VIPLevelItem constructors take no arguments; a level item's Ability is attached
  /// afterwards through VIPLevelItem_Ability_set.
  /// </summary>
  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_VIPAbility")]
  public static extern IntPtr new_VIPAbility();

  [DllImport("EvdeRoCore", EntryPoint="CSharp_new_VIPLevelItem")]
  public static extern IntPtr new_VIPLevelItem();

}

}
