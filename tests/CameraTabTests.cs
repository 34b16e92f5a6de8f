/*
 * xUnit tests of the interpolation editor dialog's Camera tab that raise its event handlers
 * directly, then check control text, the engine's interpolations and cameras through ModuleC, and
 * the paths file written by saving. Each test opens its own dialog through TestDialog in a using
 * block, so the dialog is disposed even when an assertion fails. AnswerCreate wraps one Create
 * Camera press so that any message box it shows is answered OK and recorded.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using P_IOLibCpp;
using Xunit;

namespace P_GUI.Tests
{
    /// <summary> The Camera tab: choosing and editing a camera, creating one, sampling the renderer's camera. </summary>
    /// 
    public unsafe class CameraTabTests
    {
        [Fact]
        public void ChoosingACameraShowsItAndItsInterpolationsAndSaveWritesItsTimes()
        {
            using (PG_InterpolationEditorDialog pDialog = TestDialog.Open())
            {
                ComboBox pCameras = pDialog.Get<ComboBox>("cameraComboBox");
                ComboBox pInterpolations = pDialog.Get<ComboBox>("cameraInterpolationComboBox");

                // The camera list is expected to hold the file's two cameras after the drop-down
                // handler runs, in the order flyby, intro.
                pDialog.Raise("cameraComboBox_DropDown", EventArgs.Empty);
                Assert.Equal(new[] { "flyby", "intro" }, pCameras.Items.Cast<String>());

                // Selecting a camera should show its times, its two interpolations and the line
                // that PR_AnimatedCamera.GetDebugString builds, and should enable the
                // interpolation list and the zoom button.
                pCameras.SelectedItem = "intro";
                Assert.Equal("0", pDialog.Get<TextBox>("cameraStartTimeTextBox").Text);
                Assert.Equal("10", pDialog.Get<TextBox>("cameraEndTimeTextBox").Text);
                Assert.Equal(new[] { "intro camera position", "intro camera target" }, pInterpolations.Items.Cast<String>());
                Assert.True(pInterpolations.Enabled && pDialog.Get<Button>("cameraZoomExtendsButton").Enabled);
                Assert.Equal("intro [0 - 10]: position intro camera position, target intro camera target", pDialog.Get<TextBox>("cameraDebugStringTextBox").Text);

                pInterpolations.SelectedItem = "intro camera target";
                Assert.StartsWith("intro camera target [0 - 10]:", pDialog.Get<TextBox>("debugStringTextBox").Text);

                // The start time is made unreadable while the end time changes to 12; the saved
                // file is expected to keep start 0 and write end 12.
                pDialog.Get<TextBox>("cameraEndTimeTextBox").Text = "12";
                pDialog.Get<TextBox>("cameraStartTimeTextBox").Text = "x";
                pDialog.Raise("cameraSaveButton_Click", EventArgs.Empty);
                Assert.Contains("<camera name=\"intro\" start=\"0\" end=\"12\"", File.ReadAllText(TestDialog.PathsFile));
            }
        }

        [Fact]
        public void CreateCameraAddsStraightInterpolationsOrSaysWhichFieldIsWrong()
        {
            using (PG_InterpolationEditorDialog pDialog = TestDialog.Open())
            {
                PU_VertexInterpolation* pPosition;

                // Times 2 to 6 with a slicing of 4 give 5 points one second apart. Point 1 at t 3
                // holds (1, 2, 0), a quarter of the way along a straight line from the origin to
                // (4, 8, 0).
                pDialog.Get<TextBox>("cameraNewStartTimeTextBox").Text = "2";
                pDialog.Get<TextBox>("cameraNewEndTimeTextBox").Text = "6";
                pDialog.Get<TextBox>("cameraNewEndPosTextBox").Text = "4 8 0";
                pDialog.Get<TextBox>("cameraNewTargetStartPosTextBox").Text = "1 1 1";
                pDialog.Get<TextBox>("cameraNewTargetEndPosTextBox").Text = "1 1 1";
                pDialog.Get<TextBox>("timeSlicingTextBox").Text = "4";
                pDialog.Raise("cameraCreateButton_Click", EventArgs.Empty);

                // The new camera is expected to be named camera1, with its interpolations named
                // after it.
                pPosition = ModuleC.FindInterpolation("camera1 position");
                Assert.Equal(5u, pPosition->count);
                Assert.Equal(new[] { 3.0f, 1.0f, 2.0f, 0.0f }, new[] { pPosition->points[1].t, pPosition->points[1].x, pPosition->points[1].y, pPosition->points[1].z });
                Assert.Equal(new[] { 6.0f, 4.0f, 8.0f, 0.0f }, new[] { pPosition->points[4].t, pPosition->points[4].x, pPosition->points[4].y, pPosition->points[4].z });
                Assert.Equal("camera1", pDialog.Get<ComboBox>("cameraComboBox").SelectedItem);
                Assert.Contains("camera1 target", pDialog.Get<ComboBox>("interpolationComboBox").Items.Cast<String>());
                // Only the save button is expected to write the new camera and its interpolation
                // names to the file.
                pDialog.Raise("saveButton_Click", EventArgs.Empty);
                Assert.Contains("<camera name=\"camera1\" start=\"2\" end=\"6\" position=\"camera1 position\" target=\"camera1 target\" />", File.ReadAllText(TestDialog.PathsFile));

                // An empty field and a field with only two numbers should each be refused with one
                // message box, recorded as Create Camera.
                foreach (String sUnreadable in new[] { "", "1 2" })
                {
                    pDialog.Get<TextBox>("cameraNewEndPosTextBox").Text = sUnreadable;
                    Assert.Equal(new[] { "Create Camera" }, AnswerCreate(pDialog));
                }
                pDialog.Get<TextBox>("cameraNewEndPosTextBox").Text = "4 8 0";
                // A fractional slicing is refused as well. The count of 3 is the file's two
                // cameras plus camera1, so none of the refused presses added a camera.
                pDialog.Get<TextBox>("timeSlicingTextBox").Text = "1.5";
                Assert.Equal(new[] { "Create Camera" }, AnswerCreate(pDialog));
                Assert.Equal(3u, ModuleCSharp.toPointerXmlPaths(ModuleC.GetXmlPaths())->cameraCount);
            }
        }

        /// <summary> Presses Create Camera and answers the message box it shows. </summary>
        /// 
        private static String[] AnswerCreate(PG_InterpolationEditorDialog p_pDialog)
        {
            System.Collections.Generic.List<String> asAsked = new System.Collections.Generic.List<String>();

            using (TestDialog.AnswerMessageBox(DialogResult.OK, asAsked))
            {
                p_pDialog.Raise("cameraCreateButton_Click", EventArgs.Empty);
            }

            return asAsked.ToArray();
        }

        [Fact]
        public void SampleButtonsPutTheRenderersCameraPositionIntoTheirBoxes()
        {
            // One interpolation stays at (1, 2.5, -3) and one camera spans 0 to 100000.
            // PR_Renderer.GetCurrentTime returns the elapsed seconds modulo 100000, which always
            // falls inside that span, so GetCurrentCamera finds this camera.
            using (PG_InterpolationEditorDialog pDialog = TestDialog.Open(
                "<paths><annotation><interpolation name=\"still\" start=\"0\" end=\"1\">" +
                "<point t=\"0\" x=\"1\" y=\"2.5\" z=\"-3\" /><point t=\"1\" x=\"1\" y=\"2.5\" z=\"-3\" /></interpolation></annotation>" +
                "<camera name=\"still\" start=\"0\" end=\"100000\" position=\"still\" target=\"still\" /></paths>"))
            {
                // The expected text is formatted with the current culture, so the test holds
                // whatever decimal separator that culture uses.
                String sExpected = String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} {1} {2}", 1.0f, 2.5f, -3.0f);
                int i;

                // Each of the four sample buttons should put the same still position into its own
                // box.
                for (i = 1; i <= 4; i++)
                {
                    pDialog.Raise("samplePosButton" + i + "_Click", EventArgs.Empty);
                }

                Assert.Equal(sExpected, pDialog.Get<TextBox>("cameraNewStartPosTextBox").Text);
                Assert.Equal(sExpected, pDialog.Get<TextBox>("cameraNewEndPosTextBox").Text);
                Assert.Equal(sExpected, pDialog.Get<TextBox>("cameraNewTargetStartPosTextBox").Text);
                Assert.Equal(sExpected, pDialog.Get<TextBox>("cameraNewTargetEndPosTextBox").Text);
            }
        }
    }
}
