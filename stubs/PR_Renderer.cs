// Stand-in for the demo engine's renderer, the host program that plays the demo; it is not rebuilt here.
// It tells only what the dialog asks of it: the current demo time and the camera it shows then.
using System;
using System.Diagnostics;


namespace P_IOLibCpp
{
    #region Class: PR_Renderer

    /// <summary>
    /// <para> Stand-in for the demo engine's renderer.</para>
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <para> The demo plays from the program's start, looping over the span of the paths' cameras;
    /// the camera shown is the animated camera whose span holds the current time.</para>
    /// 
    /// </remarks>
    /// 

    public static unsafe class PR_Renderer
    {
        /// <summary> When the program started: the demo's time 0.</summary>
        private static readonly DateTime m_StartTime = Process.GetCurrentProcess().StartTime;

        /// <summary> The current demo time in seconds. </summary>
        /// 
        public static float GetCurrentTime()
        {
            XmlPaths* pXmlPaths;
            float fStart;
            float fEnd;
            float fTime;
            uint i;

            pXmlPaths = ModuleCSharp.toPointerXmlPaths(ModuleC.GetXmlPaths());
            fTime = (float)(DateTime.Now - m_StartTime).TotalSeconds;
            if (pXmlPaths == null || pXmlPaths->cameraCount == 0)
            {
                return fTime;
            }

            fStart = float.MaxValue;
            fEnd = float.MinValue;
            for (i = 0; i < pXmlPaths->cameraCount; i++)
            {
                fStart = Math.Min(fStart, pXmlPaths->cameras[i]->startTime);
                fEnd = Math.Max(fEnd, pXmlPaths->cameras[i]->endTime);
            }

            return fEnd > fStart ? fStart + fTime % (fEnd - fStart) : fStart;
        }

        /// <summary> The camera shown at time p_fTime, or null. </summary>
        /// 
        public static PR_AnimatedCamera* GetCurrentCamera(float p_fTime)
        {
            XmlPaths* pXmlPaths;
            uint i;

            pXmlPaths = ModuleCSharp.toPointerXmlPaths(ModuleC.GetXmlPaths());
            for (i = 0; pXmlPaths != null && i < pXmlPaths->cameraCount; i++)
            {
                if (pXmlPaths->cameras[i]->startTime <= p_fTime && p_fTime <= pXmlPaths->cameras[i]->endTime)
                {
                    return pXmlPaths->cameras[i];
                }
            }

            return null;
        }
    }

    #endregion Class: PR_Renderer
}
