/*
 * Runs the native engine with no window: value lookup on an interpolation, and the editor
 * calculations that map time and value to a pixel panel and turn mouse events into picking,
 * dragging, panning and zooming. Each test builds its points from a flat float list, gives them to
 * a fresh PG_EditorCalculations, sets a panel size and zooms to extents before it uses any screen
 * coordinate. Mouse positions come from ToScreenX and ToScreenY, so the tests hold for whatever
 * scale the zoom picks.
 */
using System;
using P_IOLibCpp;
using Xunit;

namespace P_GUI.Tests
{
    /// <summary> The engine rules the dialog rests on: the value at a time, the view transform, picking, dragging, panning, zooming. </summary>
    /// 
    public unsafe class EngineTests
    {
        /// <summary> An interpolation through points given as t, x, y, z, t, x, ... </summary>
        /// 
        private static PU_VertexInterpolation* Interpolation(params float[] p_afPoints)
        {
            // Every four floats make one point, so 12 floats give 3 points.
            PU_VertexInterpolation* pInterpolation = PU_VertexInterpolation.Create("test", 0, 1, (uint)p_afPoints.Length / 4);
            int i;

            // Writes through the address of t as the first of four adjacent floats, so i % 4 picks
            // t, x, y or z: float 5 lands in points[1].x. This needs t, x, y and z laid out in
            // that order.
            for (i = 0; i < p_afPoints.Length; i++)
            {
                (&pInterpolation->points[i / 4].t)[i % 4] = p_afPoints[i];
            }

            return pInterpolation;
        }

        [Fact]
        public void ValueAtATimeIsACatmullRomCurveStraightBetweenTwoAndFlatOutside()
        {
            PU_VertexInterpolation* pCurve = Interpolation(0, 0, 5, 0, 1, 1, 5, 0, 2, 0, 5, 0);
            PU_VertexInterpolation* pLine = Interpolation(0, 0, 0, 0, 4, 8, 0, 0);

            // 0.625 matches a Catmull-Rom segment from x 0 to 1 whose missing outer neighbour is
            // the first point mirrored to -1: half of (2 × 0.5 + 2 × 0.25 − 2 × 0.125).
            Assert.Equal(0.625f, pCurve->GetValue(0.5f, 0), 5);
            Assert.Equal(1.0f, pCurve->GetValue(1.0f, 0), 5);
            Assert.Equal(5.0f, pCurve->GetValue(1.3f, 1), 5);
            // Times before the first point and after the last hold the end values, 0 here, instead
            // of extending the curve.
            Assert.Equal(0.0f, pCurve->GetValue(-3.0f, 0), 5);
            Assert.Equal(0.0f, pCurve->GetValue(7.0f, 0), 5);
            // With two points the curve is a straight line: time 1 is a quarter of the way to t 4,
            // so 8 × 0.25 = 2.
            Assert.Equal(2.0f, pLine->GetValue(1.0f, 0), 5);
            Assert.Equal(6.0f, pLine->GetValue(3.0f, 0), 5);
        }

        [Fact]
        public void ViewMapsTimeRightAndValueUpAndBack()
        {
            PG_EditorCalculations* pCalculations = PG_EditorCalculations.Create();

            pCalculations->SetInterpolation(Interpolation(0, 0, 0, 0, 10, 10, 0, 0));
            pCalculations->SetSize(200, 100);
            pCalculations->ZoomToExtends(true, false, false);

            Assert.True(pCalculations->ToScreenX(10) > pCalculations->ToScreenX(0));
            // Larger values sit higher on screen, so their screen Y is smaller.
            Assert.True(pCalculations->ToScreenY(10) < pCalculations->ToScreenY(0));
            Assert.InRange(pCalculations->ToScreenX(0), 0, 200);
            Assert.InRange(pCalculations->ToScreenY(10), 0, 100);
            Assert.Equal(7.5f, pCalculations->ToTime(pCalculations->ToScreenX(7.5f)), 3);
            Assert.Equal(-2.0f, pCalculations->ToValue(pCalculations->ToScreenY(-2.0f)), 3);
        }

        [Fact]
        public void MousePicksShownPointsDragsBetweenNeighboursPansAndZoomsAboutTheCursor()
        {
            PG_EditorCalculations* pCalculations = PG_EditorCalculations.Create();
            PU_VertexInterpolation* pInterpolation = Interpolation(0, 0, 0, 0, 5, 4, 8, 0, 10, 0, 0, 0);
            float fTime;
            float fValue;
            float fWidth;

            pCalculations->SetInterpolation(pInterpolation);
            pCalculations->SetSize(400, 200);
            pCalculations->ZoomToExtends(true, true, true);

            // The Y point is hidden: nothing is picked there, and the mouse pans nothing with the left button.
            pCalculations->MouseDown((int)pCalculations->ToScreenX(5), (int)pCalculations->ToScreenY(8), 1u, true, false, true);
            Assert.True(pCalculations->GetSelectedPoint() == null);
            pCalculations->MouseUp(1u);

            // Three pixels right of and above the point still pick it once the Y flag is on; axis
            // 1 is the Y curve, the one holding value 8.
            pCalculations->MouseDown((int)pCalculations->ToScreenX(5) + 3, (int)pCalculations->ToScreenY(8) - 3, 1u, true, true, true);
            Assert.True(pCalculations->GetSelectedPoint() == &pInterpolation->points[1]);
            Assert.Equal(1, pCalculations->GetSelectedAxis());
            // Dragging to time 12 stops at 10, the right neighbour's time. The value follows the
            // cursor to 6, within a whole unit because pixels round, and x stays because only the
            // picked axis moves.
            pCalculations->MouseMove((int)pCalculations->ToScreenX(12), (int)pCalculations->ToScreenY(6), false);
            Assert.Equal(10.0f, pInterpolation->points[1].t);
            Assert.Equal(6.0f, pInterpolation->points[1].y, 0);
            Assert.Equal(4.0f, pInterpolation->points[1].x);
            pCalculations->MouseUp(1u);
            pCalculations->MouseMove(0, 0, false);
            Assert.Equal(10.0f, pInterpolation->points[1].t);

            fTime = pCalculations->ToTime(100);
            // Button 4 pans: the time under x 100 must sit under x 150 after the mouse moves 50
            // pixels right.
            pCalculations->MouseDown(100, 50, 4u, true, true, true);
            pCalculations->MouseMove(150, 50, false);
            Assert.Equal(fTime, pCalculations->ToTime(150), 3);
            pCalculations->MouseUp(4u);

            fTime = pCalculations->ToTime(120);
            fValue = pCalculations->ToValue(70);
            fWidth = pCalculations->ToScreenX(10) - pCalculations->ToScreenX(0);
            // One wheel notch of 120 zooms about the cursor: the time and value under (120, 70)
            // stay put, while the span from t 0 to 10 grows by 1 / 0.8, so 200 pixels would become
            // 250.
            pCalculations->MouseWheel(120, 70, 120);
            Assert.Equal(fTime, pCalculations->ToTime(120), 3);
            Assert.Equal(fValue, pCalculations->ToValue(70), 3);
            Assert.Equal(fWidth / 0.8f, pCalculations->ToScreenX(10) - pCalculations->ToScreenX(0), 2);
        }
    }
}
