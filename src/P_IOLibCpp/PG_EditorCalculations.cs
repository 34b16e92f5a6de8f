using System;


namespace P_IOLibCpp
{
    #region Struct: PG_EditorCalculations

    /// <summary>
    /// <para> Encapsulation of information for easy drawing of a vertex interpolation.</para>
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <para> Holds the view (time and value range against the panel's size), the selected control
    /// point and the mouse, and edits the interpolation as the mouse drags.</para>
    /// 
    /// </remarks>
    /// 

    public unsafe struct PG_EditorCalculations
    {
        #region Variables

        /// <summary> The interpolation shown, or null.</summary>
        private PU_VertexInterpolation* m_pInterpolation;
        /// <summary> The time at the left side of the view.</summary>
        private float m_fMinTime;
        /// <summary> The time at the right side of the view.</summary>
        private float m_fMaxTime;
        /// <summary> The value at the bottom of the view.</summary>
        private float m_fMinValue;
        /// <summary> The value at the top of the view.</summary>
        private float m_fMaxValue;
        /// <summary> The width of the view in pixels.</summary>
        private int m_iWidth;
        /// <summary> The height of the view in pixels.</summary>
        private int m_iHeight;
        /// <summary> The index of the selected control point, or -1.</summary>
        private int m_iSelectedPoint;
        /// <summary> The axis (0 = X, 1 = Y, 2 = Z) of the selected control point.</summary>
        private int m_iSelectedAxis;
        /// <summary> The mouse buttons held, as the values of GetButtonValue.</summary>
        private uint m_uiButtons;
        /// <summary> The last mouse position.</summary>
        private int m_iMouseX;
        /// <summary> The last mouse position.</summary>
        private int m_iMouseY;
        /// <summary> Whether the interpolations changed since they were saved.</summary>
        private bool m_bDirty;

        #endregion Variables

        #region Construction

        /// <summary> Allocates editor calculations with nothing shown. </summary>
        /// 
        public static PG_EditorCalculations* Create()
        {
            PG_EditorCalculations* pEditorCalculations;

            pEditorCalculations = (PG_EditorCalculations*)ModuleCSharp.new_(sizeof(PG_EditorCalculations));
            pEditorCalculations->m_fMaxTime = 10.0f;
            pEditorCalculations->m_fMinValue = -1.0f;
            pEditorCalculations->m_fMaxValue = 1.0f;
            pEditorCalculations->m_iWidth = 1;
            pEditorCalculations->m_iHeight = 1;
            pEditorCalculations->m_iSelectedPoint = -1;

            return pEditorCalculations;
        }

        /// <summary> The destructor: lets go of the interpolation; ModuleCSharp.delete_ frees the memory. </summary>
        /// 
        public static void @delete(PG_EditorCalculations* p_pEditorCalculations)
        {
            p_pEditorCalculations->m_pInterpolation = null;
            p_pEditorCalculations->m_iSelectedPoint = -1;
        }

        #endregion Construction

        #region State

        /// <summary> Shows p_pInterpolation, with no point selected. </summary>
        /// 
        public void SetInterpolation(PU_VertexInterpolation* p_pInterpolation)
        {
            m_pInterpolation = p_pInterpolation;
            m_iSelectedPoint = -1;
        }

        /// <summary> Sets the size of the view in pixels. </summary>
        /// 
        public void SetSize(int p_iWidth, int p_iHeight)
        {
            m_iWidth = Math.Max(p_iWidth, 1);
            m_iHeight = Math.Max(p_iHeight, 1);
        }

        /// <summary> Whether the interpolations changed since they were saved. </summary>
        /// 
        public bool IsDirty()
        {
            return m_bDirty;
        }

        /// <summary> Marks the interpolations changed or saved. </summary>
        /// 
        public void SetDirty(bool p_bDirty)
        {
            m_bDirty = p_bDirty;
        }

        /// <summary> The selected control point, or null. </summary>
        /// 
        public PU_ControlPoint* GetSelectedPoint()
        {
            return m_iSelectedPoint < 0 ? null : &m_pInterpolation->points[m_iSelectedPoint];
        }

        /// <summary> The axis of the selected control point. </summary>
        /// 
        public int GetSelectedAxis()
        {
            return m_iSelectedAxis;
        }

        /// <summary> The time under the mouse. </summary>
        /// 
        public float GetMouseTime()
        {
            return ToTime(m_iMouseX);
        }

        /// <summary> The value under the mouse. </summary>
        /// 
        public float GetMouseValue()
        {
            return ToValue(m_iMouseY);
        }

        #endregion State

        #region View

        /// <summary> The pixel column of time p_fTime. </summary>
        /// 
        public float ToScreenX(float p_fTime)
        {
            return (p_fTime - m_fMinTime) * m_iWidth / (m_fMaxTime - m_fMinTime);
        }

        /// <summary> The pixel row of value p_fValue. </summary>
        /// 
        public float ToScreenY(float p_fValue)
        {
            return m_iHeight - (p_fValue - m_fMinValue) * m_iHeight / (m_fMaxValue - m_fMinValue);
        }

        /// <summary> The time at pixel column p_fX. </summary>
        /// 
        public float ToTime(float p_fX)
        {
            return m_fMinTime + p_fX * (m_fMaxTime - m_fMinTime) / m_iWidth;
        }

        /// <summary> The value at pixel row p_fY. </summary>
        /// 
        public float ToValue(float p_fY)
        {
            return m_fMinValue + (m_iHeight - p_fY) * (m_fMaxValue - m_fMinValue) / m_iHeight;
        }

        /// <summary> Fits the view to the interpolation's times and the values of the shown curves. </summary>
        /// 
        public void ZoomToExtends(bool p_bX, bool p_bY, bool p_bZ)
        {
            bool* pShown = stackalloc bool[3];
            float fTime;
            float fValue;
            int iSample;
            int iAxis;

            if (m_pInterpolation == null)
            {
                return;
            }

            pShown[0] = p_bX;
            pShown[1] = p_bY;
            pShown[2] = p_bZ;
            m_fMinTime = Math.Min(m_pInterpolation->startTime, m_pInterpolation->endTime);
            m_fMaxTime = Math.Max(m_pInterpolation->startTime, m_pInterpolation->endTime);
            if (m_pInterpolation->count > 0)
            {
                m_fMinTime = Math.Min(m_fMinTime, m_pInterpolation->points[0].t);
                m_fMaxTime = Math.Max(m_fMaxTime, m_pInterpolation->points[m_pInterpolation->count - 1].t);
            }
            if (m_fMaxTime <= m_fMinTime)
            {
                m_fMaxTime = m_fMinTime + 1.0f;
            }

            m_fMinValue = float.MaxValue;
            m_fMaxValue = float.MinValue;
            for (iSample = 0; iSample <= 100; iSample++)
            {
                fTime = m_fMinTime + (m_fMaxTime - m_fMinTime) * iSample / 100.0f;
                for (iAxis = 0; iAxis < 3; iAxis++)
                {
                    if (pShown[iAxis])
                    {
                        fValue = m_pInterpolation->GetValue(fTime, iAxis);
                        m_fMinValue = Math.Min(m_fMinValue, fValue);
                        m_fMaxValue = Math.Max(m_fMaxValue, fValue);
                    }
                }
            }
            if (m_fMinValue > m_fMaxValue)
            {
                m_fMinValue = -1.0f;
                m_fMaxValue = 1.0f;
            }
            else if (m_fMaxValue - m_fMinValue < 0.001f)
            {
                m_fMinValue -= 1.0f;
                m_fMaxValue += 1.0f;
            }

            // A margin around the curves.
            fTime = (m_fMaxTime - m_fMinTime) * 0.05f;
            fValue = (m_fMaxValue - m_fMinValue) * 0.1f;
            m_fMinTime -= fTime;
            m_fMaxTime += fTime;
            m_fMinValue -= fValue;
            m_fMaxValue += fValue;
        }

        #endregion View

        #region Mouse

        /// <summary> A button press: the left button picks the nearest control point of a shown curve. </summary>
        /// 
        public void MouseDown(int p_iX, int p_iY, uint p_uiButton, bool p_bX, bool p_bY, bool p_bZ)
        {
            bool* pShown = stackalloc bool[3];
            PU_ControlPoint* pPoint;
            float fDistance;
            float fNearest;
            float fDX;
            float fDY;
            int i;
            int iAxis;

            pShown[0] = p_bX;
            pShown[1] = p_bY;
            pShown[2] = p_bZ;
            if (p_uiButton == 1u && m_pInterpolation != null)
            {
                m_iSelectedPoint = -1;
                fNearest = 6.0f * 6.0f;
                for (i = 0; i < m_pInterpolation->count; i++)
                {
                    pPoint = &m_pInterpolation->points[i];
                    for (iAxis = 0; iAxis < 3; iAxis++)
                    {
                        fDX = ToScreenX(pPoint->t) - p_iX;
                        fDY = ToScreenY((&pPoint->x)[iAxis]) - p_iY;
                        fDistance = fDX * fDX + fDY * fDY;
                        if (pShown[iAxis] && fDistance <= fNearest)
                        {
                            fNearest = fDistance;
                            m_iSelectedPoint = i;
                            m_iSelectedAxis = iAxis;
                        }
                    }
                }
            }

            m_uiButtons |= p_uiButton;
            m_iMouseX = p_iX;
            m_iMouseY = p_iY;
        }

        /// <summary> A mouse move: the left button drags the selected point, the middle or right one pans. </summary>
        /// 
        public void MouseMove(int p_iX, int p_iY, bool p_bSnapToIntegers)
        {
            PU_ControlPoint* pPoint;
            float fTime;
            float fValue;

            pPoint = GetSelectedPoint();
            if ((m_uiButtons & 1u) != 0 && pPoint != null)
            {
                fTime = ToTime(p_iX);
                fValue = ToValue(p_iY);
                if (p_bSnapToIntegers)
                {
                    fTime = (float)Math.Round(fTime);
                    fValue = (float)Math.Round(fValue);
                }

                // The point stays between its neighbours.
                if (m_iSelectedPoint > 0)
                {
                    fTime = Math.Max(fTime, pPoint[-1].t);
                }
                if (m_iSelectedPoint + 1 < m_pInterpolation->count)
                {
                    fTime = Math.Min(fTime, pPoint[1].t);
                }

                pPoint->t = fTime;
                (&pPoint->x)[m_iSelectedAxis] = fValue;
                m_bDirty = true;
            }
            else if ((m_uiButtons & (2u | 4u)) != 0)
            {
                fTime = ToTime(m_iMouseX) - ToTime(p_iX);
                fValue = ToValue(m_iMouseY) - ToValue(p_iY);
                m_fMinTime += fTime;
                m_fMaxTime += fTime;
                m_fMinValue += fValue;
                m_fMaxValue += fValue;
            }

            m_iMouseX = p_iX;
            m_iMouseY = p_iY;
        }

        /// <summary> A button release. </summary>
        /// 
        public void MouseUp(uint p_uiButton)
        {
            m_uiButtons &= ~p_uiButton;
        }

        /// <summary> The wheel: zooms in (p_iDelta above 0) or out about the cursor. </summary>
        /// 
        public void MouseWheel(int p_iX, int p_iY, int p_iDelta)
        {
            float fFactor;
            float fTime;
            float fValue;

            fFactor = p_iDelta > 0 ? 0.8f : 1.25f;
            fTime = ToTime(p_iX);
            fValue = ToValue(p_iY);
            m_fMinTime = fTime + (m_fMinTime - fTime) * fFactor;
            m_fMaxTime = fTime + (m_fMaxTime - fTime) * fFactor;
            m_fMinValue = fValue + (m_fMinValue - fValue) * fFactor;
            m_fMaxValue = fValue + (m_fMaxValue - fValue) * fFactor;
            m_iMouseX = p_iX;
            m_iMouseY = p_iY;
        }

        #endregion Mouse
    }

    #endregion Struct: PG_EditorCalculations
}
