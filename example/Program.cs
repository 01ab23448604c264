/*
 * Finds a type in the assembly that holds ServiceManager whose ProgId attribute, short name or
 * full name equals the first argument, and creates one instance of it with its parameterless
 * constructor. The remaining arguments are split at each "--" into calls, and every call runs on
 * that same instance, so state left by one call is seen by the next. Each call is matched to a
 * public method by name and argument count, its strings are converted to the parameter types, and
 * the result is printed through Show. The exit code is 2 for usage or an unknown class, 1 if any
 * call failed, and 0 otherwise.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZenlaZo.Example
{
    /// <summary>
    /// Does a COM host's part for the ZenlaZo library, which this machine cannot register:
    /// creates one class by its ProgId (or type name), then calls members on that one object by
    /// name with string arguments, as a late-bound caller does, and prints what each returns.
    /// Usage: ZenlaZo.Example.exe PROGID MEMBER [ARG...] [-- MEMBER [ARG...]]...
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: ZenlaZo.Example.exe PROGID MEMBER [ARG...] [-- MEMBER [ARG...]]...");
                return 2;
            }
            // When several types match, the first one that GetTypes yields is used.
            var type = typeof(ServiceManager).Assembly.GetTypes().FirstOrDefault(t =>
                t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == args[0]) || t.Name == args[0] || t.FullName == args[0]);
            if (type == null)
            {
                Console.WriteLine("No class has the ProgId " + args[0]);
                return 2;
            }
            var instance = Activator.CreateInstance(type);
            var failed = false;
            var rest = args.Skip(1).ToList();
            while (rest.Count > 0)
            {
                // Example: for args "X A 1 -- B", rest is [A, 1, --, B]; the first pass takes the
                // call [A, 1] and leaves [B], and the second pass takes [B] and leaves an empty
                // list, which ends the loop.
                var end = rest.IndexOf("--");
                var call = end < 0 ? rest : rest.Take(end).ToList();
                rest = end < 0 ? new System.Collections.Generic.List<string>() : rest.Skip(end + 1).ToList();
                // Only the name and the parameter count are compared, so among overloads of equal
                // arity the first one GetMethods returns is used, whatever its parameter types.
                var method = type.GetMethods().FirstOrDefault(m => m.Name == call[0] && m.GetParameters().Length == call.Count - 1);
                if (method == null)
                {
                    Console.WriteLine(call[0] + ": no such member with " + (call.Count - 1) + " arguments");
                    failed = true;
                    // rest has already been advanced past this call, so the loop moves on to the
                    // next call.
                    continue;
                }
                try
                {
                    // A string that cannot be converted to its parameter type throws here and is
                    // reported by the catch below, just like an error thrown by the member itself.
                    var values = method.GetParameters().Select((p, i) => Convert.ChangeType(call[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                    Console.WriteLine(call[0] + ": " + Show(method.Invoke(instance, values)));
                }
                catch (Exception e)
                {
                    while (e.InnerException != null) e = e.InnerException;
                    // Invoke wraps what the member throws in a TargetInvocationException, so the
                    // loop above reports the innermost exception instead.
                    Console.WriteLine(call[0] + ": ERROR " + e.GetType().Name + ": " + e.Message);
                    failed = true;
                }
            }
            return failed ? 1 : 0;
        }

        static string Show(object result)
        {
            if (result == null) return "(nothing)";
            // Decimal, DateTime and enum values are not primitive, so they are written as XML
            // along with all other objects.
            if (result is string || result.GetType().IsPrimitive) return Convert.ToString(result, CultureInfo.InvariantCulture);
            var writer = new StringWriter();
            new XmlSerializer(result.GetType()).Serialize(writer, result);
            return writer.ToString();
        }
    }
}
