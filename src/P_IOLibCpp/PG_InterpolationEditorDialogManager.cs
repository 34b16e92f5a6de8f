using System;
using System.Runtime.InteropServices;
using P_GUI;


namespace P_IOLibCpp
{
    #region Struct: PG_InterpolationEditorDialogManager

    /// <summary>
    /// <para> Opens the interpolation editor dialog and keeps it until it shuts down.</para>
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <para> The dialog is kept through a GCHandle, so the manager can live in engine memory.</para>
    /// 
    /// </remarks>
    /// 

    public unsafe struct PG_InterpolationEditorDialogManager
    {
        #region Variables

        /// <summary> The GCHandle of the open dialog, or zero.</summary>
        private IntPtr m_hInterpolationEditorDialog;

        #endregion Variables

        #region Methods

        /// <summary> Allocates a manager with no dialog open. </summary>
        /// 
        public static PG_InterpolationEditorDialogManager* Create()
        {
            return (PG_InterpolationEditorDialogManager*)ModuleCSharp.new_(sizeof(PG_InterpolationEditorDialogManager));
        }

        /// <summary> Creates the dialog of p_pManager, keeps it and shows it. </summary>
        /// 
        public static PG_InterpolationEditorDialog OpenInterpolationEditorDialog(PG_InterpolationEditorDialogManager* p_pManager)
        {
            PG_InterpolationEditorDialog pDialog;

            pDialog = new PG_InterpolationEditorDialog(p_pManager);
            p_pManager->m_hInterpolationEditorDialog = GCHandle.ToIntPtr(GCHandle.Alloc(pDialog));
            pDialog.Show();

            return pDialog;
        }

        /// <summary> The open dialog, or null. </summary>
        /// 
        public PG_InterpolationEditorDialog GetInterpolationEditorDialog()
        {
            if (m_hInterpolationEditorDialog == IntPtr.Zero)
            {
                return null;
            }

            return (PG_InterpolationEditorDialog)GCHandle.FromIntPtr(m_hInterpolationEditorDialog).Target;
        }

        /// <summary> Lets go of p_pDialog once it has closed. </summary>
        /// 
        public void ShutDown(PG_InterpolationEditorDialog p_pDialog)
        {
            if (GetInterpolationEditorDialog() == p_pDialog && p_pDialog != null)
            {
                GCHandle.FromIntPtr(m_hInterpolationEditorDialog).Free();
                m_hInterpolationEditorDialog = IntPtr.Zero;
            }
        }

        #endregion Methods
    }

    #endregion Struct: PG_InterpolationEditorDialogManager
}
