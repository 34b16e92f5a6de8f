using System;
using System.Globalization;


namespace P_IOLibCpp
{
    #region Struct: PR_AnimatedCamera

    /// <summary>
    /// <para> A named camera that moves from its start to its end time.</para>
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <para> Where it stands and where it looks are two vertex interpolations of the paths.</para>
    /// 
    /// </remarks>
    /// 

    public unsafe struct PR_AnimatedCamera
    {
        #region Variables

        /// <summary> The name, a dynamic C string.</summary>
        public IntPtr name;
        /// <summary> The start time.</summary>
        public float startTime;
        /// <summary> The end time.</summary>
        public float endTime;
        /// <summary> The interpolation of the camera position.</summary>
        public PU_VertexInterpolation* position;
        /// <summary> The interpolation of the point the camera looks at.</summary>
        public PU_VertexInterpolation* target;

        #endregion Variables

        #region Methods

        /// <summary> Allocates a camera. </summary>
        /// 
        public static PR_AnimatedCamera* Create(
            String p_sName,
            float p_fStartTime,
            float p_fEndTime,
            PU_VertexInterpolation* p_pPosition,
            PU_VertexInterpolation* p_pTarget
        )
        {
            PR_AnimatedCamera* pCamera;

            pCamera = (PR_AnimatedCamera*)ModuleCSharp.new_(sizeof(PR_AnimatedCamera));
            pCamera->name = ModuleCSharp.toDynamicCStr(p_sName);
            pCamera->startTime = p_fStartTime;
            pCamera->endTime = p_fEndTime;
            pCamera->position = p_pPosition;
            pCamera->target = p_pTarget;

            return pCamera;
        }

        /// <summary> The name as a string. </summary>
        /// 
        public String GetName()
        {
            return new String(ModuleCSharp.toStringPointer(name));
        }

        /// <summary> The camera on one line: name, times, position and target interpolation. </summary>
        /// 
        public String GetDebugString(NumberFormatInfo p_pNumberFormat)
        {
            return String.Format(
                p_pNumberFormat,
                "{0} [{1} - {2}]: position {3}, target {4}",
                GetName(),
                startTime,
                endTime,
                position != null ? position->GetName() : "-",
                target != null ? target->GetName() : "-"
            );
        }

        #endregion Methods
    }

    #endregion Struct: PR_AnimatedCamera
}
