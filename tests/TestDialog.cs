using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using P_GUI;
using P_IOLibCpp;
using Xunit;

// The dialogs share the engine's loaded paths and one display: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace P_GUI.Tests
{
    /// <summary> Opens the dialog as the start does, and works it as a user would. </summary>
    /// 
    internal static unsafe class TestDialog
    {
        /// <summary> The paths file of the last opened dialog.</summary>
        public static String PathsFile;
        /// <summary> The manager of the last opened dialog.</summary>
        public static PG_InterpolationEditorDialogManager* Manager;

        /// <summary> Loads a copy of the sample paths file (or p_sPaths) and opens the dialog through the manager. </summary>
        /// 
        public static PG_InterpolationEditorDialog Open(String p_sPaths = null)
        {
            PathsFile = Path.GetTempFileName();
            File.WriteAllText(PathsFile, p_sPaths ?? File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "paths.xml")));
            ModuleC.LoadXmlPaths(PathsFile);
            Manager = PG_InterpolationEditorDialogManager.Create();

            return PG_InterpolationEditorDialogManager.OpenInterpolationEditorDialog(Manager);
        }

        /// <summary> The control named p_sName. </summary>
        /// 
        public static T Get<T>(this Form p_pDialog, String p_sName) where T : Control
        {
            return (T)p_pDialog.Controls.Find(p_sName, true)[0];
        }

        /// <summary> Calls the handler p_sHandler as its control would. </summary>
        /// 
        public static object Raise(this Form p_pDialog, String p_sHandler, EventArgs p_pArgs)
        {
            return typeof(PG_InterpolationEditorDialog)
                .GetMethod(p_sHandler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(p_pDialog, new object[] { p_pDialog, p_pArgs });
        }

        /// <summary> The dialog's private field p_sName. </summary>
        /// 
        public static object Field(this Form p_pDialog, String p_sName)
        {
            return typeof(PG_InterpolationEditorDialog)
                .GetField(p_sName, BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(p_pDialog);
        }

        /// <summary> The dialog's editor calculations (Mono's reflection can't read pointer fields). </summary>
        /// 
        public static PG_EditorCalculations* Calculations(this Form p_pDialog)
        {
            DynamicMethod pRead = new DynamicMethod("Read", typeof(IntPtr), new[] { typeof(Form) }, typeof(PG_InterpolationEditorDialog), true);
            ILGenerator pIL = pRead.GetILGenerator();

            pIL.Emit(OpCodes.Ldarg_0);
            pIL.Emit(OpCodes.Ldfld, typeof(PG_InterpolationEditorDialog).GetField("m_pEditorCalculations", BindingFlags.Instance | BindingFlags.NonPublic));
            pIL.Emit(OpCodes.Ret);

            return (PG_EditorCalculations*)(IntPtr)pRead.Invoke(null, new object[] { p_pDialog });
        }

        /// <summary> How many pixels of the drawn visualisation have colour p_Color. </summary>
        /// 
        public static int CountPixels(this Form p_pDialog, Color p_Color)
        {
            Panel pPanel;
            int iCount;
            int x;
            int y;

            pPanel = p_pDialog.Get<Panel>("visualisationPanel");
            iCount = 0;
            using (Bitmap pBitmap = new Bitmap(pPanel.Width, pPanel.Height))
            {
                using (Graphics pGraphics = Graphics.FromImage(pBitmap))
                {
                    ((BufferedGraphics)p_pDialog.Field("m_pVisualisationBufferedGraphics")).Render(pGraphics);
                }
                for (x = 0; x < pBitmap.Width; x++)
                {
                    for (y = 0; y < pBitmap.Height; y++)
                    {
                        iCount += pBitmap.GetPixel(x, y).ToArgb() == p_Color.ToArgb() ? 1 : 0;
                    }
                }
            }

            return iCount;
        }

        /// <summary> Answers the next message box with p_Result and adds its caption to p_asCaptions, until the returned timer is disposed. </summary>
        /// 
        public static Timer AnswerMessageBox(DialogResult p_Result, System.Collections.Generic.List<String> p_asCaptions)
        {
            Timer pTimer = new Timer();

            pTimer.Interval = 50;
            pTimer.Tick += delegate
            {
                foreach (Form pForm in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (pForm.Modal)
                    {
                        pTimer.Stop();
                        p_asCaptions.Add(pForm.Text);
                        pForm.DialogResult = p_Result;
                    }
                }
            };
            pTimer.Start();

            return pTimer;
        }

        /// <summary> A left, right or middle mouse event at (p_iX, p_iY), or a wheel turn of p_iDelta. </summary>
        /// 
        public static void Mouse(this Form p_pDialog, String p_sHandler, MouseButtons p_Button, float p_fX, float p_fY, int p_iDelta = 0)
        {
            p_pDialog.Raise(p_sHandler, new MouseEventArgs(p_Button, 1, (int)Math.Round(p_fX), (int)Math.Round(p_fY), p_iDelta));
        }
    }
}
