// Stand-in for the CAD system's plug-in API: keeps the drawing in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mrx.Plugin
{
    public struct Point
    {
        public double X, Y, Z;

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public class Entity
    {
        public static Dictionary<ulong, Entity> Drawing = new Dictionary<ulong, Entity>();
        static ulong lastId;
        public Point[] Vertices;
        public Dictionary<string, string> XData = new Dictionary<string, string>();
        public int[] Color;

        internal static ulong Add(Point[] vertices)
        {
            Drawing[++lastId] = new Entity { Vertices = vertices };
            return lastId;
        }

        internal void Map(Func<Point, Point> f)
        {
            Vertices = Vertices.Select(f).ToArray();
        }
    }

    public static class CCreateObject
    {
        public static unsafe ulong CreatePline(ref Point first, int count, bool closed)
        {
            fixed (Point* p = &first)
            {
                return Entity.Add(Read(p, count));
            }
        }

        public static unsafe ulong LoftSolid(ref ulong first, int count)
        {
            fixed (ulong* p = &first)
            {
                return Entity.Add(Read(p, count).SelectMany(id => Entity.Drawing[id].Vertices).ToArray());
            }
        }

        static unsafe T[] Read<T>(T* p, int count) where T : unmanaged
        {
            T[] items = new T[count];
            for (int i = 0; i < count; i++)
            {
                items[i] = p[i];
            }
            return items;
        }

        public static void ObjectDelete(ulong id) => Entity.Drawing.Remove(id);

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            Entity.Drawing[id].Map(p => new Point(p.X * c - p.Y * s, p.X * s + p.Y * c, p.Z));
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            Entity.Drawing[id].Map(p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z));
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => Entity.Drawing[id].XData[key] = value;

        public static void SetObjectColor(ulong id, int r, int g, int b) => Entity.Drawing[id].Color = new[] { r, g, b };
    }
}
