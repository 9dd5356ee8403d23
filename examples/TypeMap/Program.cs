// Registers the Symbol EMDK packages of the type map (006) as the runtime does at start, then looks up
// Java class names and prints the managed name each maps to (and whether a loaded assembly defines it).
// Usage: [java-name ...]   (slash form, e.g. com/symbol/emdk/EMDKManager)
using System;
using System.Reflection;
using Java.Interop;

string[] names = args.Length > 0 ? args : new[]
{
    "com/symbol/emdk/EMDKManager",
    "com/symbol/emdk/barcode/ScannerConfig$AimType",
    "com/symbol/emdk/barcode/ScannerConfig$DecoderParams$UpcEanParams",
    "com/symbol/emdk/barcode/ScannerConfig$GridMatrixInverse",
    "com/symbol/emdk/barcode/ScannerConfig$GridMatrixMirror",
    "com/symbol/emdk/barcode/Scanner$NoSuchType",
};
TypeManager.RegisterAssembly(Assembly.Load("JavaInterop"));
foreach (var name in names)
{
    var type = TypeManager.GetJavaToManagedType(name, out var managed);
    Console.WriteLine($"{name} -> {managed ?? "(not mapped)"}{(managed != null && type == null ? " (type not loaded)" : "")}");
}
