using System;
using System.Windows.Forms;
using P_IOLibCpp;


namespace P_GUI
{
    #region Class: PG_Program

    /// <summary> The start: loads the paths file and runs the interpolation editor dialog. </summary>
    /// 
    public static class PG_Program
    {
        /// <summary> Starts the program on the paths file named by p_asArguments[0]. </summary>
        /// 
        [STAThread]
        unsafe public static int Main(String[] p_asArguments)
        {
            PG_InterpolationEditorDialogManager* pInterpolationEditorDialogManager;

            if (p_asArguments.Length != 1)
            {
                Console.WriteLine("Usage: mono Program.exe <paths file>");
                return 1;
            }

            ModuleC.LoadXmlPaths(p_asArguments[0]);
            pInterpolationEditorDialogManager = PG_InterpolationEditorDialogManager.Create();
            Application.Run(PG_InterpolationEditorDialogManager.OpenInterpolationEditorDialog(pInterpolationEditorDialogManager));

            return 0;
        }
    }

    #endregion Class: PG_Program
}
