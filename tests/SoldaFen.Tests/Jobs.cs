/*
 * Everything goes through reflection on the contract type T. Argument arrays are built from
 * parameter names and a seed, passed to MethodInfo.Invoke, and read again afterwards, since Invoke
 * writes ref parameters back into the same array. Crud relies on the id being the edit method's
 * first parameter and the error text being the last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace SoldaFen.Tests
{
    // Calls a contract's operations with values made from each parameter's name and a seed, and checks what the
    // list operations give back against them.
    public static class Jobs
    {
        public static object Value(Type type, string name, int seed)
        {
            // A ref parameter such as ref int id is generated as its element type.
            if (type.IsByRef) type = type.GetElementType();
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return name + seed;
            // Example: seed 2 and name "qty" give 2*10 + 3%7 = 23. The name term lets two int
            // parameters of one call differ.
            if (type == typeof(int)) return seed * 10 + name.Length % 7;
            if (type == typeof(decimal)) return seed + 0.25m;
            // The seed becomes the day in April 2024, so only seeds 1 to 30 give a date.
            if (type == typeof(DateTime)) return new DateTime(2024, 4, seed, 10, 30, 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                // A List<X> parameter gets two X items, with every property filled from its own
                // name, using seed and seed+1.
                var list = (IList)Activator.CreateInstance(type);
                for (int i = 0; i < 2; i++)
                {
                    var item = Activator.CreateInstance(type.GetGenericArguments()[0]);
                    foreach (var p in item.GetType().GetProperties())
                        p.SetValue(item, Value(p.PropertyType, p.Name, seed + i));
                    list.Add(item);
                }
                return list;
            }
            // Any other type, such as bool, double or a single object, gets null.
            return null;
        }

        public static object[] Args<T>(string method, int seed, params object[] set)
        {
            var parameters = typeof(T).GetMethod(method).GetParameters();
            var args = parameters.Select(p => p.Name == "errorDesc" ? null : Value(p.ParameterType, p.Name, seed)).ToArray();
            // set holds name/value pairs, e.g. ("status", "A") forces that parameter to "A". A
            // name that no parameter has is ignored, and an odd count throws on set[i + 1].
            for (int i = 0; i < set.Length; i += 2)
            {
                int index = Array.FindIndex(parameters, p => p.Name == (string)set[i]);
                if (index >= 0) args[index] = set[i + 1];
            }
            return args;
        }

        public static object Call<T>(T client, string method, object[] args) => typeof(T).GetMethod(method).Invoke(client, args);

        /// <summary>
        /// The error description must be the last parameter. After Invoke it holds whatever the
        /// service wrote back.
        /// </summary>
        public static string Error(object[] args) => (string)args[args.Length - 1];

        // The list's row whose id is the given one carries the values the call passed under the same names.
        public static object Check<T>(IEnumerable rows, string idName, int id, string method, object[] args)
        {
            // Single throws when no row, or more than one row, carries the id. The id property
            // must be an int, or the cast throws.
            var row = rows.Cast<object>().Single(r => (int)Property(r, idName).GetValue(r) == id);
            var parameters = typeof(T).GetMethod(method).GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                var property = Property(row, parameters[i].Name);
                // Skipped are parameters with no matching property, the id itself, list arguments
                // and errorDesc. object.Equals needs the same runtime type, so an int 23 against a
                // long 23 fails.
                if (property != null && parameters[i].Name != idName && !(args[i] is IList) && parameters[i].Name != "errorDesc")
                    Assert.True(Equals(args[i], property.GetValue(row)), parameters[i].Name + ": " + args[i] + " != " + property.GetValue(row));
            }
            return row;
        }

        static PropertyInfo Property(object row, string name) =>
            row.GetType().GetProperties().FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));

        // Create two records, edit the first, list them all and check both; an edit of a missing id is refused.
        public static int[] Crud<T>(T client, string create, string edit, string list, string idName, params object[] set)
        {
            var ids = new int[2];
            var created = new object[2][];
            for (int n = 0; n < 2; n++)
            {
                created[n] = Args<T>(create, n + 1, set);
                int result = (int)Call(client, create, created[n]);
                Assert.True(result >= 0, create + ": " + Error(created[n]));
                var parameters = typeof(T).GetMethod(create).GetParameters();
                // The first ref int parameter is taken to carry the new id; if there is none, the
                // return value itself is the id.
                int outIndex = Array.FindIndex(parameters, p => p.ParameterType == typeof(int).MakeByRefType());
                ids[n] = outIndex >= 0 ? (int)created[n][outIndex] : result;
                Assert.True(ids[n] > 0, create + " gave no id");
            }
            var edited = Args<T>(edit, 3, set);
            // The edit method's first parameter must be the id. Seed 3 makes the other generated
            // fields differ from both creates.
            edited[0] = ids[0];
            Assert.True((int)Call(client, edit, edited) >= 0, edit + ": " + Error(edited));
            // List filters are blanked so that every record comes back: strings become "", ints
            // become 0, and other values stay as generated for seed 0.
            var rows = (IEnumerable)Call(client, list, Args<T>(list, 0).Select(a => a is string ? "" : a is int ? (object)0 : a).ToArray());
            Check<T>(rows, idName, ids[0], edit, edited);
            Check<T>(rows, idName, ids[1], create, created[1]);

            var missing = Args<T>(edit, 3, set);
            // 999999 is assumed to be an id that no record has, so the edit must fail with exactly
            // this message.
            missing[0] = 999999;
            Assert.True((int)Call(client, edit, missing) < 0);
            Assert.Equal("Record not found", Error(missing));
            return ids;
        }
    }
}
