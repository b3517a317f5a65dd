// Replacement of the absent native library EvdeRoCore: the string- and int-key value containers and their config format.
namespace EvdeRo.Native {

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;

/// <summary>
/// One container serves both key kinds: an int key is kept as its decimal text. Values keep the
/// type they were set with (int, uint, short, ushort, float, double, bool, string, Values, float[]).
/// </summary>
public class Values {
  readonly List<string> keys = new List<string>();
  readonly Dictionary<string, object> map = new Dictionary<string, object>();
  public readonly Dictionary<string, List<ContainerListener>> Listeners = new Dictionary<string, List<ContainerListener>>();

  public int Count { get { return keys.Count; } }
  public List<string> Keys { get { return keys; } }

  /// <summary>True when every key is a number: such a container is visited as an int-key one.</summary>
  public bool IntKeyed {
    get {
      int n;
      return keys.Count > 0 && keys.TrueForAll(k => int.TryParse(k, out n));
    }
  }

  public object Get(string key) {
    object v;
    map.TryGetValue(key, out v);
    return v;
  }

  public void Set(string key, object value) {
    if (!map.ContainsKey(key)) keys.Add(key);
    map[key] = value;
    List<ContainerListener> ls;
    if (Listeners.TryGetValue(key, out ls))
      foreach (ContainerListener l in ls.ToArray()) l.Changed(this, key, value);
  }

  public void Remove(string key) {
    if (map.Remove(key)) keys.Remove(key);
  }

  public void Clear() {
    keys.Clear();
    map.Clear();
  }

  public double Num(string key) {
    object v = Get(key);
    if (v == null || v is Values || v is float[]) return 0;
    if (v is string) {
      double d;
      return double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
    }
    if (v is bool) return (bool)v ? 1 : 0;
    return Convert.ToDouble(v, CultureInfo.InvariantCulture);
  }

  public int Int(string key) { return (int)(long)Num(key); }

  public bool Bool(string key) { return Num(key) != 0; }

  public string Str(string key) {
    object v = Get(key);
    if (v == null || v is Values || v is float[]) return "";
    if (v is float || v is double) return Convert.ToDouble(v).ToString(CultureInfo.InvariantCulture);
    if (v is bool) return (bool)v ? "1" : "0";
    return v.ToString();
  }

  public Values Sub(string key) { return Get(key) as Values; }

  public float[] Vec(string key, int n) {
    float[] v = Get(key) as float[];
    float[] r = new float[n];
    if (v != null) Array.Copy(v, r, Math.Min(n, v.Length));
    return r;
  }

  /// <summary>Sets a new empty container under the key and returns it.</summary>
  public Values Add(string key) {
    Values v = new Values();
    Set(key, v);
    return v;
  }

  /// <summary>Deep copy of another container's entries into this one.</summary>
  public void CopyFrom(Values other, bool clear) {
    if (clear) Clear();
    foreach (string k in other.keys) {
      object v = other.map[k];
      if (v is Values) {
        Values c = new Values();
        c.CopyFrom((Values)v, false);
        v = c;
      } else if (v is float[]) {
        v = ((float[])v).Clone();
      }
      Set(k, v);
    }
  }

  /// <summary>Takes the other container's values, deep, setting only those that differ, so listeners hear of changes only.</summary>
  public void Update(Values from) {
    foreach (string k in from.keys) {
      object v = from.map[k];
      Values src = v as Values, dst = Sub(k);
      if (src != null && dst != null) dst.Update(src);
      else if (src != null) Add(k).CopyFrom(src, false);
      else if (!Equals(Get(k), v)) Set(k, v);
    }
  }

  //---- the config format: JSON, one object; nested objects are nested containers.

  public static void Load(Values target, byte[] bytes, int size) {
    string text = Encoding.UTF8.GetString(bytes, 0, size).TrimStart('\uFEFF');
    target.Clear();
    if (text.Trim().Length == 0) return;
    using (JsonDocument doc = JsonDocument.Parse(text, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
      Fill(target, doc.RootElement);
  }

  static void Fill(Values target, JsonElement obj) {
    foreach (JsonProperty p in obj.EnumerateObject()) target.Set(p.Name, FromJson(p.Value));
  }

  static object FromJson(JsonElement e) {
    switch (e.ValueKind) {
      case JsonValueKind.Object: {
        Values v = new Values();
        Fill(v, e);
        return v;
      }
      case JsonValueKind.Array: {
        // An array of numbers is a vector; any other array is a container keyed 0, 1, 2 ...
        bool numbers = true;
        foreach (JsonElement x in e.EnumerateArray()) numbers &= x.ValueKind == JsonValueKind.Number;
        if (numbers && e.GetArrayLength() >= 2 && e.GetArrayLength() <= 4) {
          List<float> f = new List<float>();
          foreach (JsonElement x in e.EnumerateArray()) f.Add(x.GetSingle());
          return f.ToArray();
        }
        Values v = new Values();
        int i = 0;
        foreach (JsonElement x in e.EnumerateArray()) v.Set((i++).ToString(), FromJson(x));
        return v;
      }
      case JsonValueKind.Number: {
        int i;
        if (e.TryGetInt32(out i)) return i;
        long l;
        if (e.TryGetInt64(out l)) return (double)l;
        return e.GetDouble();
      }
      case JsonValueKind.True: return true;
      case JsonValueKind.False: return false;
      case JsonValueKind.String: return e.GetString();
      default: return null;
    }
  }

  public string ToJson() {
    StringBuilder sb = new StringBuilder();
    Write(sb, this);
    return sb.ToString();
  }

  static void Write(StringBuilder sb, object v) {
    if (v is Values) {
      Values c = (Values)v;
      sb.Append('{');
      for (int i = 0; i < c.keys.Count; i++) {
        if (i > 0) sb.Append(',');
        sb.Append(JsonSerializer.Serialize(c.keys[i])).Append(':');
        Write(sb, c.map[c.keys[i]]);
      }
      sb.Append('}');
    } else if (v is float[]) {
      sb.Append('[').Append(string.Join(",", Array.ConvertAll((float[])v, f => f.ToString(CultureInfo.InvariantCulture)))).Append(']');
    } else if (v is string) {
      sb.Append(JsonSerializer.Serialize((string)v));
    } else if (v is bool) {
      sb.Append((bool)v ? "true" : "false");
    } else if (v == null) {
      sb.Append("null");
    } else {
      sb.Append(Convert.ToDouble(v).ToString(CultureInfo.InvariantCulture));
    }
  }
}

/// <summary>
/// The native side of IStrKeyValueContainerListener: the delegates the game overrode, null otherwise.
/// </summary>
public class ContainerListener {
  public Delegate[] Delegates;

  public void Changed(Values container, string key, object value) {
    // The delegate slot follows the value's type: 1 int, 2 uint, 3 short, 4 ushort, 5 float,
    // 6 double, 7 bool, 8 string, 12 string-key container.
    int slot = value is int ? 1 : value is uint ? 2 : value is short ? 3 : value is ushort ? 4 : value is float ? 5
      : value is double ? 6 : value is bool ? 7 : value is string ? 8 : value is Values ? 12 : 0;
    if (Delegates == null || slot == 0 || Delegates[slot] == null) return;
    IntPtr pair = Ptr.Of(new KeyValue(key, value));
    try {
      Delegates[slot].DynamicInvoke(Ptr.Of(container), pair);
    } catch (TargetInvocationException e) {
      ExceptionDispatchInfo.Capture(e.InnerException).Throw();
    } finally {
      Ptr.Free(new HandleRef(null, pair));
    }
  }
}

/// <summary>
/// The native side of the container visitors: the delegates the game overrode, null otherwise.
/// A visitor returns false to stop the visit.
/// </summary>
public class ContainerVisitor {
  public Delegate[] Delegates;

  public bool Visit(Values container, bool intKeys) {
    foreach (string key in container.Keys.ToArray()) {
      object v = container.Get(key);
      float[] vec = v as float[];
      Values sub = v as Values;
      // The str-key visitor's slots: 0 int, 1 uint, 2 short, 3 ushort, 4 float, 5 double, 6 bool,
      // 7 string, 8-10 vectors, 11 str-key container, 12 int-key container; the int-key visitor
      // has ushort before short and the two container slots the other way round.
      int slot = v is int ? 0 : v is uint ? 1 : v is short ? (intKeys ? 3 : 2) : v is ushort ? (intKeys ? 2 : 3) : v is float ? 4
        : v is double ? 5 : v is bool ? 6 : v is string ? 7 : vec != null ? 6 + vec.Length : -1;
      object arg = v;
      if (sub != null) {
        bool asInt = sub.IntKeyed;
        slot = (asInt != intKeys) ? 12 : 11;
        if (Delegates[slot] == null) slot = slot == 11 ? 12 : 11;
        arg = Ptr.Of(sub);
      } else if (vec != null) {
        arg = Ptr.Of(new VectorValue(vec));
      }
      if (slot < 0 || Delegates == null || Delegates[slot] == null) continue;
      object k = intKeys ? (object)int.Parse(key) : key;
      if (!(bool)Delegates[slot].DynamicInvoke(k, arg)) return false;
    }
    return true;
  }
}

/// <summary>
/// The native CVector2/3/4.
/// </summary>
public class VectorValue {
  public float[] V;

  public VectorValue(float[] v) {
    V = v;
  }
}

/// <summary>
/// The native SStrKeyValuePair* that a listener gets.
/// </summary>
public class KeyValue {
  public string Key;
  public object Value;

  public KeyValue(string key, object value) {
    Key = key;
    Value = value;
  }
}

}
