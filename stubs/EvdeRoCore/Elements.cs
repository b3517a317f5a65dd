// Replacement of the absent native library EvdeRoCore: the element system and its define library.
namespace EvdeRo.Native {

using System.Collections.Generic;

/// <summary>A core object that loads itself from a value container (IStrKeyValueContainerPersist).</summary>
public interface IPersist {
  void LoadFromValues(Values values);
}

public class ElementSystem {
  public readonly DefineLibrary Library = new DefineLibrary();
}

/// <summary>
/// The element defines. A define in a library table is
/// { "Description": text, "Mix": [define, ...], "Properties": {name: default, ...}, "PropertyDescriptions": {name: text} }.
/// Each mixed define becomes a sub-container of the same name in the default values (a card's "Card" holds
/// "CardBaseInfo" and "CardAsset"); "Properties" sets the define's own values and overrides mixed ones.
/// </summary>
public class DefineLibrary : IPersist {
  readonly Dictionary<string, ElementDefine> defines = new Dictionary<string, ElementDefine>();

  /// <summary>Merges the defines of one library table into this library.</summary>
  public void LoadFromValues(Values values) {
    foreach (string name in values.Keys) {
      Values source = values.Sub(name);
      if (source != null) defines[name] = new ElementDefine(this, name, source);
    }
    // Mixed defines may come from another table, so defaults are worked out again on the next read.
    foreach (ElementDefine d in defines.Values) d.Reset();
  }

  public ElementDefine Get(string name) {
    ElementDefine d;
    defines.TryGetValue(name ?? "", out d);
    return d;
  }

  public void Clear() {
    defines.Clear();
  }
}

public class ElementDefine {
  public readonly string Name;
  public readonly Values Source = new Values();
  readonly DefineLibrary library;
  readonly Dictionary<string, PropertyDefine> properties = new Dictionary<string, PropertyDefine>();
  Values defaults;

  public ElementDefine(DefineLibrary library, string name, Values source) {
    this.library = library;
    Name = name;
    Source.CopyFrom(source, false);
  }

  public string Description {
    get { return Source.Str("Description"); }
  }

  public void Reset() {
    defaults = null;
  }

  /// <summary>The default values of an entity of this define.</summary>
  public Values Defaults {
    get {
      if (defaults != null) return defaults;
      Values d = new Values();
      Values mix = Source.Sub("Mix");
      if (mix != null) {
        foreach (string k in mix.Keys) {
          ElementDefine m = library.Get(mix.Str(k));
          Values sub = d.Add(mix.Str(k));
          if (m != null) sub.CopyFrom(m.Defaults, false);
        }
      }
      Values own = Source.Sub("Properties");
      if (own != null) Merge(d, own);
      defaults = d;
      return d;
    }
  }

  /// <summary>One of the define's own properties, null if it has none of that name.</summary>
  public PropertyDefine Property(string name) {
    Values own = Source.Sub("Properties");
    if (own == null || own.Get(name) == null) return null;
    PropertyDefine p;
    if (!properties.TryGetValue(name, out p)) {
      Values texts = Source.Sub("PropertyDescriptions");
      p = new PropertyDefine(name, texts == null ? "" : texts.Str(name));
      properties[name] = p;
    }
    return p;
  }

  static void Merge(Values target, Values from) {
    foreach (string k in from.Keys) {
      Values src = from.Sub(k), dst = target.Sub(k);
      if (src != null && dst != null) Merge(dst, src);
      else if (src != null) target.Add(k).CopyFrom(src, false);
      else target.Set(k, from.Get(k));
    }
  }
}

public class PropertyDefine {
  public readonly string Name, Description;

  public PropertyDefine(string name, string description) {
    Name = name;
    Description = description;
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  static ElementDefine ED(HandleRef self) { return Ptr.To<ElementDefine>(self); }

  // One object has one pointer, so a pointer is already its base class's pointer.
  public static IntPtr IElementDefineLibrary_SWIGUpcast(IntPtr p) { return p; }
  public static IntPtr IElementDefine_SWIGUpcast(IntPtr p) { return p; }
  public static IntPtr IElementPropertyDefine_SWIGUpcast(IntPtr p) { return p; }

  public static IntPtr getElementSystem() { return Ptr.Of(Core.Instance.Elements); }
  public static IntPtr IElementSystem_getDefineLibrary(HandleRef self) { return Ptr.Of(Ptr.To<ElementSystem>(self).Library); }
  public static void IStrKeyValueContainerPersist_loadFromValues(HandleRef self, HandleRef values) { Ptr.To<IPersist>(self).LoadFromValues(V(values)); }
  public static IntPtr IElementDefineLibrary_getElementDefine(HandleRef self, string name) { return Ptr.Of(Ptr.To<DefineLibrary>(self).Get(name)); }
  public static string IElementDefine_getName(HandleRef self) { return ED(self).Name; }
  public static string IElementDefine_getDescription(HandleRef self) { return ED(self).Description; }
  public static IntPtr IElementDefine_getPropertyDefaultValues(HandleRef self) { return Ptr.Of(ED(self).Defaults); }
  public static IntPtr IElementDefine_getProperty__SWIG_1(HandleRef self, string name) { return Ptr.Of(ED(self).Property(name)); }
  public static string IElementPropertyDefine_getDescription(HandleRef self) { return Ptr.To<PropertyDefine>(self).Description; }
}

}
