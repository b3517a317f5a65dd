/*
 * Wraps a native string vector behind a .NET list interface, so C# code can index, search, insert
 * and enumerate strings held on the native side. Each member forwards to an EvdeRoCorePINVOKE
 * entry with the handle in swigCPtr, and most then rethrow any exception the call left pending.
 * Copies, ranges and repeats come back as new wrappers that own their native memory. Dispose or
 * the finalizer frees that memory only when swigCMemOwn is set. The nested enumerator reads items
 * by index and stops once the count differs from the one seen at its creation.
 */
namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class StringVector : IDisposable, IEnumerable, IList<string> {
  /// <summary>
  /// Wraps an existing handle; cMemoryOwn decides whether Dispose deletes the native vector, so
  /// pass false for a handle owned elsewhere.
  /// </summary>
  internal StringVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Builds an empty vector, then appends each element in enumeration order; a non-string element
  /// makes the foreach cast throw.
  /// </summary>
  public StringVector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (string element in c) {
      this.Add(element);
    }
  }

  public bool IsFixedSize {
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  public string this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    // Setting a capacity below Count throws; otherwise the value goes to reserve, e.g. Count 3 and
    // Capacity = 10 asks for room for 10.
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(string[] array)
  {
    // Copies the whole vector to the start of array, which must be at least Count long.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(string[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All arguments are checked before the loop, so no element is written when a check fails; e.g.
  /// Count 5, index 3, count 3 fails because 3+3 &gt; 5. Items are then read one at a time with
  /// getitemcopy.
  /// </summary>
  public void CopyTo(int index, string[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  IEnumerator<string> IEnumerable<string>.GetEnumerator() {
    return new StringVectorEnumerator(this);
  }

   IEnumerator IEnumerable.GetEnumerator() {
    return new StringVectorEnumerator(this);
  }

  /// <summary>
  /// Returned as the concrete type so foreach over a StringVector binds to it directly.
  /// </summary>
  public StringVectorEnumerator GetEnumerator() {
    return new StringVectorEnumerator(this);
  }

  public sealed class StringVectorEnumerator : System.Collections.IEnumerator, IEnumerator<string> {
    private StringVector collectionRef;
    /// <summary>
    /// currentIndex is -1 before the first MoveNext; currentSize is the Count at creation, used to
    /// notice size changes.
    /// </summary>
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public StringVectorEnumerator(StringVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public string Current {
      get {
        // Checks run in this order: not started, past the end, then no current value.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (string)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }       
   }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Moving on needs another item and an unchanged Count; e.g. created with 3 items, after
      // index 2 it returns false, and if an Add made Count 4 it returns false at once.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Each step fetches the item through the indexer, so Current holds the value read at that
        // moment.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // Position is reset before the check, and after a count change MoveNext keeps returning
      // false because currentSize is not refreshed.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    EvdeRoCorePINVOKE.StringVector_Clear(swigCPtr);
  }

  public void Add(string x) {
    EvdeRoCorePINVOKE.StringVector_Add(swigCPtr, x);
    // Any error the native call recorded is raised here as a managed exception, after the call has
    // returned.
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = EvdeRoCorePINVOKE.StringVector_size(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = EvdeRoCorePINVOKE.StringVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    EvdeRoCorePINVOKE.StringVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// getitemcopy serves CopyTo and getitem serves the indexer; both look the item up by index
  /// natively and rethrow a pending error.
  /// </summary>
  private string getitemcopy(int index) {
    string ret = EvdeRoCorePINVOKE.StringVector_getitemcopy(swigCPtr, index);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private string getitem(int index) {
    string ret = EvdeRoCorePINVOKE.StringVector_getitem(swigCPtr, index);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, string val) {
    EvdeRoCorePINVOKE.StringVector_setitem(swigCPtr, index, val);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(StringVector values) {
    EvdeRoCorePINVOKE.StringVector_AddRange(swigCPtr, StringVector.getCPtr(values));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public StringVector GetRange(int index, int count) {
    IntPtr cPtr = EvdeRoCorePINVOKE.StringVector_GetRange(swigCPtr, index, count);
    // A zero handle yields null; otherwise the result is a new wrapper that owns its native memory
    // and frees it on Dispose or finalization.
    StringVector ret = (cPtr == IntPtr.Zero) ? null : new StringVector(cPtr, true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, string x) {
    EvdeRoCorePINVOKE.StringVector_Insert(swigCPtr, index, x);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, StringVector values) {
    EvdeRoCorePINVOKE.StringVector_InsertRange(swigCPtr, index, StringVector.getCPtr(values));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    EvdeRoCorePINVOKE.StringVector_RemoveAt(swigCPtr, index);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    EvdeRoCorePINVOKE.StringVector_RemoveRange(swigCPtr, index, count);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public static StringVector Repeat(string value, int count) {
    IntPtr cPtr = EvdeRoCorePINVOKE.StringVector_Repeat(value, count);
    StringVector ret = (cPtr == IntPtr.Zero) ? null : new StringVector(cPtr, true);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    EvdeRoCorePINVOKE.StringVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    EvdeRoCorePINVOKE.StringVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, StringVector values) {
    EvdeRoCorePINVOKE.StringVector_SetRange(swigCPtr, index, StringVector.getCPtr(values));
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(string value) {
    bool ret = EvdeRoCorePINVOKE.StringVector_Contains(swigCPtr, value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(string value) {
    int ret = EvdeRoCorePINVOKE.StringVector_IndexOf(swigCPtr, value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(string value) {
    int ret = EvdeRoCorePINVOKE.StringVector_LastIndexOf(swigCPtr, value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(string value) {
    bool ret = EvdeRoCorePINVOKE.StringVector_Remove(swigCPtr, value);
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector and owns it; the ICollection constructor starts from this one.
  /// </summary>
  public StringVector() : this(EvdeRoCorePINVOKE.new_StringVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other natively; a null other is passed as a zero handle through getCPtr.
  /// </summary>
  public StringVector(StringVector other) : this(EvdeRoCorePINVOKE.new_StringVector__SWIG_1(StringVector.getCPtr(other)), true) {
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  public StringVector(int capacity) : this(EvdeRoCorePINVOKE.new_StringVector__SWIG_2(capacity), true) {
    if (EvdeRoCorePINVOKE.SWIGPendingException.Pending) throw EvdeRoCorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Turns null into a zero handle so native calls receive a null pointer instead of a managed
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(StringVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees the native vector when Dispose was never called.
  /// </summary>
  ~StringVector() {
    Dispose();
  }

  /// <summary>
  /// Frees the native vector only if this wrapper owns it. Ownership is cleared before the delete,
  /// so it runs once, and the handle is zeroed afterwards. SuppressFinalize stops the finalizer
  /// from repeating the work.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          EvdeRoCorePINVOKE.delete_StringVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// True when this wrapper must delete the native vector; false for borrowed handles.
  /// </summary>
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

}

}
