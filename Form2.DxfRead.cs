/*
 * DxfRead turns the DXF text in the settings into one record a line in Dxf_XYZ_text and counts
 * them in DXF_IntGyouCnt. It splits the text into group-code and value pairs, keeps those after
 * the ENTITIES marker, and groups them into one list for each entity, each list starting at a code
 * 0. A first pass over these lists finds the origin; a second pass shifts each entity and writes
 * it out through Record. Value, Number and Parse read one code from an entity's list and give ""
 * or 0 when the code is missing or cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// The key always holds two newlines, so it never equals this empty start value, and the
        /// first call always parses.
        /// </summary>
        private string dxfReadKey = "";     // 読込済みの 図面 と ずらし

        /// <summary>
        /// Turns the drawing in D_DxfText into the records PlotData_DXF_G17/G18/G19 parse, one a
        /// line: a kind character, then a x1 b y1 c z1 d x2 e y2 f z2 g and the tail of its kind
        /// (circle: cx h cy i 0 j r; arc: cx h cy i 0 j r k start l end in degrees; bulge: cx h cy
        /// j r m bulge). LINE gives 線, LWPOLYLINE and POLYLINE give 連 and 膨 (閉 and 尾 for the
        /// closing segment), CIRCLE 円 and ARC 弧. A CIRCLE or POINT on the layer
        /// D_DxfOriginName is the drawing's origin; the drawing is moved so that it sits at 0 0,
        /// then by D_DxfX/Y/Z. "DxfErase" or no drawing gives no records.
        /// </summary>
        public void DxfRead()
        {
            string dxf = Properties.Settings.Default.D_DxfText;
            string key = dxf + "\n" + Properties.Settings.Default.D_DxfOriginName + "\n" + Properties.Settings.Default.D_DxfX + " " + Properties.Settings.Default.D_DxfY + " " + Properties.Settings.Default.D_DxfZ;
            // Same drawing, origin layer and shift as last time: Dxf_XYZ_text and DXF_IntGyouCnt
            // are left as they are.
            if (key == dxfReadKey) return;
            dxfReadKey = key;
            // These are cleared before the empty check, so an empty drawing or "DxfErase" leaves
            // no records and a count of 0.
            Dxf_XYZ_text = "";
            DXF_IntGyouCnt = 0;
            if (dxf == "" || dxf == "DxfErase") return;

            // グループコードと値の組
            string[] lines = dxf.Replace("\r\n", "\n").Split('\n');
            List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
            // Lines are read two at a time. The first code line that is not an integer stops the
            // reading, and everything after it is lost; an odd last line is ignored.
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code;
                if (!int.TryParse(lines[i].Trim(), out code)) break;
                pairs.Add(new KeyValuePair<int, string>(code, lines[i + 1].Trim()));
            }
            // Without an ENTITIES marker there are no records, but the key is already stored, so
            // the same input is not read again.
            int at = pairs.FindIndex(p => p.Key == 2 && p.Value == "ENTITIES");
            if (at < 0) return;

            // 図形 毎に まとめる
            List<List<KeyValuePair<int, string>>> entities = new List<List<KeyValuePair<int, string>>>();
            for (int i = at + 1; i < pairs.Count; i++)
            {
                // Pairs that come before the first code 0 have no entity to join and are dropped.
                if (pairs[i].Key != 0) { if (entities.Count > 0) entities[entities.Count - 1].Add(pairs[i]); continue; }
                if (pairs[i].Value == "ENDSEC") break;
                entities.Add(new List<KeyValuePair<int, string>> { pairs[i] });
            }

            // 原点 レイヤ
            float originX = 0, originY = 0;
            foreach (List<KeyValuePair<int, string>> entity in entities)
            {
                // Only the first CIRCLE or POINT on the origin layer counts. If there is none, the
                // origin stays at 0 0 and the form3 label is not changed.
                if ((entity[0].Value == "CIRCLE" || entity[0].Value == "POINT") && Value(entity, 8) == Properties.Settings.Default.D_DxfOriginName)
                {
                    originX = Number(entity, 10);
                    originY = Number(entity, 20);
                    form3.F3_OriginLayerXY.Text = "図面基準 ：　X " + originX.ToString() + "  Y " + originY.ToString();
                    form3.F3_OriginLayerXY.ForeColor = System.Drawing.Color.Blue;
                    break;
                }
            }
            // Example: an origin at 100 50 with D_DxfX 10 and D_DxfY 0 gives a shift of -90 -50,
            // so the origin point lands on 10 0.
            float shiftX = Properties.Settings.Default.D_DxfX - originX;
            float shiftY = Properties.Settings.Default.D_DxfY - originY;
            float shiftZ = Properties.Settings.Default.D_DxfZ;

            StringBuilder records = new StringBuilder();
            for (int e = 0; e < entities.Count; e++)
            {
                List<KeyValuePair<int, string>> entity = entities[e];
                string kind = entity[0].Value;
                // A missing code 30 reads as 0, so z falls back to shiftZ.
                float z = Number(entity, 30) + shiftZ;
                if (kind == "LINE")
                {
                    Record(records, '線', Number(entity, 10) + shiftX, Number(entity, 20) + shiftY, z, Number(entity, 11) + shiftX, Number(entity, 21) + shiftY, Number(entity, 31) + shiftZ, "");
                }
                else if (kind == "CIRCLE" || kind == "ARC")
                {
                    float cx = Number(entity, 10) + shiftX, cy = Number(entity, 20) + shiftY, r = Number(entity, 40);
                    if (kind == "CIRCLE")
                    {
                        // The circle starts and ends at its rightmost point. Example: cx 0, cy 0,
                        // r 5 gives a5b0 and d5e0.
                        Record(records, '円', cx + r, cy, z, cx + r, cy, z, cx + "h" + cy + "i0j" + r);
                    }
                    else
                    {
                        // The angles are multiplied by PIs180I before Math.Cos and Math.Sin, which
                        // take radians.
                        float start = Number(entity, 50), end = Number(entity, 51);
                        Record(records, '弧', cx + r * (float)Math.Cos(start * PIs180I), cy + r * (float)Math.Sin(start * PIs180I), z,
                            cx + r * (float)Math.Cos(end * PIs180I), cy + r * (float)Math.Sin(end * PIs180I), z, cx + "h" + cy + "i0j" + r + "k" + start + "l" + end);
                    }
                }
                else if (kind == "LWPOLYLINE" || kind == "POLYLINE")
                {
                    // 頂点 { x, y, bulge }
                    List<float[]> vertices = new List<float[]>();
                    if (kind == "LWPOLYLINE")
                    {
                        // An LWPOLYLINE has one elevation in code 38, and every segment uses it.
                        z = Number(entity, 38) + shiftZ;
                        foreach (KeyValuePair<int, string> pair in entity)
                        {
                            // Each code 10 starts a new vertex, and the code 20 and 42 that follow
                            // fill it in. A vertex with no code 42 keeps a bulge of 0.
                            if (pair.Key == 10) vertices.Add(new float[] { Parse(pair.Value) + shiftX, 0, 0 });
                            else if (pair.Key == 20 && vertices.Count > 0) vertices[vertices.Count - 1][1] = Parse(pair.Value) + shiftY;
                            else if (pair.Key == 42 && vertices.Count > 0) vertices[vertices.Count - 1][2] = Parse(pair.Value);
                        }
                    }
                    else
                    {
                        // The vertices are the VERTEX entities that follow. This loop leaves e on
                        // the first entity that is not a VERTEX, and the outer e++ then steps past
                        // it.
                        for (e++; e < entities.Count && entities[e][0].Value == "VERTEX"; e++)
                        {
                            vertices.Add(new float[] { Number(entities[e], 10) + shiftX, Number(entities[e], 20) + shiftY, Number(entities[e], 42) });
                            // z ends up as the last vertex's code 30.
                            z = Number(entities[e], 30) + shiftZ;
                        }
                    }
                    // Bit 1 of code 70 marks a closed polyline. Open with n vertices gives n-1
                    // segments, and closed gives n. With no vertices there are no segments at all.
                    bool closed = ((int)Number(entity, 70) & 1) == 1;
                    int segments = closed ? vertices.Count : vertices.Count - 1;
                    for (int v = 0; v < segments; v++)
                    {
                        // The modulo wraps the closing segment from the last vertex back to vertex
                        // 0.
                        float[] s = vertices[v], t = vertices[(v + 1) % vertices.Count];
                        bool last = closed && v == segments - 1;
                        if (s[2] == 0)
                        {
                            Record(records, last ? '閉' : '連', s[0], s[1], z, t[0], t[1], z, "");
                        }
                        else
                        {
                            float cx = 0, cy = 0, r = 0;
                            // The bulge is nonzero here, so the arc's centre and radius come back
                            // through the ref arguments.
                            CENTER_XY_DXFPOLYLINE(s[0], s[1], t[0], t[1], s[2], ref cx, ref cy, ref r);
                            Record(records, last ? '尾' : '膨', s[0], s[1], z, t[0], t[1], z, cx + "h" + cy + "j" + r + "m" + s[2]);
                        }
                    }
                }
            }
            Dxf_XYZ_text = records.ToString();
        }

        private void Record(StringBuilder records, char kind, float x1, float y1, float z1, float x2, float y2, float z2, string tail)
        {
            records.Append(kind + "a" + x1 + "b" + y1 + "c" + z1 + "d" + x2 + "e" + y2 + "f" + z2 + "g" + tail + "\n");
            // DXF_IntGyouCnt is increased once for each record appended.
            DXF_IntGyouCnt++;
        }

        private static string Value(List<KeyValuePair<int, string>> entity, int code)
        {
            // Only the first pair with this code is used. When there is none, Find returns a
            // default pair whose Value is null, and the caller gets "".
            KeyValuePair<int, string> pair = entity.Find(p => p.Key == code);
            return pair.Value ?? "";
        }

        private static float Number(List<KeyValuePair<int, string>> entity, int code)
        {
            return Parse(Value(entity, code));
        }

        private static float Parse(string value)
        {
            float number;
            // Values are read with the invariant culture, so "." is always the decimal point.
            // Empty or unreadable text reads as 0.
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
        }
    }
}
