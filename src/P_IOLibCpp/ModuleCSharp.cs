using System;
using System.Runtime.InteropServices;


namespace P_IOLibCpp
{
    #region Class: ModuleCSharp

    /// <summary>
    /// <para> The bridge between the engine's memory and C#: allocation and pointer conversion.</para>
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <para> Every engine struct lives in memory taken from and given back to this class.</para>
    /// 
    /// </remarks>
    /// 

    public static unsafe class ModuleCSharp
    {
        #region Memory

        /// <summary> Allocates p_iSize bytes of zeroed engine memory. </summary>
        /// 
        public static void* new_(int p_iSize)
        {
            byte* pMemory;
            int i;

            pMemory = (byte*)Marshal.AllocHGlobal(p_iSize);
            for (i = 0; i < p_iSize; i++)
            {
                pMemory[i] = 0;
            }

            return pMemory;
        }

        /// <summary> Gives engine memory back. </summary>
        /// 
        public static void delete_(void* p_pMemory)
        {
            Marshal.FreeHGlobal((IntPtr)p_pMemory);
        }

        /// <summary> Appends p_pItem to an array of p_uiCount pointers and returns the grown array. </summary>
        /// 
        public static void** append(void** p_ppArray, uint p_uiCount, void* p_pItem)
        {
            void** ppArray;

            ppArray = (void**)(p_ppArray == null
                ? Marshal.AllocHGlobal((int)(p_uiCount + 1) * sizeof(void*))
                : Marshal.ReAllocHGlobal((IntPtr)p_ppArray, (IntPtr)((p_uiCount + 1) * sizeof(void*))));
            ppArray[p_uiCount] = p_pItem;

            return ppArray;
        }

        /// <summary> Copies a string into engine memory, zero terminated. </summary>
        /// 
        public static IntPtr toDynamicCStr(String p_sString)
        {
            return Marshal.StringToHGlobalUni(p_sString);
        }

        #endregion Memory

        #region Conversions

        /// <summary> The paths that ModuleC.GetXmlPaths hands out. </summary>
        /// 
        public static XmlPaths* toPointerXmlPaths(IntPtr p_pXmlPaths)
        {
            return (XmlPaths*)p_pXmlPaths;
        }

        /// <summary> The vertex interpolation that an element of a collection holds. </summary>
        /// 
        public static PU_VertexInterpolation* toPointerDynamicCStr(IntPtr p_pElement)
        {
            return (PU_VertexInterpolation*)p_pElement;
        }

        /// <summary> The characters of a dynamic C string, for new String(..). </summary>
        /// 
        public static char* toStringPointer(IntPtr p_pDynamicCStr)
        {
            return (char*)p_pDynamicCStr;
        }

        #endregion Conversions
    }

    #endregion Class: ModuleCSharp
}
