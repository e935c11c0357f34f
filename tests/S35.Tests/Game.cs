using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Puts the game's statics back to their values before its first start.</summary>
static class Game
{
    static readonly (FieldInfo field, object value)[] initial = Snapshot();

    static (FieldInfo, object)[] Snapshot()
    {
        var types = typeof(S35_main).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters).ToList();
        foreach (var t in types) RuntimeHelpers.RunClassConstructor(t.TypeHandle);
        return types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            .Where(f => !f.IsLiteral && !f.IsInitOnly)
            .Select(f => (f, Copy(f.GetValue(null)))).ToArray();
    }

    static object Copy(object value) => value is Array a ? a.Clone() : value;

    public static void Reset()
    {
        foreach (var (field, value) in initial) field.SetValue(null, Copy(value));
    }
}
