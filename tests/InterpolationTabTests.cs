/*
 * Drives the Interpolations dialog as a user would, through the TestDialog helpers. Each test
 * opens a fresh dialog over a temporary copy of the sample paths file. It sets controls or calls
 * named handlers, then reads controls back, counts coloured pixels in the rendered visualisation
 * or reads the saved file. Because every Open copies the sample again, a save in one test never
 * reaches the next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using P_IOLibCpp;
using Xunit;

namespace P_GUI.Tests
{
    /// <summary> The Interpolations tab: start, the interpolation list, viewing, editing, saving and closing. </summary>
    /// 
    public unsafe class InterpolationTabTests
    {
        /// <summary>
        /// The sample file's interpolation names in list order; the first test compares the whole
        /// sequence, so the order matters.
        /// </summary>
        private static readonly String[] s_asSampleNames =
        {
            "flyby camera position", "flyby camera target", "intro camera position", "intro camera target", "light orbit"
        };

        [Fact]
        public void StartWithoutFileSaysHowAndOnAFileListsEveryInterpolation()
        {
            StringWriter pOutput = new StringWriter();
            TextWriter pConsole = Console.Out;

            // Without arguments Main returns 1 and prints a usage line naming a paths file.
            // Console.Out is restored in finally so that a failing call does not swallow later
            // output.
            Console.SetOut(pOutput);
            try
            {
                Assert.Equal(1, PG_Program.Main(new String[0]));
            }
            finally
            {
                Console.SetOut(pConsole);
            }
            Assert.Contains("<paths file>", pOutput.ToString());

            using (PG_InterpolationEditorDialog pDialog = TestDialog.Open())
            {
                Assert.Equal(s_asSampleNames, pDialog.Get<ComboBox>("interpolationComboBox").Items.Cast<String>());
                Assert.NotNull(pDialog.Icon);
            }
        }

        [Fact]
        public void SearchKeepsNamesHoldingEveryWord()
        {
            using (PG_InterpolationEditorDialog pDialog = TestDialog.Open())
            {
                ComboBox pComboBox = pDialog.Get<ComboBox>("interpolationComboBox");

                // Matching ignores case and word order: each word must appear somewhere in a name.
                // Setting Text from code does not raise TextUpdate, so the test calls its handler
                // directly.
                pComboBox.Text = "Position camera";
                pDialog.Raise("interpolationComboBox_TextUpdate", EventArgs.Empty);

                Assert.Equal(new[] { "flyby camera position", "intro camera position" }, pComboBox.Items.Cast<String>());
            }
        }

        [Fact]
        public void ChoosingAnInterpolationShowsItAndTheCheckBoxesHideCurves()
        {
            using (PG_InterpolationEditorDialog pDialog = TestDialog.Open())
            {
                // Setting SelectedItem loads the interpolation, which fills the time boxes and the
                // debug text and draws its curves.
                pDialog.Get<ComboBox>("interpolationComboBox").SelectedItem = "intro camera target";

                Assert.Equal("0", pDialog.Get<TextBox>("startTimeTextBox").Text);
                Assert.Equal("10", pDialog.Get<TextBox>("endTimeTextBox").Text);
                Assert.True(pDialog.Get<TextBox>("startTimeTextBox").Enabled && pDialog.Get<TextBox>("endTimeTextBox").Enabled);
                Assert.Equal("intro camera target [0 - 10]: (t 0: 0 0 0) (t 5: 1 1 0) (t 10: 0 2 0)", pDialog.Get<TextBox>("debugStringTextBox").Text);
                // More than 100 pixels of a colour means a drawn curve rather than a stray pixel.
                Assert.True(pDialog.CountPixels(Color.Green) > 100);
                Assert.True(pDialog.CountPixels(Color.DarkGreen) > 100);
                Assert.True(pDialog.CountPixels(Color.DarkRed) > 100);

                // Unchecking the Y box redraws at once: no Green pixel is left, while Red ones are
                // drawn.
                pDialog.Get<CheckBox>("splineYCheckBox").Checked = false;

                Assert.Equal(0, pDialog.CountPixels(Color.Green));
                Assert.True(pDialog.CountPixels(Color.Red) > 100);
            }
        }

        [Fact]
        public void ZoomExtendsBringsTheShownCurvesBackIntoView()
        {
            using (PG_InterpolationEditorDialog pDialog = TestDialog.Open())
            {
                pDialog.Get<ComboBox>("interpolationComboBox").SelectedItem = "light orbit";
                int iRed = pDialog.CountPixels(Color.Red);

                // A right-button drag of 2000 pixels moves the view until no Red pixel remains;
                // zoom extends must restore exactly the count seen after selection.
                pDialog.Mouse("visualisationPanel_MouseDown", MouseButtons.Right, 0, 0);
                pDialog.Mouse("visualisationPanel_MouseMove", MouseButtons.Right, 2000, 2000);
                Assert.Equal(0, pDialog.CountPixels(Color.Red));

                pDialog.Raise("zoomExtendsButton_Click", EventArgs.Empty);

                Assert.Equal(iRed, pDialog.CountPixels(Color.Red));
            }
        }

        [Fact]
        public void DraggingAPointMovesItAndSaveWritesIt()
        {
            using (PG_InterpolationEditorDialog pDialog = TestDialog.Open())
            {
                PG_EditorCalculations* pCalculations = pDialog.Calculations();

                pDialog.Get<ComboBox>("interpolationComboBox").SelectedItem = "intro camera position";
                pDialog.Get<CheckBox>("snapToIntegersCheckBox").Checked = true;
                // A click two pixels below the point at time 3, value 5 still picks it. With
                // snapping on, the drag to t 4.2 and value -0.8 lands on 4 and -1.
                pDialog.Mouse("visualisationPanel_MouseDown", MouseButtons.Left, pCalculations->ToScreenX(3), pCalculations->ToScreenY(5) + 2);
                pDialog.Mouse("visualisationPanel_MouseMove", MouseButtons.Left, pCalculations->ToScreenX(4.2f), pCalculations->ToScreenY(-0.8f));
                pDialog.Mouse("visualisationPanel_MouseUp", MouseButtons.Left, 0, 0);

                // Replace keeps the check working under a culture that writes a decimal comma.
                Assert.Equal("-1.000", pDialog.Get<Label>("selectedXValueLabel").Text.Replace(',', '.'));
                Assert.Equal("4.000", pDialog.Get<Label>("selectedTValueLabel").Text.Replace(',', '.'));
                Assert.True(pCalculations->IsDirty());

                pDialog.Raise("saveButton_Click", EventArgs.Empty);

                Assert.False(pCalculations->IsDirty());
                // Saving clears the dirty flag and writes the snapped numbers as whole values.
                Assert.Contains("<point t=\"4\" x=\"-1\" y=\"3\" z=\"-15\" />", File.ReadAllText(TestDialog.PathsFile));
            }
        }

        [Fact]
        public void TimeBoxesTakeWhatParsesRefuseTheRestAndSaveWritesIt()
        {
            using (PG_InterpolationEditorDialog pDialog = TestDialog.Open())
            {
                TextBox pEndTime = pDialog.Get<TextBox>("endTimeTextBox");

                pDialog.Get<ComboBox>("interpolationComboBox").SelectedItem = "light orbit";
                // 25 parses and is taken at once; abc stays in the box until focus leaves, and
                // then the box falls back to the last accepted value, 25.
                pEndTime.Text = "25";
                pEndTime.Text = "abc";
                Assert.Equal("abc", pEndTime.Text);

                pDialog.Raise("endTimeTextBox_Leave", EventArgs.Empty);

                Assert.Equal("25", pEndTime.Text);
                Assert.True(pDialog.Calculations()->IsDirty());
                pDialog.Raise("saveButton_Click", EventArgs.Empty);
                // Reloading the saved file through ModuleC shows that the new end time reached the
                // file, not only memory.
                ModuleC.LoadXmlPaths(TestDialog.PathsFile);
                Assert.Equal(25.0f, ModuleC.FindInterpolation("light orbit")->endTime);
            }
        }

        [Fact]
        public void ClosingWithChangesAsksAndYesSavesThenTheManagerLetsGo()
        {
            // No using block here, since the test closes the dialog itself.
            PG_InterpolationEditorDialog pDialog = TestDialog.Open();
            System.Collections.Generic.List<String> asAsked = new System.Collections.Generic.List<String>();

            pDialog.Get<ComboBox>("interpolationComboBox").SelectedItem = "light orbit";
            pDialog.Get<TextBox>("startTimeTextBox").Text = "2";
            // The timer answers the unsaved-changes box with Yes and records its caption while
            // Close waits in that modal box.
            using (TestDialog.AnswerMessageBox(DialogResult.Yes, asAsked))
            {
                pDialog.Close();
            }

            Assert.Equal(new[] { "Unsaved Data Warning" }, asAsked);
            Assert.Contains("start=\"2\"", File.ReadAllText(TestDialog.PathsFile));
            Assert.Null(TestDialog.Manager->GetInterpolationEditorDialog());
        }

        [Fact]
        public void InvalidateKeepsTheChoiceAndForcedCloseDoesNotAsk()
        {
            PG_InterpolationEditorDialog pDialog = TestDialog.Open();
            ComboBox pComboBox = pDialog.Get<ComboBox>("interpolationComboBox");
            System.Collections.Generic.List<String> asAsked = new System.Collections.Generic.List<String>();

            pComboBox.SelectedItem = "light orbit";
            // An interpolation added to the engine with no points shows up after
            // InvalidateInterpolation, and the chosen one stays selected.
            ModuleC.AddInterpolation(PU_VertexInterpolation.Create("added", 0, 1, 0));
            pDialog.InvalidateInterpolation();

            Assert.Equal("light orbit", pComboBox.SelectedItem);
            Assert.Contains("added", pComboBox.Items.Cast<String>());

            pDialog.Get<TextBox>("startTimeTextBox").Text = "3";
            // Cancel is armed so that a box, if one showed, would close and be recorded; the empty
            // list proves a forced close asks nothing and drops the unsaved start time.
            using (TestDialog.AnswerMessageBox(DialogResult.Cancel, asAsked))
            {
                Assert.True(pDialog.CloseInterpolationEditorDialog(true));
            }
            Assert.Empty(asAsked);
            Assert.True(pDialog.IsDisposed);
            Assert.DoesNotContain("start=\"3\"", File.ReadAllText(TestDialog.PathsFile));
        }
    }
}
