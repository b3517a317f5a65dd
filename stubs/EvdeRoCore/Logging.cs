// Replacement of the absent native library EvdeRoCore: the logger and the log outputs the game registers.
namespace EvdeRo.Native {

using System.Collections.Generic;
using System.Linq;

/// <summary>
/// One log output per output type (console, file, DB). A line goes once to each registered output object.
/// </summary>
public class Logger {
  public readonly Dictionary<int, Director> Outputs = new Dictionary<int, Director>();

  /// <summary>Writes a line to the console and sends it to print(string, ELoggerLevel) of each output.</summary>
  public void Log(string line, int level) {
    System.Console.WriteLine(line);
    foreach (Director output in Outputs.Values.Distinct().ToList()) output.Raise(1, line, level);
  }
}

}

namespace EvdeRo {

using System;
using System.Runtime.InteropServices;
using EvdeRo.Native;

partial class EvdeRoCorePINVOKE {
  public static void ILogger_registerLogOutput(HandleRef self, int type, HandleRef output) { Ptr.To<Logger>(self).Outputs[type] = Ptr.To<Director>(output); }
  public static void ILogger_unregisterLogOutput(HandleRef self, int type) { Ptr.To<Logger>(self).Outputs.Remove(type); }
  public static IntPtr new_ILogOutput() { return Ptr.Of(new Director()); }
  public static void ILogOutput_director_connect(HandleRef self, params Delegate[] delegates) { Ptr.To<Director>(self).Delegates = delegates; }
  public static void delete_ILogOutput(HandleRef self) { Ptr.Free(self); }
}

}
