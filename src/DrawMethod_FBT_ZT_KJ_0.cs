/*
 * Builds one slanted box-shaped solid from named sizes and registers it under the name
 * FBT_ZT_KJ_0. CreateObj makes two rectangular profiles in parallel planes, lofts them into a
 * solid and deletes the profiles. It then rotates the solid about Z, moves it to (x, y, z), copies
 * every entry of s and d onto it as extended data, and sets its colour.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI.WebControls;
using Point = Mrx.Plugin.Point;

namespace DrawMethod_FBT_ZT_KJ_0
{
    public class DrawMethod_FBT_ZT_KJ_0 : IDrawMethod
    {
        public (string[] DrawMethod, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return (new string[] { "FBT_ZT_KJ_0" }, CreateObj);
        }
        void CreateObj(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            // Each key read from d must be present, or the indexer throws KeyNotFoundException.
            double KJH1 = d["KJH1"];
            double KJH2 = d["KJH2"];
            double KJL1 = d["KJL1"];
            double KJL2 = d["KJL2"];
            double KJW1 = d["KJW1"];
            double KJW2 = d["KJW2"];
            // a is read in degrees. At a = 90° the sine is 1 and tan(π/2 − a) is 0, so AXB1 =
            // KJW2, mm = nn = KJW1, and the solid is a straight box.
            double a = d["a"] * Math.PI / 180;
            double AXB2 = KJW1 / Math.Sin(a);
            double AXB1 = KJW2 / Math.Sin(a);
            double mm = AXB2 - KJL1 * Math.Tan(Math.PI / 2 - a);
            // nn − mm equals KJL2·cot(a), the sideways shift over the full KJL2 between the two
            // profile planes.
            double nn = AXB2 + (KJL2 - KJL1) * Math.Tan(Math.PI / 2 - a);
            double X = d["x"];
            double Y = d["y"];
            double Z = d["z"];
            double BP = d["北偏角"] + a - Math.PI / 2;

            Point[] pts = new Point[4];
            // Both rectangles span z from -KJH1 down to -(KJH1+KJH2) and are AXB1 wide in x. This
            // one lies in plane y = -(KJL2−KJL1), and pts2 lies in y = KJL1.
            pts[0] = new Point(-nn, -(KJL2 - KJL1), -KJH1);
            pts[1] = new Point(-nn, -(KJL2 - KJL1), -(KJH1 + KJH2));
            pts[2] = new Point(-(nn - AXB1), -(KJL2 - KJL1), -(KJH1 + KJH2));
            pts[3] = new Point(-(nn - AXB1), -(KJL2 - KJL1), -KJH1);

            Point[] pts2 = new Point[4];
            pts2[0] = new Point(-mm, KJL1, -KJH1);
            pts2[1] = new Point(-mm, KJL1, -(KJH1 + KJH2));
            pts2[2] = new Point(-(mm - AXB1), KJL1, -(KJH1 + KJH2));
            pts2[3] = new Point(-(mm - AXB1), KJL1, -KJH1);

            //创建实体
            ulong plId1 = CCreateObject.CreatePline(ref pts[0], 4, true);
            ulong plId2 = CCreateObject.CreatePline(ref pts2[0], 4, true);
            ulong[] ids = new ulong[] { plId1, plId2 };
            //放样生成实体
            ulong id = CCreateObject.LoftSolid(ref ids[0], 2);
            // The profiles are deleted only after LoftSolid has used them.
            CCreateObject.ObjectDelete(plId1);
            CCreateObject.ObjectDelete(plId2);
            //旋转
            CCreateObject.ObjectTransform_Z(id, BP);
            //移动
            CCreateObject.ObjectMove(id, new Point(), new Point(X, Y, Z));

            //将扩展数据写回
            foreach (var item in s)
            {
                Tools.AddXData(id, item.Key, item.Value);
            }

            //附加信息
            foreach (var item in d)
            {
                Tools.AddXData(id, item.Key, item.Value.ToString());
            }

            //修改模型颜色
            Color color = (Color)new WebColorConverter().ConvertFromString(s["color"]);
            Tools.SetObjectColor(id, color.R, color.G, color.B);

        }
    }
}
