/*
 * Runs one public instance method declared on TestDll, named by the first argument, and prints its
 * result. An unknown name or a wrong argument count prints the method names and returns 1.
 */
using System;
using System.Linq;
using System.Reflection;
using MyTestDll;

namespace Example
{
    /// <summary>
    /// Calls one public method of TestDll as a test station does, e.g.
    /// dotnet run --project example -- fnAdd 2 3
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            MethodInfo[] methods = typeof(TestDll).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // With overloads, only the first method of that name is checked against the argument
            // count.
            MethodInfo method = methods.FirstOrDefault(m => args.Length > 0 && m.Name == args[0]);
            if (method == null || method.GetParameters().Length != args.Length - 1)
            {
                Console.WriteLine("usage: METHOD ARG... where METHOD is one of " + string.Join(", ", methods.Select(m => m.Name)));
                return 1;
            }

            // Each string is converted to its parameter's type, so "2" becomes int 2 for fnAdd.
            // Text that cannot be converted throws.
            object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i + 1], p.ParameterType)).ToArray();
            Console.WriteLine(method.Invoke(new TestDll(), values));
            return 0;
        }
    }
}
