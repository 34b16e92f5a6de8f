/*
 * A dialog for viewing and editing the vertex interpolations and animated cameras that ModuleC
 * loads from the paths file. Each handler changes state through m_pEditorCalculations or through
 * the structs it points at, then calls UpdateVisualisation. That method draws into an off-screen
 * buffer and copies it to the panel. m_pCurrentVertexInterpolation and m_pCurrentAnimatedCamera
 * point into ModuleC's loaded paths, so edits change that data in place, and the save buttons
 * write it back through ModuleC.SaveXmlPaths. The buffer and m_pEditorCalculations must exist
 * before the first draw, which is why the constructor sets them up before calling the resize
 * handler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using P_IOLibCpp;


namespace P_GUI
{
    #region Class: PG_InterpolationEditorDialog

    public sealed partial class PG_InterpolationEditorDialog
    {
        #region Constructor

        /// <summary> Creates the dialog for p_pInterpolationEditorDialogManager. </summary>
        /// 
        unsafe public PG_InterpolationEditorDialog(PG_InterpolationEditorDialogManager* p_pInterpolationEditorDialogManager)
        {
            InitializeComponent();

            m_pInterpolationEditorDialogManager = p_pInterpolationEditorDialogManager;
            // The current culture is used for every number shown or typed in the dialog. The paths
            // file itself is read and written with the invariant culture in ModuleC.
            m_pNumberFormat = CultureInfo.CurrentCulture.NumberFormat;

            m_pAxisPen = new Pen(Color.Black);
            m_pGridPen = new Pen(Color.Gainsboro);
            m_pStartLinePen = new Pen(Color.DarkGreen);
            m_pStartLinePen.DashStyle = DashStyle.Dash;
            m_pEndLinePen = new Pen(Color.DarkRed);
            m_pEndLinePen.DashStyle = DashStyle.Dash;
            m_pCurrentTimeLinePen = new Pen(Color.DarkOrange);
            m_pXSplinePen = new Pen(Color.Red);
            m_pYSplinePen = new Pen(Color.Green);
            m_pZSplinePen = new Pen(Color.Blue);
            m_pAxisFont = new Font(FontFamily.GenericSansSerif, 7.0f);
            m_pControlPointBrush = new SolidBrush(Color.Black);
            m_pHighlightedControlPointBrush = new SolidBrush(Color.Orange);
            m_pAxisBrush = new SolidBrush(Color.DimGray);
            m_pXAxisStringFormat = new StringFormat();
            m_pXAxisStringFormat.Alignment = StringAlignment.Center;
            m_pYAxisStringFormat = new StringFormat();
            m_pYAxisStringFormat.LineAlignment = StringAlignment.Center;

            // The order matters: the context and m_pEditorCalculations must be set before the
            // resize handler is called on the next lines, because that handler allocates from the
            // context and redraws through m_pEditorCalculations.
            m_CurrentBufferedGraphicsContext = BufferedGraphicsManager.Current;
            m_pEditorCalculations = PG_EditorCalculations.Create();
            visualisationPanel.Resize += new System.EventHandler(this.visualisationPanel_Resize);
            // Called once by hand so the buffer exists before any paint or mouse event. With no
            // interpolation chosen yet, only the grid, the axes and the current time line are
            // drawn.
            visualisationPanel_Resize(this, EventArgs.Empty);

            // Mono sizes a drop-down before its DropDown event: the lists are filled before the first one.
            m_sSearchString = "";
            interpolationComboBox_UpdateDropBox();
            cameraComboBox_DropDown(this, EventArgs.Empty);
        }

        #endregion Constructor

        #region Visualisation

        /// <summary> Allocates the buffered graphics in the panel's size and redraws. </summary>
        /// 
        private void visualisationPanel_Resize(Object sender, EventArgs e)
        {
            // The field is still null on the constructor's first call. Later resizes dispose the
            // buffer of the old size before a new one is allocated.
            if (m_pVisualisationBufferedGraphics != null)
            {
                m_pVisualisationBufferedGraphics.Dispose();
            }
            // Each side is at least 1 pixel, so a panel collapsed to zero size still gets a valid
            // buffer.
            m_pVisualisationBufferedGraphics = m_CurrentBufferedGraphicsContext.Allocate(
                visualisationPanel.CreateGraphics(),
                new Rectangle(0, 0, Math.Max(visualisationPanel.Width, 1), Math.Max(visualisationPanel.Height, 1))
            );

            UpdateVisualisation(false);
        }

        /// <summary> Draws the current interpolation into the buffered graphics and shows it. </summary>
        /// 
        /// <param name="p_bCurvesChanged"> The shown curves changed: a selected point may be hidden, so none stays selected.</param>
        /// 
        unsafe private void UpdateVisualisation(bool p_bCurvesChanged)
        {
            Graphics pGraphics;
            Pen[] apSplinePens;
            bool[] abShown;
            PointF[] aCurve;
            PU_ControlPoint* pPoint;
            PU_ControlPoint* pSelectedPoint;
            float fStep;
            float fAxisX;
            float fAxisY;
            int iWidth;
            int iHeight;
            int i;
            int iAxis;

            if (p_bCurvesChanged)
            {
                // Hands the current interpolation to the calculations again before the size and
                // the drawing below use them.
                m_pEditorCalculations->SetInterpolation(m_pCurrentVertexInterpolation);
            }

            pGraphics = m_pVisualisationBufferedGraphics.Graphics;
            iWidth = Math.Max(visualisationPanel.Width, 1);
            iHeight = Math.Max(visualisationPanel.Height, 1);
            // Must come before any ToScreen, ToTime or ToValue call below, so that every
            // conversion uses this frame's panel size.
            m_pEditorCalculations->SetSize(iWidth, iHeight);
            pGraphics.Clear(visualisationPanel.BackColor);

            // The grid, with the time labels along the value 0 axis and the value labels along the time 0 axis.
            fAxisX = Math.Min(Math.Max(m_pEditorCalculations->ToScreenX(0.0f), 0.0f), iWidth - 40.0f);
            // The axis positions are clamped into the panel, leaving 40 pixels on the right and 14
            // at the bottom. Axis labels for an origin that is off screen then stay visible along
            // the nearest edge.
            fAxisY = Math.Min(Math.Max(m_pEditorCalculations->ToScreenY(0.0f), 0.0f), iHeight - 14.0f);
            // The step comes from the time span across the whole panel width, from column 0 to
            // column iWidth.
            fStep = GetGridStep(m_pEditorCalculations->ToTime(iWidth) - m_pEditorCalculations->ToTime(0));
            // Starts at the first multiple of the step at or after the left edge time and stops
            // past the right edge. For example, a left time of -3.2 with step 1 starts at i = -3.
            for (i = (int)Math.Ceiling(m_pEditorCalculations->ToTime(0) / fStep); i * fStep <= m_pEditorCalculations->ToTime(iWidth); i++)
            {
                DrawTimeLine(pGraphics, m_pGridPen, i * fStep);
                pGraphics.DrawString((i * fStep).ToString(m_pNumberFormat), m_pAxisFont, m_pAxisBrush, m_pEditorCalculations->ToScreenX(i * fStep), fAxisY + 2.0f, m_pXAxisStringFormat);
            }
            // ToValue(0) is taken as the top edge and ToValue(iHeight) as the bottom edge, so this
            // range is top minus bottom. The loop below runs over the multiples of the step
            // between them.
            fStep = GetGridStep(m_pEditorCalculations->ToValue(0) - m_pEditorCalculations->ToValue(iHeight));
            for (i = (int)Math.Ceiling(m_pEditorCalculations->ToValue(iHeight) / fStep); i * fStep <= m_pEditorCalculations->ToValue(0); i++)
            {
                pGraphics.DrawLine(m_pGridPen, 0.0f, m_pEditorCalculations->ToScreenY(i * fStep), iWidth, m_pEditorCalculations->ToScreenY(i * fStep));
                pGraphics.DrawString((i * fStep).ToString(m_pNumberFormat), m_pAxisFont, m_pAxisBrush, fAxisX + 2.0f, m_pEditorCalculations->ToScreenY(i * fStep), m_pYAxisStringFormat);
            }
            // The time 0 and value 0 axes are drawn after the grid so they lie on top of it.
            pGraphics.DrawLine(m_pAxisPen, m_pEditorCalculations->ToScreenX(0.0f), 0.0f, m_pEditorCalculations->ToScreenX(0.0f), iHeight);
            pGraphics.DrawLine(m_pAxisPen, 0.0f, m_pEditorCalculations->ToScreenY(0.0f), iWidth, m_pEditorCalculations->ToScreenY(0.0f));
            DrawTimeLine(pGraphics, m_pCurrentTimeLinePen, PR_Renderer.GetCurrentTime());

            // Read once and compared by address below, so only the one struct in points[] that the
            // calculations hold as selected is highlighted.
            pSelectedPoint = m_pEditorCalculations->GetSelectedPoint();
            if (m_pCurrentVertexInterpolation != null)
            {
                DrawTimeLine(pGraphics, m_pStartLinePen, m_pCurrentVertexInterpolation->startTime);
                DrawTimeLine(pGraphics, m_pEndLinePen, m_pCurrentVertexInterpolation->endTime);

                // The curves whose check boxes are on, sampled at every pixel column, and their control points.
                apSplinePens = new Pen[] { m_pXSplinePen, m_pYSplinePen, m_pZSplinePen };
                abShown = new bool[] { splineXCheckBox.Checked, splineYCheckBox.Checked, splineZCheckBox.Checked };
                // There is one sample per pixel column, from 0 to iWidth inclusive. The same array
                // is refilled for each shown axis, since DrawLines is done with it before the next
                // axis overwrites it.
                aCurve = new PointF[iWidth + 1];
                for (iAxis = 0; iAxis < 3; iAxis++)
                {
                    if (!abShown[iAxis])
                    {
                        continue;
                    }
                    for (i = 0; i <= iWidth; i++)
                    {
                        // Each column is turned into a time, the interpolation is evaluated on
                        // this axis (0 x, 1 y, 2 z), and the value is mapped back to a screen row.
                        aCurve[i] = new PointF(i, m_pEditorCalculations->ToScreenY(m_pCurrentVertexInterpolation->GetValue(m_pEditorCalculations->ToTime(i), iAxis)));
                    }
                    pGraphics.DrawLines(apSplinePens[iAxis], aCurve);
                    for (i = 0; i < m_pCurrentVertexInterpolation->count; i++)
                    {
                        pPoint = &m_pCurrentVertexInterpolation->points[i];
                        // A 7×7 square starting 3 pixels up and left centres on the point. The
                        // highlight brush applies only to the selected point on the selected axis,
                        // so the same point on the other curves stays black.
                        pGraphics.FillRectangle(
                            pPoint == pSelectedPoint && iAxis == m_pEditorCalculations->GetSelectedAxis() ? m_pHighlightedControlPointBrush : m_pControlPointBrush,
                            m_pEditorCalculations->ToScreenX(pPoint->t) - 3.0f,
                            m_pEditorCalculations->ToScreenY((&pPoint->x)[iAxis]) - 3.0f,
                            7.0f,
                            7.0f
                        );
                    }
                }
                // The debug text is refreshed on every redraw, so time edits and mouse edits show
                // in it at once.
                debugStringTextBox.Text = m_pCurrentVertexInterpolation->GetDebugString(m_pNumberFormat);
            }
            if (m_pCurrentAnimatedCamera != null)
            {
                cameraDebugStringTextBox.Text = m_pCurrentAnimatedCamera->GetDebugString(m_pNumberFormat);
            }

            // The mouse labels update on every redraw; the selected point labels below only when a
            // point is selected.
            currentTValueLabel.Text = m_pEditorCalculations->GetMouseTime().ToString("0.000", m_pNumberFormat);
            currentXValueLabel.Text = m_pEditorCalculations->GetMouseValue().ToString("0.000", m_pNumberFormat);
            if (pSelectedPoint != null)
            {
                selectedXValueLabel.Text = pSelectedPoint->x.ToString("0.000", m_pNumberFormat);
                selectedYValueLabel.Text = pSelectedPoint->y.ToString("0.000", m_pNumberFormat);
                selectedZValueLabel.Text = pSelectedPoint->z.ToString("0.000", m_pNumberFormat);
                selectedTValueLabel.Text = pSelectedPoint->t.ToString("0.000", m_pNumberFormat);
            }

            // Copies the finished buffer to the panel in one step, after all drawing is done.
            m_pVisualisationBufferedGraphics.Render();
        }

        /// <summary> Draws a vertical line at time p_fTime. </summary>
        /// 
        unsafe private void DrawTimeLine(Graphics p_pGraphics, Pen p_pPen, float p_fTime)
        {
            p_pGraphics.DrawLine(
                p_pPen,
                m_pEditorCalculations->ToScreenX(p_fTime),
                0.0f,
                m_pEditorCalculations->ToScreenX(p_fTime),
                visualisationPanel.Height
            );
        }

        /// <summary> A round grid step (1, 2 or 5 times a power of ten) for 5 to 12 lines over p_fRange. </summary>
        /// 
        private static float GetGridStep(float p_fRange)
        {
            float fStep;

            // Starts from the power of ten at or below a fifth of the range, which gives 5 to 50
            // lines. The branches then widen the step. Example: a range of 37 gives 10^floor(log10
            // 7.4) = 1; 37/1 > 25, so the step becomes 5, about 7 lines.
            fStep = (float)Math.Pow(10.0, Math.Floor(Math.Log10(p_fRange / 5.0f)));
            // A ratio above 25 takes step×5 for 5 to 10 lines. Above 10 it takes step×2 for 5 to
            // 12.5. Otherwise it keeps the step for 5 to 10. Example: a range of 12 gives step 1,
            // ratio 12, so step 2 and 6 lines.
            if (p_fRange / fStep > 25.0f)
            {
                fStep *= 5.0f;
            }
            else if (p_fRange / fStep > 10.0f)
            {
                fStep *= 2.0f;
            }

            return fStep;
        }

        #endregion Visualisation

        #region Interpolation EventHandlers

        /// <summary> Shows the chosen interpolation. </summary>
        /// 
        unsafe private void interpolationComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (interpolationComboBox.SelectedIndex != -1)
            {
                // FindInterpolation returns null for an unknown name, and
                // SelectVertexInterpolation reads the result at once, so the list must hold only
                // names present in the loaded paths.
                SelectVertexInterpolation(ModuleC.FindInterpolation((String)interpolationComboBox.SelectedItem));
            }
        }

        /// <summary> Makes p_pInterpolation the current one: its times, the view fitted to it. </summary>
        /// 
        unsafe private void SelectVertexInterpolation(PU_VertexInterpolation* p_pInterpolation)
        {
            // Set before the text boxes are written: the TextChanged handlers those writes fire
            // then compare against this interpolation's own times.
            m_pCurrentVertexInterpolation = p_pInterpolation;
            startTimeTextBox.Text = p_pInterpolation->startTime.ToString(m_pNumberFormat);
            endTimeTextBox.Text = p_pInterpolation->endTime.ToString(m_pNumberFormat);
            startTimeTextBox.Enabled = true;
            endTimeTextBox.Enabled = true;

            m_pEditorCalculations->SetInterpolation(p_pInterpolation);
            // The view is fitted only to the curves whose check boxes are on.
            m_pEditorCalculations->ZoomToExtends(splineXCheckBox.Checked, splineYCheckBox.Checked, splineZCheckBox.Checked);
            UpdateVisualisation(false);
        }

        /// <summary> Sets *p_pTime from the text of p_pTextBox where it parses and differs. </summary>
        /// 
        unsafe private void SetTimeFromTextBox(TextBox p_pTextBox, float* p_pTime)
        {
            float fTime;

            // A parse failure leaves the time as it was, so partial input while typing is ignored.
            // The inequality test skips the write, the dirty flag and the redraw when the text
            // only restates the stored value, as after the Leave handlers reset it.
            if (float.TryParse(p_pTextBox.Text, NumberStyles.Float, m_pNumberFormat, out fTime) && fTime != *p_pTime)
            {
                *p_pTime = fTime;
                // Marks the paths as changed; only the save buttons clear the flag again.
                m_pEditorCalculations->SetDirty(true);
                UpdateVisualisation(false);
            }
        }

        unsafe private void startTimeTextBox_TextChanged(Object sender, EventArgs e)
        {
            if (m_pCurrentVertexInterpolation != null)
            {
                // The field's address inside the native struct is passed, so the parsed time is
                // written straight into the loaded interpolation.
                SetTimeFromTextBox(startTimeTextBox, &m_pCurrentVertexInterpolation->startTime);
            }
        }

        unsafe private void startTimeTextBox_Leave(Object sender, EventArgs e)
        {
            if (m_pCurrentVertexInterpolation != null)
            {
                // When focus leaves, the box is rewritten from the stored time, so text that never
                // parsed is replaced by the value actually in use.
                startTimeTextBox.Text = m_pCurrentVertexInterpolation->startTime.ToString(m_pNumberFormat);
            }
        }

        unsafe private void endTimeTextBox_TextChanged(Object sender, EventArgs e)
        {
            if (m_pCurrentVertexInterpolation != null)
            {
                SetTimeFromTextBox(endTimeTextBox, &m_pCurrentVertexInterpolation->endTime);
            }
        }

        unsafe private void endTimeTextBox_Leave(Object sender, EventArgs e)
        {
            if (m_pCurrentVertexInterpolation != null)
            {
                endTimeTextBox.Text = m_pCurrentVertexInterpolation->endTime.ToString(m_pNumberFormat);
            }
        }

        /// <summary> Writes every interpolation and camera back to the paths file. </summary>
        /// 
        unsafe private void saveButton_Click(Object sender, EventArgs e)
        {
            // SaveXmlPaths rewrites the whole file named at load time with all interpolations and
            // cameras.
            ModuleC.SaveXmlPaths();
            // Cleared only after the save returns; if the save throws, the paths stay marked
            // dirty.
            m_pEditorCalculations->SetDirty(false);
        }

        #endregion Interpolation EventHandlers

        #region Mouse EventHandlers

        unsafe private void visualisationPanel_MouseDown(Object sender, MouseEventArgs e)
        {
            // The three check box states are passed along with the position and button, so the
            // calculations know which curves are shown.
            m_pEditorCalculations->MouseDown(e.X, e.Y, GetButtonValue(e), splineXCheckBox.Checked, splineYCheckBox.Checked, splineZCheckBox.Checked);
            UpdateVisualisation(false);
        }

        /// <summary> Mouse moves and the wheel. </summary>
        /// 
        unsafe private void visualisationPanel_MouseMove(Object sender, MouseEventArgs e)
        {
            // Move events carry a Delta of 0. A nonzero Delta marks a wheel event, which is sent
            // to MouseWheel at the cursor position instead of being treated as a move.
            if (e.Delta != 0)
            {
                m_pEditorCalculations->MouseWheel(e.X, e.Y, e.Delta);
            }
            else
            {
                m_pEditorCalculations->MouseMove(e.X, e.Y, snapToIntegersCheckBox.Checked);
            }
            UpdateVisualisation(false);
        }

        unsafe private void visualisationPanel_MouseUp(Object sender, MouseEventArgs e)
        {
            // No redraw here; the next move or down event shows the result.
            m_pEditorCalculations->MouseUp(GetButtonValue(e));
        }

        #endregion Mouse EventHandlers

        #region Camera EventHandlers

        /// <summary> Lists the cameras of the paths. </summary>
        /// 
        unsafe private void cameraComboBox_DropDown(Object sender, EventArgs e)
        {
            XmlPaths* pXmlPaths;
            uint i;

            // The list is rebuilt from the shared paths each time it opens, so cameras appended
            // since the last opening appear.
            pXmlPaths = ModuleCSharp.toPointerXmlPaths(ModuleC.GetXmlPaths());
            cameraComboBox.Items.Clear();
            for (i = 0; i < pXmlPaths->cameraCount; i++)
            {
                cameraComboBox.Items.Add(pXmlPaths->cameras[i]->GetName());
            }
        }

        /// <summary> Makes the chosen camera the current one and lists its interpolations. </summary>
        /// 
        unsafe private void cameraComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (cameraComboBox.SelectedIndex == -1)
            {
                return;
            }

            // As with interpolations, the current camera is set before the time boxes are written,
            // so their TextChanged handlers compare against this camera's times.
            m_pCurrentAnimatedCamera = ModuleC.FindCamera((String)cameraComboBox.SelectedItem);
            cameraStartTimeTextBox.Text = m_pCurrentAnimatedCamera->startTime.ToString(m_pNumberFormat);
            cameraEndTimeTextBox.Text = m_pCurrentAnimatedCamera->endTime.ToString(m_pNumberFormat);
            cameraInterpolationComboBox.Items.Clear();
            // ModuleC.LoadXmlPaths stores the null that FindInterpolation gives for an unknown
            // name, so a camera may list two, one or no interpolations.
            if (m_pCurrentAnimatedCamera->position != null)
            {
                cameraInterpolationComboBox.Items.Add(m_pCurrentAnimatedCamera->position->GetName());
            }
            if (m_pCurrentAnimatedCamera->target != null)
            {
                cameraInterpolationComboBox.Items.Add(m_pCurrentAnimatedCamera->target->GetName());
            }
            cameraStartTimeTextBox.Enabled = true;
            cameraEndTimeTextBox.Enabled = true;
            cameraInterpolationComboBox.Enabled = true;
            cameraZoomExtendsButton.Enabled = true;
            cameraDebugStringTextBox.Enabled = true;
            cameraDebugStringTextBox.Text = m_pCurrentAnimatedCamera->GetDebugString(m_pNumberFormat);
        }

        unsafe private void cameraInterpolationComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (cameraInterpolationComboBox.SelectedIndex != -1)
            {
                SelectVertexInterpolation(ModuleC.FindInterpolation((String)cameraInterpolationComboBox.SelectedItem));
            }
        }

        unsafe private void cameraStartTimeTextBox_TextChanged(Object sender, EventArgs e)
        {
            if (m_pCurrentAnimatedCamera != null)
            {
                SetTimeFromTextBox(cameraStartTimeTextBox, &m_pCurrentAnimatedCamera->startTime);
            }
        }

        unsafe private void cameraStartTimeTextBox_Leave(Object sender, EventArgs e)
        {
            if (m_pCurrentAnimatedCamera != null)
            {
                cameraStartTimeTextBox.Text = m_pCurrentAnimatedCamera->startTime.ToString(m_pNumberFormat);
            }
        }

        unsafe private void cameraEndTimeTextBox_TextChanged(Object sender, EventArgs e)
        {
            if (m_pCurrentAnimatedCamera != null)
            {
                SetTimeFromTextBox(cameraEndTimeTextBox, &m_pCurrentAnimatedCamera->endTime);
            }
        }

        unsafe private void cameraEndTimeTextBox_Leave(Object sender, EventArgs e)
        {
            if (m_pCurrentAnimatedCamera != null)
            {
                cameraEndTimeTextBox.Text = m_pCurrentAnimatedCamera->endTime.ToString(m_pNumberFormat);
            }
        }

        private void cameraSaveButton_Click(Object sender, EventArgs e)
        {
            saveButton_Click(sender, e);
        }

        /// <summary> Creates a camera that moves on straight lines, from the fields of the new camera group. </summary>
        /// 
        unsafe private void cameraCreateButton_Click(Object sender, EventArgs e)
        {
            // Four positions of three floats each: start position at 0, end position at 3, target
            // start at 6 and target end at 9.
            float* pPositions = stackalloc float[12];
            float fStartTime;
            float fEndTime;
            float fSlicing;
            String sName;
            PU_VertexInterpolation* pPosition;
            PU_VertexInterpolation* pTarget;
            int i;

            // The || chain stops at the first field that fails, so at most one warning box is
            // shown per click.
            if (
                !ReadNumbers(cameraNewStartTimeTextBox, cameraNewStartTimeLabel, &fStartTime, 1) ||
                !ReadNumbers(cameraNewEndTimeTextBox, cameraNewEndTimeLabel, &fEndTime, 1) ||
                !ReadNumbers(cameraNewStartPosTextBox, cameraNewStartPosLabel, &pPositions[0], 3) ||
                !ReadNumbers(cameraNewEndPosTextBox, cameraNewEndPosLabel, &pPositions[3], 3) ||
                !ReadNumbers(cameraNewTargetStartPosTextBox, cameraNewTargetStartPosLabel, &pPositions[6], 3) ||
                !ReadNumbers(cameraNewTargetEndPosTextBox, cameraNewTargetEndPosLabel, &pPositions[9], 3) ||
                !ReadNumbers(timeSlicingTextBox, timeSlicingLabel, &fSlicing, 1)
            )
            {
                return;
            }
            // The slicing must be a whole number of at least 1. For example, "2.5" and "0" are
            // refused, and "4" gives 5 points per curve.
            if (fSlicing < 1.0f || fSlicing != Math.Floor(fSlicing))
            {
                ShowUnreadableField(timeSlicingLabel);
                return;
            }

            // Tries camera1, camera2 and so on, keeping the first name not taken by a camera or by
            // either derived interpolation name. If camera1 exists, camera2 is used, with "camera2
            // position" and "camera2 target".
            i = 1;
            do
            {
                sName = "camera" + i++;
            }
            while (ModuleC.FindCamera(sName) != null || ModuleC.FindInterpolation(sName + " position") != null || ModuleC.FindInterpolation(sName + " target") != null);

            pPosition = CreateStraightInterpolation(sName + " position", fStartTime, fEndTime, (uint)fSlicing, &pPositions[0], &pPositions[3]);
            pTarget = CreateStraightInterpolation(sName + " target", fStartTime, fEndTime, (uint)fSlicing, &pPositions[6], &pPositions[9]);
            // The interpolations are appended before the camera that points at them, so saving
            // writes every interpolation that a camera names.
            ModuleC.AddInterpolation(pPosition);
            ModuleC.AddInterpolation(pTarget);
            ModuleC.AddCamera(PR_AnimatedCamera.Create(sName, fStartTime, fEndTime, pPosition, pTarget));
            m_pEditorCalculations->SetDirty(true);

            InvalidateInterpolation();
            // Refreshes the list before selecting by name, because the new name is not in it until
            // then. The selection change then loads the camera into the fields through its
            // handler.
            cameraComboBox_DropDown(this, EventArgs.Empty);
            cameraComboBox.SelectedItem = sName;
        }

        /// <summary> Reads p_iCount numbers, apart by spaces, from p_pTextBox; says so in a message box where it can't. </summary>
        /// 
        unsafe private bool ReadNumbers(TextBox p_pTextBox, Label p_pLabel, float* p_pNumbers, int p_iCount)
        {
            String[] asNumbers;
            bool bRead;
            int i;

            // Only spaces separate numbers, and runs of spaces count as one. For example, "1 2  3"
            // gives three parts, while "1,2,3" is a single part.
            asNumbers = p_pTextBox.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // The count must match exactly: two numbers where three are wanted fails before any
            // parsing.
            bRead = asNumbers.Length == p_iCount;
            for (i = 0; bRead && i < p_iCount; i++)
            {
                // Each number is parsed straight into the caller's buffer, and the loop stops at
                // the first part that does not parse. On failure, earlier entries may already be
                // written.
                bRead = float.TryParse(asNumbers[i], NumberStyles.Float, m_pNumberFormat, out p_pNumbers[i]);
            }

            if (!bRead)
            {
                ShowUnreadableField(p_pLabel);
            }

            return bRead;
        }

        /// <summary> Says in a message box that the field of p_pLabel is empty or can't be read. </summary>
        /// 
        private void ShowUnreadableField(Label p_pLabel)
        {
            MessageBox.Show(
                "\"" + p_pLabel.Text + "\" is empty or can't be read.",
                "Create Camera",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
            );
        }

        /// <summary> An interpolation of p_uiSlicing + 1 points evenly spaced in time on the line from p_pFrom to p_pTo. </summary>
        /// 
        unsafe private static PU_VertexInterpolation* CreateStraightInterpolation(
            String p_sName,
            float p_fStartTime,
            float p_fEndTime,
            uint p_uiSlicing,
            float* p_pFrom,
            float* p_pTo
        )
        {
            PU_VertexInterpolation* pInterpolation;
            float fPart;
            uint i;
            int iAxis;

            // The interpolation is created with p_uiSlicing + 1 points, so both ends get a point.
            pInterpolation = PU_VertexInterpolation.Create(p_sName, p_fStartTime, p_fEndTime, p_uiSlicing + 1);
            for (i = 0; i <= p_uiSlicing; i++)
            {
                // Runs from 0 at the first point to 1 at the last. The caller makes sure
                // p_uiSlicing is at least 1, so the division has a nonzero divisor.
                fPart = (float)i / p_uiSlicing;
                // Example: start 0, end 4, slicing 2, from (0,0,0) to (2,4,6) gives times 0, 2, 4
                // and points (0,0,0), (1,2,3), (2,4,6).
                pInterpolation->points[i].t = p_fStartTime + (p_fEndTime - p_fStartTime) * fPart;
                for (iAxis = 0; iAxis < 3; iAxis++)
                {
                    (&pInterpolation->points[i].x)[iAxis] = p_pFrom[iAxis] + (p_pTo[iAxis] - p_pFrom[iAxis]) * fPart;
                }
            }

            return pInterpolation;
        }

        /// <summary> The position of the camera that the renderer shows now, as "x y z". </summary>
        /// 
        unsafe private String SampleCurrentCameraPosition()
        {
            PR_AnimatedCamera* pCamera;
            float fTime;

            // The same time is used to pick the camera and to sample its position, so both refer
            // to one moment.
            fTime = PR_Renderer.GetCurrentTime();
            pCamera = PR_Renderer.GetCurrentCamera(fTime);
            if (pCamera == null || pCamera->position == null)
            {
                // Without a camera or a position curve, the result is the origin. The numbers are
                // written in the same culture and space-separated form that ReadNumbers parses.
                return String.Format(m_pNumberFormat, "{0} {1} {2}", 0.0f, 0.0f, 0.0f);
            }

            return String.Format(
                m_pNumberFormat,
                "{0} {1} {2}",
                pCamera->position->GetValue(fTime, 0),
                pCamera->position->GetValue(fTime, 1),
                pCamera->position->GetValue(fTime, 2)
            );
        }

        #endregion Camera EventHandlers
    }

    #endregion Class: PG_InterpolationEditorDialog
}
