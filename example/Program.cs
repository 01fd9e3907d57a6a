/*
 * Runs a draw method from the command line and prints what it drew. The first argument names the
 * method, and each later key=value argument becomes a numeric or a string parameter. After the
 * method runs, every entity in the shared static drawing is printed with its colour, vertices and
 * extended data.
 */
using Mrx.Plugin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            var s = new Dictionary<string, string>();
            var d = new Dictionary<string, double>();
            // Skip(1) leaves out the method name. Splitting into at most two parts keeps any later
            // '=' in the value, so "name=a=b" gives key "name" and value "a=b".
            foreach (string[] pair in args.Skip(1).Select(arg => arg.Split(new[] { '=' }, 2)))
            {
                // Text that parses as a double goes to d and everything else goes to s, so "x=10"
                // sets d["x"] = 10 and "color=Blue" sets s["color"]. A repeated key keeps its last
                // value.
                if (double.TryParse(pair[1], out double value))
                {
                    d[pair[0]] = value;
                }
                else
                {
                    s[pair[0]] = pair[1];
                }
            }
            var method = new DrawMethod_FBT_ZT_KJ_0.DrawMethod_FBT_ZT_KJ_0().DrawMethod();
            // The first tuple element lists the method names this plug-in accepts.
            if (!method.DrawMethod.Contains(args[0]))
            {
                Console.WriteLine("No draw method " + args[0]);
                return;
            }
            // The unnamed second tuple element is the drawing action, and it gets both parameter
            // dictionaries and an empty id list.
            method.Item2(s, d, new List<ulong>());
            foreach (var item in Entity.Drawing)
            {
                Console.WriteLine($"{item.Key}: colour {string.Join(",", item.Value.Color)}");
                Console.WriteLine(string.Join("\n", item.Value.Vertices.Select(p => $"({p.X:F3}, {p.Y:F3}, {p.Z:F3})")));
                Console.WriteLine(string.Join("\n", item.Value.XData));
            }
        }
    }
}
