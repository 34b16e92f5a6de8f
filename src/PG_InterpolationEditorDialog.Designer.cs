using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using P_IOLibCpp;


namespace P_GUI
{
    #region Class: PG_InterpolationEditorDialog

    /// <summary>
    /// <para> The C# replacement to the interpolation editor dialog.</para>
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <para> This class handles the supervision of the Interpolation Editor Dialog.</para>
    /// 
    /// </remarks>
    /// 

    public sealed partial class PG_InterpolationEditorDialog : System.Windows.Forms.Form
    {
        #region Variables

        //Variables


        /// <summary> Pen for the axis in the visualisation box. </summary>
        /// 
        private Pen m_pAxisPen = null;
        /// <summary> Pen for the grid lines in the visualisation box.</summary>
        /// 
        private Pen m_pGridPen = null;
        /// <summary> Pen for the interpolation start line in the visualisation box.</summary>
        /// 
        private Pen m_pStartLinePen = null;
        /// <summary> Pen for the interpolation end line in the visualisation box.</summary>
        /// 
        private Pen m_pEndLinePen = null;
        /// <summary> Pen for the current time line in the visualisation box.</summary>
        /// 
        private Pen m_pCurrentTimeLinePen = null;
        /// <summary> Pen for the X spline in the visualisation box.</summary>
        /// 
        private Pen m_pXSplinePen = null;
        /// <summary> Pen for the Y spline in the visualisation box. </summary>
        /// 
        private Pen m_pYSplinePen = null;
        /// <summary> Pen for the Z spline in the visualisation box. </summary>
        /// 
        private Pen m_pZSplinePen = null;
        /// <summary> Font for the axis in the visualisation box.</summary>
        /// 
        private Font m_pAxisFont = null;
        /// <summary> Brush for drawing the control points in the visualisation box.</summary>
        /// 
        private Brush m_pControlPointBrush = null;
        /// <summary> Brush for drawing the currently selected control point in the visualisation box.</summary>
        /// 
        private Brush m_pHighlightedControlPointBrush = null;
        /// <summary> Brush for drawing the axis labels in the visualisation box.</summary>
        /// 
        private Brush m_pAxisBrush = null;
        /// <summary> StringFormat for formatting the labels on the X Axis in the visualsiation box.</summary>
        /// 
        private StringFormat m_pXAxisStringFormat = null;
        /// <summary> StringFormat for formatting the labels on the Y Axis in the visualsiation box.</summary>
        /// 
        private StringFormat m_pYAxisStringFormat = null;
        /// <summary> Encapsulation of information for easy drawing.</summary>
        /// 
        unsafe private PG_EditorCalculations* m_pEditorCalculations;
        /// <summary> The buffered graphics for the visualisation box.</summary>
        /// 
        private BufferedGraphics m_pVisualisationBufferedGraphics = null;
        /// <summary> The buffered graphic context.</summary>
        /// 
        private BufferedGraphicsContext m_CurrentBufferedGraphicsContext;
        /// <summary> The current vertex interpolation.</summary>
        /// 
        unsafe private PU_VertexInterpolation* m_pCurrentVertexInterpolation = null;
        /// <summary> The current animated camera.</summary>
        /// 
        unsafe private PR_AnimatedCamera* m_pCurrentAnimatedCamera = null;
        /// <summary> The search string for the interpolation dropbox.</summary>
        /// 
        private String m_sSearchString;
        /// <summary> A pointer to the interpolation editor dialog manager.</summary>
        /// 
        unsafe private PG_InterpolationEditorDialogManager* m_pInterpolationEditorDialogManager;
        /// <summary> For number formatting according to LC-rules.</summary>
        /// 
        private System.Globalization.NumberFormatInfo m_pNumberFormat = null;

        #endregion Variables



        #region Methods

        //Methods

        #region CleanUpDynamicAttributes


        ///<summary> Clean up the allocated dynamic attributes. </summary>
        /// 
        unsafe private void CleanUpDynamicAttributes()
        {
            if (components != null)
            {
                components.Dispose();
            }

            if (m_pVisualisationBufferedGraphics != null)
            {
                m_pVisualisationBufferedGraphics.Dispose();
            }

            if (m_pEditorCalculations != null)
            {
                PG_EditorCalculations.@delete(m_pEditorCalculations);
                ModuleCSharp.delete_(m_pEditorCalculations);
            }
            m_pEditorCalculations = null;
        }

        #endregion CleanUpDynamicAttributes

        #region Designer generated code

        #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        /// 
        /// <CONSTRUCTORDOC><EM> CONSTRUCTOR </EM></CONSTRUCTORDOC> 

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PG_InterpolationEditorDialog));
            this.frameworkTabControl = new System.Windows.Forms.TabControl();
			this.interpolationTabPage = new System.Windows.Forms.TabPage();
            this.snapToIntegersCheckBox = new System.Windows.Forms.CheckBox();
            this.currentGroupBox = new System.Windows.Forms.GroupBox();
			this.currentTValueLabel = new System.Windows.Forms.Label();
			this.currentXValueLabel = new System.Windows.Forms.Label();
			this.currentTLabel = new System.Windows.Forms.Label();
			this.currentXLabel = new System.Windows.Forms.Label();
            this.selectedGroupBox = new System.Windows.Forms.GroupBox();
			this.selectedTValueLabel = new System.Windows.Forms.Label();
			this.selectedZValueLabel = new System.Windows.Forms.Label();
			this.selectedYValueLabel = new System.Windows.Forms.Label();
			this.selectedXValueLabel = new System.Windows.Forms.Label();
			this.selectedTLabel = new System.Windows.Forms.Label();
			this.selectedZLabel = new System.Windows.Forms.Label();
			this.selectedYLabel = new System.Windows.Forms.Label();
			this.selectedXLabel = new System.Windows.Forms.Label();
            this.zoomExtendsButton = new System.Windows.Forms.Button();
            this.endTimeTextBox = new System.Windows.Forms.TextBox();
            this.endTimeLabel = new System.Windows.Forms.Label();
            this.startTimeTextBox = new System.Windows.Forms.TextBox();
            this.startTimeLabel = new System.Windows.Forms.Label();
            this.debugStringTextBox = new System.Windows.Forms.TextBox();
            this.splineZCheckBox = new System.Windows.Forms.CheckBox();
            this.splineYCheckBox = new System.Windows.Forms.CheckBox();
            this.splineXCheckBox = new System.Windows.Forms.CheckBox();
            this.saveButton = new System.Windows.Forms.Button();
			this.interpolationComboBox = new System.Windows.Forms.ComboBox();
			this.cameraTabPage = new System.Windows.Forms.TabPage();
            this.newCameraGroupBox = new System.Windows.Forms.GroupBox();
            this.samplePosButton4 = new System.Windows.Forms.Button();
            this.samplePosButton3 = new System.Windows.Forms.Button();
            this.samplePosButton2 = new System.Windows.Forms.Button();
            this.samplePosButton1 = new System.Windows.Forms.Button();
            this.timeSlicingTextBox = new System.Windows.Forms.TextBox();
            this.timeSlicingLabel = new System.Windows.Forms.Label();
            this.cameraCreateButton = new System.Windows.Forms.Button();
            this.cameraNewTargetEndPosTextBox = new System.Windows.Forms.TextBox();
            this.cameraNewTargetEndPosLabel = new System.Windows.Forms.Label();
            this.cameraNewTargetStartPosTextBox = new System.Windows.Forms.TextBox();
            this.cameraNewTargetStartPosLabel = new System.Windows.Forms.Label();
            this.cameraNewEndPosTextBox = new System.Windows.Forms.TextBox();
            this.cameraNewEndPosLabel = new System.Windows.Forms.Label();
            this.cameraNewStartPosTextBox = new System.Windows.Forms.TextBox();
            this.cameraNewStartPosLabel = new System.Windows.Forms.Label();
            this.cameraNewEndTimeTextBox = new System.Windows.Forms.TextBox();
            this.cameraNewEndTimeLabel = new System.Windows.Forms.Label();
            this.cameraNewStartTimeTextBox = new System.Windows.Forms.TextBox();
            this.cameraNewStartTimeLabel = new System.Windows.Forms.Label();
            this.cameraInterpolationComboBox = new System.Windows.Forms.ComboBox();
            this.cameraSaveButton = new System.Windows.Forms.Button();
            this.cameraZoomExtendsButton = new System.Windows.Forms.Button();
            this.cameraEndTimeTextBox = new System.Windows.Forms.TextBox();
            this.cameraEndTimeLabel = new System.Windows.Forms.Label();
            this.cameraStartTimeTextBox = new System.Windows.Forms.TextBox();
            this.camerStartTimeLabel = new System.Windows.Forms.Label();
            this.cameraDebugStringTextBox = new System.Windows.Forms.TextBox();
            this.cameraComboBox = new System.Windows.Forms.ComboBox();
            this.demoControlTabPage = new System.Windows.Forms.TabPage();
            this.visualisationPanel = new System.Windows.Forms.Panel();

            this.frameworkTabControl.SuspendLayout();
            this.interpolationTabPage.SuspendLayout();
            this.currentGroupBox.SuspendLayout();
            this.selectedGroupBox.SuspendLayout();
            this.cameraTabPage.SuspendLayout();
            this.newCameraGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // frameworkTabControl
            //
            this.frameworkTabControl.Controls.Add(this.interpolationTabPage);
            this.frameworkTabControl.Controls.Add(this.cameraTabPage);
            this.frameworkTabControl.Controls.Add(this.demoControlTabPage);
            this.frameworkTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.frameworkTabControl.Location = new System.Drawing.Point(0, 0);
            this.frameworkTabControl.Name = "frameworkTabControl";
            this.frameworkTabControl.SelectedIndex = 0;
            this.frameworkTabControl.Size = new System.Drawing.Size(890, 169);
            this.frameworkTabControl.TabIndex = 0;
            //
            // interpolationTabPage
            //
            this.interpolationTabPage.Controls.Add(this.snapToIntegersCheckBox);
            this.interpolationTabPage.Controls.Add(this.currentGroupBox);
            this.interpolationTabPage.Controls.Add(this.selectedGroupBox);
            this.interpolationTabPage.Controls.Add(this.zoomExtendsButton);
            this.interpolationTabPage.Controls.Add(this.endTimeTextBox);
            this.interpolationTabPage.Controls.Add(this.endTimeLabel);
            this.interpolationTabPage.Controls.Add(this.startTimeTextBox);
            this.interpolationTabPage.Controls.Add(this.startTimeLabel);
            this.interpolationTabPage.Controls.Add(this.debugStringTextBox);
            this.interpolationTabPage.Controls.Add(this.splineZCheckBox);
            this.interpolationTabPage.Controls.Add(this.splineYCheckBox);
            this.interpolationTabPage.Controls.Add(this.splineXCheckBox);
            this.interpolationTabPage.Controls.Add(this.saveButton);
            this.interpolationTabPage.Controls.Add(this.interpolationComboBox);
            this.interpolationTabPage.Location = new System.Drawing.Point(4, 22);
            this.interpolationTabPage.Name = "interpolationTabPage";
            this.interpolationTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.interpolationTabPage.Size = new System.Drawing.Size(882, 143);
            this.interpolationTabPage.TabIndex = 0;
            this.interpolationTabPage.Text = "Interpolations";
            this.interpolationTabPage.UseVisualStyleBackColor = true;
            //
            // snapToIntegersCheckBox
            //
            this.snapToIntegersCheckBox.AutoSize = true;
            this.snapToIntegersCheckBox.Location = new System.Drawing.Point(185, 120);
            this.snapToIntegersCheckBox.Name = "snapToIntegersCheckBox";
            this.snapToIntegersCheckBox.Size = new System.Drawing.Size(101, 17);
            this.snapToIntegersCheckBox.TabIndex = 9;
            this.snapToIntegersCheckBox.Text = "snap to integers";
            this.snapToIntegersCheckBox.UseVisualStyleBackColor = true;
            //
            // currentGroupBox
            //
            this.currentGroupBox.Controls.Add(this.currentTValueLabel);
            this.currentGroupBox.Controls.Add(this.currentXValueLabel);
            this.currentGroupBox.Controls.Add(this.currentTLabel);
            this.currentGroupBox.Controls.Add(this.currentXLabel);
            this.currentGroupBox.Location = new System.Drawing.Point(435, 57);
            this.currentGroupBox.Name = "currentGroupBox";
            this.currentGroupBox.Size = new System.Drawing.Size(135, 80);
            this.currentGroupBox.TabIndex = 11;
            this.currentGroupBox.TabStop = false;
            this.currentGroupBox.Text = "Current";
            //
            // currentTValueLabel
            //
            this.currentTValueLabel.Location = new System.Drawing.Point(29, 61);
            this.currentTValueLabel.Name = "currentTValueLabel";
            this.currentTValueLabel.Size = new System.Drawing.Size(103, 13);
            this.currentTValueLabel.TabIndex = 7;
            this.currentTValueLabel.Text = "0.000";
            this.currentTValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // currentXValueLabel
            //
            this.currentXValueLabel.Location = new System.Drawing.Point(29, 16);
            this.currentXValueLabel.Name = "currentXValueLabel";
            this.currentXValueLabel.Size = new System.Drawing.Size(103, 13);
            this.currentXValueLabel.TabIndex = 4;
            this.currentXValueLabel.Text = "0.000";
            this.currentXValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // currentTLabel
            //
            this.currentTLabel.AutoSize = true;
            this.currentTLabel.Location = new System.Drawing.Point(6, 61);
            this.currentTLabel.Name = "currentTLabel";
            this.currentTLabel.Size = new System.Drawing.Size(17, 13);
            this.currentTLabel.TabIndex = 3;
            this.currentTLabel.Text = "T:";
            //
            // currentXLabel
            //
            this.currentXLabel.AutoSize = true;
            this.currentXLabel.Location = new System.Drawing.Point(6, 16);
            this.currentXLabel.Name = "currentXLabel";
            this.currentXLabel.Size = new System.Drawing.Size(17, 13);
            this.currentXLabel.TabIndex = 0;
            this.currentXLabel.Text = "X:";
            //
            // selectedGroupBox
            //
            this.selectedGroupBox.Controls.Add(this.selectedTValueLabel);
            this.selectedGroupBox.Controls.Add(this.selectedZValueLabel);
            this.selectedGroupBox.Controls.Add(this.selectedYValueLabel);
            this.selectedGroupBox.Controls.Add(this.selectedXValueLabel);
            this.selectedGroupBox.Controls.Add(this.selectedTLabel);
            this.selectedGroupBox.Controls.Add(this.selectedZLabel);
            this.selectedGroupBox.Controls.Add(this.selectedYLabel);
            this.selectedGroupBox.Controls.Add(this.selectedXLabel);
            this.selectedGroupBox.Location = new System.Drawing.Point(290, 57);
            this.selectedGroupBox.Name = "selectedGroupBox";
            this.selectedGroupBox.Size = new System.Drawing.Size(135, 80);
            this.selectedGroupBox.TabIndex = 10;
            this.selectedGroupBox.TabStop = false;
            this.selectedGroupBox.Text = "Selected";
            //
            // selectedTValueLabel
            //
            this.selectedTValueLabel.Location = new System.Drawing.Point(29, 61);
            this.selectedTValueLabel.Name = "selectedTValueLabel";
            this.selectedTValueLabel.Size = new System.Drawing.Size(103, 13);
            this.selectedTValueLabel.TabIndex = 7;
            this.selectedTValueLabel.Text = "0.000";
            this.selectedTValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // selectedZValueLabel
            //
            this.selectedZValueLabel.Location = new System.Drawing.Point(29, 46);
            this.selectedZValueLabel.Name = "selectedZValueLabel";
            this.selectedZValueLabel.Size = new System.Drawing.Size(103, 13);
            this.selectedZValueLabel.TabIndex = 6;
            this.selectedZValueLabel.Text = "0.000";
            this.selectedZValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // selectedYValueLabel
            //
            this.selectedYValueLabel.Location = new System.Drawing.Point(29, 31);
            this.selectedYValueLabel.Name = "selectedYValueLabel";
            this.selectedYValueLabel.Size = new System.Drawing.Size(103, 13);
            this.selectedYValueLabel.TabIndex = 5;
            this.selectedYValueLabel.Text = "0.000";
            this.selectedYValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // selectedXValueLabel
            //
            this.selectedXValueLabel.Location = new System.Drawing.Point(29, 16);
            this.selectedXValueLabel.Name = "selectedXValueLabel";
            this.selectedXValueLabel.Size = new System.Drawing.Size(103, 13);
            this.selectedXValueLabel.TabIndex = 4;
            this.selectedXValueLabel.Text = "0.000";
            this.selectedXValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // selectedTLabel
            //
            this.selectedTLabel.AutoSize = true;
            this.selectedTLabel.Location = new System.Drawing.Point(6, 61);
            this.selectedTLabel.Name = "selectedTLabel";
            this.selectedTLabel.Size = new System.Drawing.Size(17, 13);
            this.selectedTLabel.TabIndex = 3;
            this.selectedTLabel.Text = "T:";
            //
            // selectedZLabel
            //
            this.selectedZLabel.AutoSize = true;
            this.selectedZLabel.Location = new System.Drawing.Point(6, 46);
            this.selectedZLabel.Name = "selectedZLabel";
            this.selectedZLabel.Size = new System.Drawing.Size(17, 13);
            this.selectedZLabel.TabIndex = 2;
            this.selectedZLabel.Text = "Z:";
            //
            // selectedYLabel
            //
            this.selectedYLabel.AutoSize = true;
            this.selectedYLabel.Location = new System.Drawing.Point(6, 31);
            this.selectedYLabel.Name = "selectedYLabel";
            this.selectedYLabel.Size = new System.Drawing.Size(17, 13);
            this.selectedYLabel.TabIndex = 1;
            this.selectedYLabel.Text = "Y:";
            //
            // selectedXLabel
            //
            this.selectedXLabel.AutoSize = true;
            this.selectedXLabel.Location = new System.Drawing.Point(6, 16);
            this.selectedXLabel.Name = "selectedXLabel";
            this.selectedXLabel.Size = new System.Drawing.Size(17, 13);
            this.selectedXLabel.TabIndex = 0;
            this.selectedXLabel.Text = "X:";
            //
            // zoomExtendsButton
            //
            this.zoomExtendsButton.Location = new System.Drawing.Point(8, 112);
            this.zoomExtendsButton.Name = "zoomExtendsButton";
            this.zoomExtendsButton.Size = new System.Drawing.Size(83, 23);
            this.zoomExtendsButton.TabIndex = 5;
            this.zoomExtendsButton.Text = "&Zoom Extends";
            this.zoomExtendsButton.UseVisualStyleBackColor = true;
            this.zoomExtendsButton.Click += new System.EventHandler(this.zoomExtendsButton_Click);
            //
            // endTimeTextBox
            //
            this.endTimeTextBox.Enabled = false;
            this.endTimeTextBox.Location = new System.Drawing.Point(70, 86);
            this.endTimeTextBox.Name = "endTimeTextBox";
            this.endTimeTextBox.Size = new System.Drawing.Size(100, 20);
            this.endTimeTextBox.TabIndex = 4;
            this.endTimeTextBox.TextChanged += new System.EventHandler(this.endTimeTextBox_TextChanged);
            this.endTimeTextBox.Leave += new System.EventHandler(this.endTimeTextBox_Leave);
            //
            // endTimeLabel
            //
            this.endTimeLabel.AutoSize = true;
            this.endTimeLabel.Location = new System.Drawing.Point(8, 89);
            this.endTimeLabel.Name = "endTimeLabel";
            this.endTimeLabel.Size = new System.Drawing.Size(52, 13);
            this.endTimeLabel.TabIndex = 13;
            this.endTimeLabel.Text = "End Time";
            //
            // startTimeTextBox
            //
            this.startTimeTextBox.Enabled = false;
            this.startTimeTextBox.Location = new System.Drawing.Point(70, 60);
            this.startTimeTextBox.Name = "startTimeTextBox";
            this.startTimeTextBox.Size = new System.Drawing.Size(100, 20);
            this.startTimeTextBox.TabIndex = 3;
            this.startTimeTextBox.TextChanged += new System.EventHandler(this.startTimeTextBox_TextChanged);
            this.startTimeTextBox.Leave += new System.EventHandler(this.startTimeTextBox_Leave);
            //
            // startTimeLabel
            //
            this.startTimeLabel.AutoSize = true;
            this.startTimeLabel.Location = new System.Drawing.Point(8, 63);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new System.Drawing.Size(55, 13);
            this.startTimeLabel.TabIndex = 12;
            this.startTimeLabel.Text = "Start Time";
            //
            // debugStringTextBox
            //
            this.debugStringTextBox.Location = new System.Drawing.Point(7, 34);
            this.debugStringTextBox.Name = "debugStringTextBox";
            this.debugStringTextBox.Size = new System.Drawing.Size(867, 20);
            this.debugStringTextBox.TabIndex = 2;
            //
            // splineZCheckBox
            //
            this.splineZCheckBox.AutoSize = true;
            this.splineZCheckBox.Checked = true;
            this.splineZCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.splineZCheckBox.Location = new System.Drawing.Point(185, 100);
            this.splineZCheckBox.Name = "splineZCheckBox";
            this.splineZCheckBox.Size = new System.Drawing.Size(95, 17);
            this.splineZCheckBox.TabIndex = 8;
            this.splineZCheckBox.Text = "show Z values";
            this.splineZCheckBox.UseVisualStyleBackColor = true;
            this.splineZCheckBox.CheckedChanged += new System.EventHandler(this.splineCheckBox_CheckedChanged);
            //
            // splineYCheckBox
            //
            this.splineYCheckBox.AutoSize = true;
            this.splineYCheckBox.Checked = true;
            this.splineYCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.splineYCheckBox.Location = new System.Drawing.Point(185, 80);
            this.splineYCheckBox.Name = "splineYCheckBox";
            this.splineYCheckBox.Size = new System.Drawing.Size(95, 17);
            this.splineYCheckBox.TabIndex = 7;
            this.splineYCheckBox.Text = "show Y values";
            this.splineYCheckBox.UseVisualStyleBackColor = true;
            this.splineYCheckBox.CheckedChanged += new System.EventHandler(this.splineCheckBox_CheckedChanged);
            //
            // splineXCheckBox
            //
            this.splineXCheckBox.AutoSize = true;
            this.splineXCheckBox.Checked = true;
            this.splineXCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.splineXCheckBox.Location = new System.Drawing.Point(185, 61);
            this.splineXCheckBox.Name = "splineXCheckBox";
            this.splineXCheckBox.Size = new System.Drawing.Size(95, 17);
            this.splineXCheckBox.TabIndex = 6;
            this.splineXCheckBox.Text = "show X values";
            this.splineXCheckBox.UseVisualStyleBackColor = true;
            this.splineXCheckBox.CheckedChanged += new System.EventHandler(this.splineCheckBox_CheckedChanged);
            //
            // saveButton
            //
            this.saveButton.Location = new System.Drawing.Point(801, 6);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "&Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            //
            // interpolationComboBox
            //
            this.interpolationComboBox.FormattingEnabled = true;
            this.interpolationComboBox.Location = new System.Drawing.Point(7, 7);
            this.interpolationComboBox.MaxDropDownItems = 30;
            this.interpolationComboBox.Name = "interpolationComboBox";
            this.interpolationComboBox.Size = new System.Drawing.Size(788, 21);
            this.interpolationComboBox.Sorted = true;
            this.interpolationComboBox.TabIndex = 0;
            this.interpolationComboBox.DropDown += new System.EventHandler(this.interpolationComboBox_DropDown);
            this.interpolationComboBox.SelectedIndexChanged += new System.EventHandler(this.interpolationComboBox_SelectedIndexChanged);
            this.interpolationComboBox.TextUpdate += new System.EventHandler(this.interpolationComboBox_TextUpdate);
            //
            // cameraTabPage
            //
            this.cameraTabPage.Controls.Add(this.newCameraGroupBox);
            this.cameraTabPage.Controls.Add(this.cameraInterpolationComboBox);
            this.cameraTabPage.Controls.Add(this.cameraSaveButton);
            this.cameraTabPage.Controls.Add(this.cameraZoomExtendsButton);
            this.cameraTabPage.Controls.Add(this.cameraEndTimeTextBox);
            this.cameraTabPage.Controls.Add(this.cameraEndTimeLabel);
            this.cameraTabPage.Controls.Add(this.cameraStartTimeTextBox);
            this.cameraTabPage.Controls.Add(this.camerStartTimeLabel);
            this.cameraTabPage.Controls.Add(this.cameraDebugStringTextBox);
            this.cameraTabPage.Controls.Add(this.cameraComboBox);
            this.cameraTabPage.Location = new System.Drawing.Point(4, 22);
            this.cameraTabPage.Name = "cameraTabPage";
            this.cameraTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.cameraTabPage.Size = new System.Drawing.Size(882, 143);
            this.cameraTabPage.TabIndex = 2;
            this.cameraTabPage.Text = "Camera";
            this.cameraTabPage.UseVisualStyleBackColor = true;
            //
            // newCameraGroupBox
            //
            this.newCameraGroupBox.Controls.Add(this.samplePosButton4);
            this.newCameraGroupBox.Controls.Add(this.samplePosButton3);
            this.newCameraGroupBox.Controls.Add(this.samplePosButton2);
            this.newCameraGroupBox.Controls.Add(this.samplePosButton1);
            this.newCameraGroupBox.Controls.Add(this.timeSlicingTextBox);
            this.newCameraGroupBox.Controls.Add(this.timeSlicingLabel);
            this.newCameraGroupBox.Controls.Add(this.cameraCreateButton);
            this.newCameraGroupBox.Controls.Add(this.cameraNewTargetEndPosTextBox);
            this.newCameraGroupBox.Controls.Add(this.cameraNewTargetEndPosLabel);
            this.newCameraGroupBox.Controls.Add(this.cameraNewTargetStartPosTextBox);
            this.newCameraGroupBox.Controls.Add(this.cameraNewTargetStartPosLabel);
            this.newCameraGroupBox.Controls.Add(this.cameraNewEndPosTextBox);
            this.newCameraGroupBox.Controls.Add(this.cameraNewEndPosLabel);
            this.newCameraGroupBox.Controls.Add(this.cameraNewStartPosTextBox);
            this.newCameraGroupBox.Controls.Add(this.cameraNewStartPosLabel);
            this.newCameraGroupBox.Controls.Add(this.cameraNewEndTimeTextBox);
            this.newCameraGroupBox.Controls.Add(this.cameraNewEndTimeLabel);
            this.newCameraGroupBox.Controls.Add(this.cameraNewStartTimeTextBox);
            this.newCameraGroupBox.Controls.Add(this.cameraNewStartTimeLabel);
            this.newCameraGroupBox.Location = new System.Drawing.Point(134, 78);
            this.newCameraGroupBox.Name = "newCameraGroupBox";
            this.newCameraGroupBox.Size = new System.Drawing.Size(742, 59);
            this.newCameraGroupBox.TabIndex = 7;
            this.newCameraGroupBox.TabStop = false;
            //
            // samplePosButton4
            //
            this.samplePosButton4.Location = new System.Drawing.Point(621, 33);
            this.samplePosButton4.Name = "samplePosButton4";
            this.samplePosButton4.Size = new System.Drawing.Size(26, 23);
            this.samplePosButton4.TabIndex = 9;
            this.samplePosButton4.Text = "X";
            this.samplePosButton4.UseVisualStyleBackColor = true;
            this.samplePosButton4.Click += new System.EventHandler(this.samplePosButton4_Click);
            //
            // samplePosButton3
            //
            this.samplePosButton3.Location = new System.Drawing.Point(621, 10);
            this.samplePosButton3.Name = "samplePosButton3";
            this.samplePosButton3.Size = new System.Drawing.Size(26, 23);
            this.samplePosButton3.TabIndex = 7;
            this.samplePosButton3.Text = "X";
            this.samplePosButton3.UseVisualStyleBackColor = true;
            this.samplePosButton3.Click += new System.EventHandler(this.samplePosButton3_Click);
            //
            // samplePosButton2
            //
            this.samplePosButton2.Location = new System.Drawing.Point(369, 33);
            this.samplePosButton2.Name = "samplePosButton2";
            this.samplePosButton2.Size = new System.Drawing.Size(26, 23);
            this.samplePosButton2.TabIndex = 5;
            this.samplePosButton2.Text = "X";
            this.samplePosButton2.UseVisualStyleBackColor = true;
            this.samplePosButton2.Click += new System.EventHandler(this.samplePosButton2_Click);
            //
            // samplePosButton1
            //
            this.samplePosButton1.Location = new System.Drawing.Point(369, 10);
            this.samplePosButton1.Name = "samplePosButton1";
            this.samplePosButton1.Size = new System.Drawing.Size(26, 23);
            this.samplePosButton1.TabIndex = 3;
            this.samplePosButton1.Text = "X";
            this.samplePosButton1.UseVisualStyleBackColor = true;
            this.samplePosButton1.Click += new System.EventHandler(this.samplePosButton1_Click);
            //
            // timeSlicingTextBox
            //
            this.timeSlicingTextBox.Location = new System.Drawing.Point(690, 34);
            this.timeSlicingTextBox.Name = "timeSlicingTextBox";
            this.timeSlicingTextBox.Size = new System.Drawing.Size(46, 20);
            this.timeSlicingTextBox.TabIndex = 11;
            this.timeSlicingTextBox.Text = "1";
            //
            // timeSlicingLabel
            //
            this.timeSlicingLabel.AutoSize = true;
            this.timeSlicingLabel.Location = new System.Drawing.Point(647, 38);
            this.timeSlicingLabel.Name = "timeSlicingLabel";
            this.timeSlicingLabel.Size = new System.Drawing.Size(38, 13);
            this.timeSlicingLabel.TabIndex = 15;
            this.timeSlicingLabel.Text = "Slicing";
            //
            // cameraCreateButton
            //
            this.cameraCreateButton.Location = new System.Drawing.Point(648, 10);
            this.cameraCreateButton.Name = "cameraCreateButton";
            this.cameraCreateButton.Size = new System.Drawing.Size(92, 23);
            this.cameraCreateButton.TabIndex = 10;
            this.cameraCreateButton.Text = "&Create Camera";
            this.cameraCreateButton.UseVisualStyleBackColor = true;
            this.cameraCreateButton.Click += new System.EventHandler(this.cameraCreateButton_Click);
            //
            // cameraNewTargetEndPosTextBox
            //
            this.cameraNewTargetEndPosTextBox.Location = new System.Drawing.Point(480, 34);
            this.cameraNewTargetEndPosTextBox.Name = "cameraNewTargetEndPosTextBox";
            this.cameraNewTargetEndPosTextBox.Size = new System.Drawing.Size(140, 20);
            this.cameraNewTargetEndPosTextBox.TabIndex = 8;
            this.cameraNewTargetEndPosTextBox.Text = "0 0 0";
            //
            // cameraNewTargetEndPosLabel
            //
            this.cameraNewTargetEndPosLabel.AutoSize = true;
            this.cameraNewTargetEndPosLabel.Location = new System.Drawing.Point(393, 36);
            this.cameraNewTargetEndPosLabel.Name = "cameraNewTargetEndPosLabel";
            this.cameraNewTargetEndPosLabel.Size = new System.Drawing.Size(81, 13);
            this.cameraNewTargetEndPosLabel.TabIndex = 14;
            this.cameraNewTargetEndPosLabel.Text = "Target Pos End";
            //
            // cameraNewTargetStartPosTextBox
            //
            this.cameraNewTargetStartPosTextBox.Location = new System.Drawing.Point(480, 11);
            this.cameraNewTargetStartPosTextBox.Name = "cameraNewTargetStartPosTextBox";
            this.cameraNewTargetStartPosTextBox.Size = new System.Drawing.Size(140, 20);
            this.cameraNewTargetStartPosTextBox.TabIndex = 6;
            this.cameraNewTargetStartPosTextBox.Text = "0 0 0";
            //
            // cameraNewTargetStartPosLabel
            //
            this.cameraNewTargetStartPosLabel.AutoSize = true;
            this.cameraNewTargetStartPosLabel.Location = new System.Drawing.Point(393, 14);
            this.cameraNewTargetStartPosLabel.Name = "cameraNewTargetStartPosLabel";
            this.cameraNewTargetStartPosLabel.Size = new System.Drawing.Size(84, 13);
            this.cameraNewTargetStartPosLabel.TabIndex = 13;
            this.cameraNewTargetStartPosLabel.Text = "Target Pos Start";
            //
            // cameraNewEndPosTextBox
            //
            this.cameraNewEndPosTextBox.Location = new System.Drawing.Point(228, 34);
            this.cameraNewEndPosTextBox.Name = "cameraNewEndPosTextBox";
            this.cameraNewEndPosTextBox.Size = new System.Drawing.Size(140, 20);
            this.cameraNewEndPosTextBox.TabIndex = 4;
            this.cameraNewEndPosTextBox.Text = "0 0 0";
            //
            // cameraNewEndPosLabel
            //
            this.cameraNewEndPosLabel.AutoSize = true;
            this.cameraNewEndPosLabel.Location = new System.Drawing.Point(138, 36);
            this.cameraNewEndPosLabel.Name = "cameraNewEndPosLabel";
            this.cameraNewEndPosLabel.Size = new System.Drawing.Size(86, 13);
            this.cameraNewEndPosLabel.TabIndex = 17;
            this.cameraNewEndPosLabel.Text = "Camera Pos End";
            //
            // cameraNewStartPosTextBox
            //
            this.cameraNewStartPosTextBox.Location = new System.Drawing.Point(228, 11);
            this.cameraNewStartPosTextBox.Name = "cameraNewStartPosTextBox";
            this.cameraNewStartPosTextBox.Size = new System.Drawing.Size(140, 20);
            this.cameraNewStartPosTextBox.TabIndex = 2;
            this.cameraNewStartPosTextBox.Text = "0 0 0";
            //
            // cameraNewStartPosLabel
            //
            this.cameraNewStartPosLabel.AutoSize = true;
            this.cameraNewStartPosLabel.Location = new System.Drawing.Point(138, 14);
            this.cameraNewStartPosLabel.Name = "cameraNewStartPosLabel";
            this.cameraNewStartPosLabel.Size = new System.Drawing.Size(89, 13);
            this.cameraNewStartPosLabel.TabIndex = 16;
            this.cameraNewStartPosLabel.Text = "Camera Pos Start";
            //
            // cameraNewEndTimeTextBox
            //
            this.cameraNewEndTimeTextBox.Location = new System.Drawing.Point(65, 34);
            this.cameraNewEndTimeTextBox.Name = "cameraNewEndTimeTextBox";
            this.cameraNewEndTimeTextBox.Size = new System.Drawing.Size(65, 20);
            this.cameraNewEndTimeTextBox.TabIndex = 1;
            //
            // cameraNewEndTimeLabel
            //
            this.cameraNewEndTimeLabel.AutoSize = true;
            this.cameraNewEndTimeLabel.Location = new System.Drawing.Point(6, 36);
            this.cameraNewEndTimeLabel.Name = "cameraNewEndTimeLabel";
            this.cameraNewEndTimeLabel.Size = new System.Drawing.Size(52, 13);
            this.cameraNewEndTimeLabel.TabIndex = 0;
            this.cameraNewEndTimeLabel.Text = "End Time";
            //
            // cameraNewStartTimeTextBox
            //
            this.cameraNewStartTimeTextBox.Location = new System.Drawing.Point(65, 11);
            this.cameraNewStartTimeTextBox.Name = "cameraNewStartTimeTextBox";
            this.cameraNewStartTimeTextBox.Size = new System.Drawing.Size(65, 20);
            this.cameraNewStartTimeTextBox.TabIndex = 0;
            //
            // cameraNewStartTimeLabel
            //
            this.cameraNewStartTimeLabel.AutoSize = true;
            this.cameraNewStartTimeLabel.Location = new System.Drawing.Point(6, 14);
            this.cameraNewStartTimeLabel.Name = "cameraNewStartTimeLabel";
            this.cameraNewStartTimeLabel.Size = new System.Drawing.Size(55, 13);
            this.cameraNewStartTimeLabel.TabIndex = 18;
            this.cameraNewStartTimeLabel.Text = "Start Time";
            //
            // cameraInterpolationComboBox
            //
            this.cameraInterpolationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cameraInterpolationComboBox.Enabled = false;
            this.cameraInterpolationComboBox.FormattingEnabled = true;
            this.cameraInterpolationComboBox.Location = new System.Drawing.Point(8, 32);
            this.cameraInterpolationComboBox.MaxDropDownItems = 30;
            this.cameraInterpolationComboBox.Name = "cameraInterpolationComboBox";
            this.cameraInterpolationComboBox.Size = new System.Drawing.Size(769, 21);
            this.cameraInterpolationComboBox.Sorted = true;
            this.cameraInterpolationComboBox.TabIndex = 2;
            this.cameraInterpolationComboBox.SelectedIndexChanged += new System.EventHandler(this.cameraInterpolationComboBox_SelectedIndexChanged);
            //
            // cameraSaveButton
            //
            this.cameraSaveButton.Location = new System.Drawing.Point(782, 5);
            this.cameraSaveButton.Name = "cameraSaveButton";
            this.cameraSaveButton.Size = new System.Drawing.Size(94, 23);
            this.cameraSaveButton.TabIndex = 1;
            this.cameraSaveButton.Text = "&Save";
            this.cameraSaveButton.UseVisualStyleBackColor = true;
            this.cameraSaveButton.Click += new System.EventHandler(this.cameraSaveButton_Click);
            //
            // cameraZoomExtendsButton
            //
            this.cameraZoomExtendsButton.Enabled = false;
            this.cameraZoomExtendsButton.Location = new System.Drawing.Point(782, 30);
            this.cameraZoomExtendsButton.Name = "cameraZoomExtendsButton";
            this.cameraZoomExtendsButton.Size = new System.Drawing.Size(94, 23);
            this.cameraZoomExtendsButton.TabIndex = 3;
            this.cameraZoomExtendsButton.Text = "&Zoom Extends";
            this.cameraZoomExtendsButton.UseVisualStyleBackColor = true;
            this.cameraZoomExtendsButton.Click += new System.EventHandler(this.cameraZoomExtendsButton_Click);
            //
            // cameraEndTimeTextBox
            //
            this.cameraEndTimeTextBox.Enabled = false;
            this.cameraEndTimeTextBox.Location = new System.Drawing.Point(63, 113);
            this.cameraEndTimeTextBox.Name = "cameraEndTimeTextBox";
            this.cameraEndTimeTextBox.Size = new System.Drawing.Size(65, 20);
            this.cameraEndTimeTextBox.TabIndex = 6;
            this.cameraEndTimeTextBox.TextChanged += new System.EventHandler(this.cameraEndTimeTextBox_TextChanged);
            this.cameraEndTimeTextBox.Leave += new System.EventHandler(this.cameraEndTimeTextBox_Leave);
            //
            // cameraEndTimeLabel
            //
            this.cameraEndTimeLabel.AutoSize = true;
            this.cameraEndTimeLabel.Location = new System.Drawing.Point(7, 116);
            this.cameraEndTimeLabel.Name = "cameraEndTimeLabel";
            this.cameraEndTimeLabel.Size = new System.Drawing.Size(52, 13);
            this.cameraEndTimeLabel.TabIndex = 9;
            this.cameraEndTimeLabel.Text = "End Time";
            //
            // cameraStartTimeTextBox
            //
            this.cameraStartTimeTextBox.Enabled = false;
            this.cameraStartTimeTextBox.Location = new System.Drawing.Point(63, 87);
            this.cameraStartTimeTextBox.Name = "cameraStartTimeTextBox";
            this.cameraStartTimeTextBox.Size = new System.Drawing.Size(65, 20);
            this.cameraStartTimeTextBox.TabIndex = 5;
            this.cameraStartTimeTextBox.TextChanged += new System.EventHandler(this.cameraStartTimeTextBox_TextChanged);
            this.cameraStartTimeTextBox.Leave += new System.EventHandler(this.cameraStartTimeTextBox_Leave);
            //
            // camerStartTimeLabel
            //
            this.camerStartTimeLabel.AutoSize = true;
            this.camerStartTimeLabel.Location = new System.Drawing.Point(7, 90);
            this.camerStartTimeLabel.Name = "camerStartTimeLabel";
            this.camerStartTimeLabel.Size = new System.Drawing.Size(55, 13);
            this.camerStartTimeLabel.TabIndex = 8;
            this.camerStartTimeLabel.Text = "Start Time";
            //
            // cameraDebugStringTextBox
            //
            this.cameraDebugStringTextBox.Enabled = false;
            this.cameraDebugStringTextBox.Location = new System.Drawing.Point(8, 57);
            this.cameraDebugStringTextBox.Name = "cameraDebugStringTextBox";
            this.cameraDebugStringTextBox.Size = new System.Drawing.Size(868, 20);
            this.cameraDebugStringTextBox.TabIndex = 4;
            //
            // cameraComboBox
            //
            this.cameraComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cameraComboBox.FormattingEnabled = true;
            this.cameraComboBox.Location = new System.Drawing.Point(8, 7);
            this.cameraComboBox.MaxDropDownItems = 30;
            this.cameraComboBox.Name = "cameraComboBox";
            this.cameraComboBox.Size = new System.Drawing.Size(769, 21);
            this.cameraComboBox.Sorted = true;
            this.cameraComboBox.TabIndex = 0;
            this.cameraComboBox.DropDown += new System.EventHandler(this.cameraComboBox_DropDown);
            this.cameraComboBox.SelectedIndexChanged += new System.EventHandler(this.cameraComboBox_SelectedIndexChanged);
            //
            // demoControlTabPage
            //
            this.demoControlTabPage.Location = new System.Drawing.Point(4, 22);
            this.demoControlTabPage.Name = "demoControlTabPage";
            this.demoControlTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.demoControlTabPage.Size = new System.Drawing.Size(882, 143);
            this.demoControlTabPage.TabIndex = 1;
            this.demoControlTabPage.Text = "Demo Controls";
            this.demoControlTabPage.UseVisualStyleBackColor = true;
            //
            // visualisationPanel
            //
            this.visualisationPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.visualisationPanel.BackColor = System.Drawing.SystemColors.Window;
            this.visualisationPanel.CausesValidation = false;
            this.visualisationPanel.Location = new System.Drawing.Point(0, 171);
            this.visualisationPanel.Name = "visualisationPanel";
            this.visualisationPanel.Size = new System.Drawing.Size(890, 493);
            this.visualisationPanel.TabIndex = 2;
            this.visualisationPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.visualisationPanel_Paint);
            this.visualisationPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.visualisationPanel_MouseDown);
            this.visualisationPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.visualisationPanel_MouseMove);
            this.visualisationPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.visualisationPanel_MouseUp);
            this.visualisationPanel.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.visualisationPanel_MouseMove);
            //
            // PG_InterpolationEditorDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 662);
            this.Controls.Add(this.visualisationPanel);
            this.Controls.Add(this.frameworkTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PG_InterpolationEditorDialog";
            this.Text = "PG_InterpolationEditorDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PG_InterpolationEditorDialog_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PG_InterpolationEditorDialog_FormClosed);
            this.frameworkTabControl.ResumeLayout(false);
            this.interpolationTabPage.ResumeLayout(false);
            this.interpolationTabPage.PerformLayout();
            this.currentGroupBox.ResumeLayout(false);
            this.currentGroupBox.PerformLayout();
            this.selectedGroupBox.ResumeLayout(false);
            this.selectedGroupBox.PerformLayout();
            this.cameraTabPage.ResumeLayout(false);
            this.cameraTabPage.PerformLayout();
            this.newCameraGroupBox.ResumeLayout(false);
            this.newCameraGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #endregion Designer generated code

        #region PanelPaint

        /// <summary> When the visualisation panel needs repainting. </summary>
        /// 
        private void visualisationPanel_Paint(
            Object sender,
            System.Windows.Forms.PaintEventArgs e
        )
        {
            m_pVisualisationBufferedGraphics.Render();
        }

        #endregion PanelPaint

        #region ComboBoxes

        /// <summary> For the auto completion text of the interpolation combo box. </summary>
        /// 
        private void interpolationComboBox_TextUpdate(
            Object sender,
            EventArgs e
        )
        {
            int iSelectionStart;
            int iSelectionLength;

            iSelectionStart = interpolationComboBox.SelectionStart;
            iSelectionLength = interpolationComboBox.SelectionLength;

            m_sSearchString = interpolationComboBox.Text;
            interpolationComboBox.DroppedDown = true;
            interpolationComboBox_UpdateDropBox();

            interpolationComboBox.SelectionStart = iSelectionStart;
            interpolationComboBox.SelectionLength = iSelectionLength;
        }

        /// <summary> Event for when the dropdown menu is shown. </summary>
        /// 
        private void interpolationComboBox_DropDown(object sender, EventArgs e)
        {
            interpolationComboBox_UpdateDropBox();
        }

        /// <summary> This function updates the interpolation drop down box. </summary>
        /// 
        unsafe private void interpolationComboBox_UpdateDropBox()
        {
            String[] searchtokens;

            uint i;
            uint j;
            uint jj;

            Annotation* pAnnotations;


            //Clear the items in the dropdown.
            interpolationComboBox.Items.Clear();

            // For every search item, split it by space and make sure all results have that item in it.
            searchtokens = m_sSearchString.Split(' ');

            for (i = 0; i < searchtokens.Length; i++)
            {
                searchtokens[i] = searchtokens[i].ToLower();
            }
           

            pAnnotations = ModuleCSharp.toPointerXmlPaths(ModuleC.GetXmlPaths())->annotation->annotations;

            for (jj = 0; jj < pAnnotations->count; jj++)
            {
                String src;
                String item;
                bool bMatchesAll;

                src = new String(ModuleCSharp.toStringPointer(ModuleCSharp.toPointerDynamicCStr(ModuleC.getInterpolationFromCollection(pAnnotations->interpolations, (int)jj))->name));
                item = src.ToLower();

                bMatchesAll = true;
                for (j = 0; j < searchtokens.Length; j++)
                {
                    if (!item.Contains(searchtokens[j]))
                    {
                        bMatchesAll = false;
                        break;
                    }
                }

                if (bMatchesAll)
                {
                    interpolationComboBox.Items.Add(src);
                }
            }
            
            

            // Set the MaxDropDownItems to resize the number of visible items
            if (interpolationComboBox.Items.Count > 3 && interpolationComboBox.Items.Count < 50)
            {
                interpolationComboBox.MaxDropDownItems = interpolationComboBox.Items.Count;
            }
            else
            {
                if (3 >= interpolationComboBox.Items.Count)
                {
                    interpolationComboBox.MaxDropDownItems = 3;
                }
                else
                {
                    interpolationComboBox.MaxDropDownItems = 50;
                }
            }




        }

        #endregion ComboBoxes

        #region Interpolation Edit Events

        /// <summary> Callback for when the splines are turned on or off. </summary>
        /// 
        private void splineCheckBox_CheckedChanged(
            Object sender,
            System.EventArgs e
        )
        {
            UpdateVisualisation(true);
        }

        unsafe private void zoomExtendsButton_Click(Object sender, System.EventArgs e)
        {
            if (m_pEditorCalculations != null)
            {
                m_pEditorCalculations->ZoomToExtends(
                    splineXCheckBox.Checked,
                    splineYCheckBox.Checked,
                    splineZCheckBox.Checked
                );
            }

            UpdateVisualisation(false);
        }

        #endregion Interpolation Edit Events

        #region PG_InterpolationEditorDialog EventHandlers

        unsafe private void PG_InterpolationEditorDialog_FormClosing(
            Object sender,
            System.Windows.Forms.FormClosingEventArgs e
        )
        {
            DialogResult r;

            if (
                m_pCurrentVertexInterpolation != null &&
                m_pEditorCalculations != null &&
                m_pEditorCalculations -> IsDirty()
            )
            {
                r = MessageBox.Show(
                    "Interpolation has changes that have not been saved yet. Do you want to save your changes?",
                    "Unsaved Data Warning",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Exclamation
                );

                if (r == DialogResult.Yes)
                {
                    saveButton_Click(this, new System.EventArgs());
                }

                else if (r == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        unsafe private void PG_InterpolationEditorDialog_FormClosed(
            Object sender,
            System.Windows.Forms.FormClosedEventArgs e
        )
        {
            if (m_pInterpolationEditorDialogManager != null)
            {
                m_pInterpolationEditorDialogManager->ShutDown((PG_InterpolationEditorDialog)sender);
            }
        }

        #endregion PG_InterpolationEditorDialog EventHandlers

        #region Unshared methods


        /// <summary> InvalidateInterpolation. </summary>
        /// 
        public void InvalidateInterpolation()
        {
            int i;

			string oldInterpolation = "";
			if (interpolationComboBox.SelectedIndex != -1) 
			{
				oldInterpolation = (string) interpolationComboBox.SelectedItem;
			}
			m_sSearchString = "";

			interpolationComboBox_UpdateDropBox();

			// Try to find the old selected vertex interpolation in the new items
			for ( i = 0; i < interpolationComboBox.Items.Count; i ++ )
			{
			    string itemText = (string) interpolationComboBox.Items[i];

                if (String.Compare(oldInterpolation, itemText) == 0) 
				{
				    interpolationComboBox.SelectedIndex = i;
					return;
				}
		    }

		    // We didn't find the old interpolation, clear the selection
			interpolationComboBox.SelectedIndex = -1;
        }

        /// <summary> Closes the interpolation dialog. </summary>
        /// 
        /// <param name="p_bForceShutdown">
        ///     If false, unsaved changes will raise a 
        ///     yes/no/cancel message box asking the user if he wants 
        ///     to save his changes.
        /// </param>
        /// 
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool CloseInterpolationEditorDialog(
            [MarshalAs(UnmanagedType.U1)] bool p_bForceShutdown
        )
        {
            DialogResult r;

            if (
                !p_bForceShutdown && m_pCurrentVertexInterpolation != null &&
                m_pEditorCalculations != null && m_pEditorCalculations -> IsDirty()
            )
            {
                r = MessageBox.Show(
                        "Interpolation has changes that have not been saved yet. Do you want to save your changes?",
                        "Unsaved Data Warning",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Exclamation
                );

                if (r == DialogResult.Yes)
                {
                    saveButton_Click(this, new System.EventArgs());
                }

                else if (r == DialogResult.Cancel)
                {
                    return false;
                }
            }

            if (m_pEditorCalculations != null)
            {
                // Answered or forced: FormClosing must not ask again.
                m_pEditorCalculations->SetDirty(false);
            }

            Close();

            return true;
        }

        #endregion Unshared methods


        #region Camera interface

        #region Camera EventHandlers

        /// <summary> cameraZoomExtendsButton_Click. </summary>
        /// 
        unsafe public void cameraZoomExtendsButton_Click(Object sender, EventArgs e)
        {
            if (m_pEditorCalculations != null)
            {
                m_pEditorCalculations->ZoomToExtends(true, true, true);
            }

            UpdateVisualisation(false);
        }

        /// <summary> samplePosButton1_Click. </summary>
        /// 
        public void samplePosButton1_Click(Object sender, EventArgs e)
        {
            cameraNewStartPosTextBox.Text = SampleCurrentCameraPosition();
        }

        /// <summary> samplePosButton2_Click. </summary>
        /// 
        public void samplePosButton2_Click(Object sender, EventArgs e)
        {
            cameraNewEndPosTextBox.Text = SampleCurrentCameraPosition();
        }

        /// <summary> samplePosButton3_Click. </summary>
        /// 
        public void samplePosButton3_Click(Object sender, EventArgs e)
        {
            cameraNewTargetStartPosTextBox.Text = SampleCurrentCameraPosition();
        }

        /// <summary> samplePosButton4_Click. </summary>
        /// 
        public void samplePosButton4_Click(Object sender, EventArgs e)
        {

            cameraNewTargetEndPosTextBox.Text = SampleCurrentCameraPosition();
        }

        #endregion Camera EventHandlers

        #endregion Camera Interface


        #region Mouse Interface

        /// <summary> GetButtonValue. </summary>
        /// 
        private unsafe uint GetButtonValue(
            MouseEventArgs e
        )
        {
            uint uiButton = 0;
            switch (e.Button)
            {
            case MouseButtons.Middle:
                uiButton = 4u;
                break;
            case MouseButtons.Left:
                uiButton = 1u;
                break;
            case MouseButtons.Right:
                uiButton = 2u;
                break;
            case MouseButtons.XButton1:
                uiButton = 8u;
                break;
            case MouseButtons.XButton2:
                uiButton = 16u;
                break;

            }

            return uiButton;
        }

        #endregion Mouse Interface


        #region Dispose

        /// <summary> Disposes of the form. </summary>
        /// 
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing
        )
        {
            if (disposing)
            {
                try
                {
                    CleanUpDynamicAttributes();
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            else
            {
                base.Dispose(false);
            }
        }

		#endregion Dispose

        #endregion Methods

        ///<summary> <para> Class Attributes </para></summary>
        #region Attributes

        //Attributes


        private TabControl      frameworkTabControl;
		private TabPage         interpolationTabPage;
		private TabPage         demoControlTabPage;
		private Panel           visualisationPanel;
		private Button          saveButton;
		private ComboBox        interpolationComboBox;
        private TextBox         debugStringTextBox;
        private CheckBox        splineZCheckBox;
        private CheckBox        splineYCheckBox;
        private CheckBox        splineXCheckBox;
        private TextBox         endTimeTextBox;
        private Label           endTimeLabel;
        private TextBox         startTimeTextBox;
        private Label           startTimeLabel;
        private Button          zoomExtendsButton;
        private GroupBox        currentGroupBox;
        private Label           currentTValueLabel;
        private Label           currentXValueLabel;
        private Label           currentTLabel;
        private Label           currentXLabel;
        private GroupBox        selectedGroupBox;
        private Label           selectedTValueLabel;
        private Label           selectedZValueLabel;
        private Label           selectedYValueLabel;
        private Label           selectedXValueLabel;
        private Label           selectedTLabel;
        private Label           selectedZLabel;
        private Label           selectedYLabel;
        private Label           selectedXLabel;
		private TabPage         cameraTabPage;
		private Button cameraZoomExtendsButton;
		private TextBox cameraEndTimeTextBox;
		private Label cameraEndTimeLabel;
		private TextBox cameraStartTimeTextBox;
		private Label camerStartTimeLabel;
		private TextBox cameraDebugStringTextBox;
		private ComboBox cameraComboBox;
		private GroupBox newCameraGroupBox;
		private ComboBox cameraInterpolationComboBox;
		private Button cameraSaveButton;
		private TextBox cameraNewEndTimeTextBox;
		private Label cameraNewEndTimeLabel;
		private TextBox cameraNewStartTimeTextBox;
		private Label cameraNewStartTimeLabel;
		private Button cameraCreateButton;
		private TextBox cameraNewTargetEndPosTextBox;
		private Label cameraNewTargetEndPosLabel;
		private TextBox cameraNewTargetStartPosTextBox;
		private Label cameraNewTargetStartPosLabel;
		private TextBox cameraNewEndPosTextBox;
		private Label cameraNewEndPosLabel;
		private TextBox cameraNewStartPosTextBox;
		private Label cameraNewStartPosLabel;
        private TextBox timeSlicingTextBox;
        private Label timeSlicingLabel;
        private CheckBox snapToIntegersCheckBox;
        private Button samplePosButton1;
        private Button samplePosButton4;
        private Button samplePosButton3;
        private Button samplePosButton2;
        private System.ComponentModel.Container components = null;

        #endregion Attributes
    }

    #endregion Class: PG_InterpolationEditorDialog
}
