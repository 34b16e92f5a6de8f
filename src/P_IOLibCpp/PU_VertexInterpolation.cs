using System;
using System.Globalization;
using System.Text;


namespace P_IOLibCpp
{
    #region Struct: PU_ControlPoint

    /// <summary> A control point of a vertex interpolation: a time and the x, y, z there. </summary>
    /// 
    public struct PU_ControlPoint
    {
        /// <summary> The time of the point.</summary>
        public float t;
        /// <summary> The X value; Y and Z follow it, so (&amp;x)[i] is the i-th value.</summary>
        public float x;
        /// <summary> The Y value.</summary>
        public float y;
        /// <summary> The Z value.</summary>
        public float z;
    }

    #endregion Struct: PU_ControlPoint

    #region Struct: PU_VertexInterpolation

    /// <summary>
    /// <para> A named vertex (x, y, z) over time, through control points in time order.</para>
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <para> Its value at a time is a Catmull-Rom curve through the points, held flat outside them.</para>
    /// 
    /// </remarks>
    /// 

    public unsafe struct PU_VertexInterpolation
    {
        #region Variables

        /// <summary> The name, a dynamic C string.</summary>
        public IntPtr name;
        /// <summary> The start time.</summary>
        public float startTime;
        /// <summary> The end time.</summary>
        public float endTime;
        /// <summary> The number of control points.</summary>
        public uint count;
        /// <summary> The control points, in time order.</summary>
        public PU_ControlPoint* points;

        #endregion Variables

        #region Methods

        /// <summary> Allocates an interpolation with p_uiCount control points, all zero. </summary>
        /// 
        public static PU_VertexInterpolation* Create(String p_sName, float p_fStartTime, float p_fEndTime, uint p_uiCount)
        {
            PU_VertexInterpolation* pInterpolation;

            pInterpolation = (PU_VertexInterpolation*)ModuleCSharp.new_(sizeof(PU_VertexInterpolation));
            pInterpolation->name = ModuleCSharp.toDynamicCStr(p_sName);
            pInterpolation->startTime = p_fStartTime;
            pInterpolation->endTime = p_fEndTime;
            pInterpolation->count = p_uiCount;
            pInterpolation->points = (PU_ControlPoint*)ModuleCSharp.new_((int)p_uiCount * sizeof(PU_ControlPoint));

            return pInterpolation;
        }

        /// <summary> The name as a string. </summary>
        /// 
        public String GetName()
        {
            return new String(ModuleCSharp.toStringPointer(name));
        }

        /// <summary> The value of axis p_iAxis (0 = X, 1 = Y, 2 = Z) at time p_fTime. </summary>
        /// 
        public float GetValue(float p_fTime, int p_iAxis)
        {
            float fV0;
            float fV1;
            float fV2;
            float fV3;
            float fU;
            uint i;

            if (count == 0)
            {
                return 0.0f;
            }
            if (p_fTime <= points[0].t)
            {
                return (&points[0].x)[p_iAxis];
            }
            if (p_fTime >= points[count - 1].t)
            {
                return (&points[count - 1].x)[p_iAxis];
            }

            i = 0;
            while (points[i + 1].t <= p_fTime)
            {
                i++;
            }

            // Missing neighbours at the ends are mirrored, so two points give a straight line.
            fU = (p_fTime - points[i].t) / (points[i + 1].t - points[i].t);
            fV1 = (&points[i].x)[p_iAxis];
            fV2 = (&points[i + 1].x)[p_iAxis];
            fV0 = i > 0 ? (&points[i - 1].x)[p_iAxis] : 2.0f * fV1 - fV2;
            fV3 = i + 2 < count ? (&points[i + 2].x)[p_iAxis] : 2.0f * fV2 - fV1;

            return 0.5f * (
                2.0f * fV1 +
                (fV2 - fV0) * fU +
                (2.0f * fV0 - 5.0f * fV1 + 4.0f * fV2 - fV3) * fU * fU +
                (3.0f * fV1 - fV0 - 3.0f * fV2 + fV3) * fU * fU * fU
            );
        }

        /// <summary> The interpolation on one line: name, times and points. </summary>
        /// 
        public String GetDebugString(NumberFormatInfo p_pNumberFormat)
        {
            StringBuilder pDebugString;
            uint i;

            pDebugString = new StringBuilder();
            pDebugString.AppendFormat(p_pNumberFormat, "{0} [{1} - {2}]:", GetName(), startTime, endTime);
            for (i = 0; i < count; i++)
            {
                pDebugString.AppendFormat(p_pNumberFormat, " (t {0}: {1} {2} {3})", points[i].t, points[i].x, points[i].y, points[i].z);
            }

            return pDebugString.ToString();
        }

        #endregion Methods
    }

    #endregion Struct: PU_VertexInterpolation
}
