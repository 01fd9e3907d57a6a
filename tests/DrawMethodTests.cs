/*
 * Calls the draw method once with fixed parameters and checks the single entity it leaves in the
 * stub's in-memory drawing: its eight vertices, its colour and its extended data.
 */
using Mrx.Plugin;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
    public class DrawMethodTests
    {
        [Fact]
        public void DrawsTheSolid()
        {
            var s = new Dictionary<string, string> { ["color"] = "Blue" };
            var d = new Dictionary<string, double>
            {
                ["KJH1"] = 1, ["KJH2"] = 2, ["KJL1"] = 1, ["KJL2"] = 4, ["KJW1"] = 1, ["KJW2"] = 2,
                ["a"] = 30, ["x"] = 10, ["y"] = 20, ["z"] = 30, ["北偏角"] = Math.PI * 5 / 6,
            };
            var method = new DrawMethod_FBT_ZT_KJ_0.DrawMethod_FBT_ZT_KJ_0().DrawMethod();
            Assert.Contains("FBT_ZT_KJ_0", method.DrawMethod);
            // Entity.Drawing is static and never cleared here, so Assert.Single holds only if
            // nothing else in the process has drawn first.
            method.Item2(s, d, new List<ulong>());

            // Turned a quarter turn, moved by (10, 20, 30).
            Entity solid = Assert.Single(Entity.Drawing).Value;
            // Coordinates are compared as text with at most three decimals, so 12.8038 and 12.804
            // match. The two groups of four (x = 13, then x = 9) come from the stub's LoftSolid,
            // which joins the profiles' vertices in order.
            Assert.Equal(new[]
            {
                "13 12.804 29", "13 12.804 27", "13 16.804 27", "13 16.804 29",
                "9 19.732 29", "9 19.732 27", "9 23.732 27", "9 23.732 29",
            }, solid.Vertices.Select(p => $"{p.X:0.###} {p.Y:0.###} {p.Z:0.###}"));
            // The string "Blue" is expected to become RGB 0, 0, 255.
            Assert.Equal(new[] { 0, 0, 255 }, solid.Color);
            // Every string parameter and every numeric parameter must appear in the extended data,
            // with numbers written by double.ToString(), so 30 becomes "30".
            Assert.Equal(s.Concat(d.ToDictionary(x => x.Key, x => x.Value.ToString())), solid.XData);
        }
    }
}
