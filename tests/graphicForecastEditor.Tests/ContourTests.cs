/*
 * Checks contour levels and contour drawing. infoofisoline is called directly on a bare layer,
 * while the drawing test compares the map's pixel buffer before and after turning on the 画等值线
 * property and refreshing.
 */
using System.Drawing;
using renvofen.micaps3;
using Xunit;

namespace graphicForecastEditor.Tests
{
    public class ContourTests
    {
        [Fact]
        public void LevelsAreRoundStepsOverTheValidValues()
        {
            graphicforecasteditorTestFormat.HaveTestFormat = true;
            classGFE layer = new classGFE();
            float cntrInt, spcval;
            float[] cntrVal;
            int contno;
            // 999.9 is left out as invalid, so the range is 12 to 27.5; with a step of 2 starting
            // at 12 the levels run 12, 14 … 26, eight in all, since 28 passes the maximum.
            layer.infoofisoline(new[] { 12.0f, 27.5f, 999.9f, 18.0f }, out cntrInt, out cntrVal, out contno, out spcval);
            Assert.Equal(2f, cntrInt);
            Assert.Equal(12f, spcval);
            Assert.Equal(8, contno);
            Assert.Equal(new[] { 12f, 14f, 16f, 18f, 20f, 22f, 24f, 26f }, cntrVal);
            // With no valid value there are no levels, and the array comes back empty rather than
            // null.
            layer.infoofisoline(new[] { 999.9f }, out cntrInt, out cntrVal, out contno, out spcval);
            Assert.Equal(0, contno);
            Assert.Empty(cntrVal);
        }

        [Fact]
        public void DrawWithContoursAddsLinesBetweenTheStations()
        {
            using (Fixture f = new Fixture())
            {
                // Cloned before the property changes, since the same buffer is redrawn in place.
                Bitmap plain = (Bitmap)f.Host.Map.ViewWidget.glControl.Buffer.Clone();
                C_GRAPHICFORECASTEDITOR_Property property = (C_GRAPHICFORECASTEDITOR_Property)f.Host.Layer.GetPropertyInstance();
                property.画等值线 = true;
                f.Host.Map.GraphicsData.Refresh();
                float x1, y1, x2, y2;
                f.Host.Map.ScrTY(116.47f, 39.80f, out x1, out y1);
                f.Host.Map.ScrTY(117.07f, 39.08f, out x2, out y2);
                int changed = 0;
                // The box spans from the first station's screen point to the second; the loops
                // only run if the second lies right of and below the first, otherwise changed
                // stays 0 and the test fails.
                for (int i = (int)x1; i < x2; i++)
                    for (int j = (int)y1; j < y2; j++)
                        if (plain.GetPixel(i, j) != f.Host.Map.ViewWidget.glControl.Buffer.GetPixel(i, j)) changed++;
                Assert.True(changed > 50);
                property.画等值线 = false;
                f.Host.Map.GraphicsData.Refresh();
                // Turning the property off must restore the plain image's pixel at the box's
                // midpoint.
                Assert.Equal(plain.GetPixel((int)(x1 + x2) / 2, (int)(y1 + y2) / 2), f.Host.Map.ViewWidget.glControl.Buffer.GetPixel((int)(x1 + x2) / 2, (int)(y1 + y2) / 2));
            }
        }
    }
}
