using System;
using System.Globalization;
using System.Xml;


namespace P_IOLibCpp
{
    #region Structs: XmlPaths

    /// <summary> A collection of vertex interpolations. </summary>
    /// 
    public unsafe struct Annotation
    {
        /// <summary> The number of interpolations.</summary>
        public uint count;
        /// <summary> The interpolations.</summary>
        public PU_VertexInterpolation** interpolations;
    }

    /// <summary> The annotation element of the paths file. </summary>
    /// 
    public unsafe struct XmlAnnotation
    {
        /// <summary> The interpolations it holds.</summary>
        public Annotation* annotations;
    }

    /// <summary> The paths file: its interpolations and animated cameras. </summary>
    /// 
    public unsafe struct XmlPaths
    {
        /// <summary> The annotation with the interpolations.</summary>
        public XmlAnnotation* annotation;
        /// <summary> The number of cameras.</summary>
        public uint cameraCount;
        /// <summary> The animated cameras.</summary>
        public PR_AnimatedCamera** cameras;
    }

    #endregion Structs: XmlPaths

    #region Class: ModuleC

    /// <summary>
    /// <para> The IO part of the engine: the paths that the demo reads.</para>
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <para> Loads the paths file into engine memory, hands it out and writes it back.</para>
    /// 
    /// </remarks>
    /// 

    public static unsafe class ModuleC
    {
        #region Variables

        /// <summary> The loaded paths.</summary>
        private static XmlPaths* m_pXmlPaths = null;
        /// <summary> The file the paths were loaded from and are saved to.</summary>
        private static String m_sFileName;

        #endregion Variables

        #region Methods

        /// <summary> The loaded paths, for ModuleCSharp.toPointerXmlPaths. </summary>
        /// 
        public static IntPtr GetXmlPaths()
        {
            return (IntPtr)m_pXmlPaths;
        }

        /// <summary> Element p_iIndex of a collection, for ModuleCSharp.toPointerDynamicCStr. </summary>
        /// 
        public static IntPtr getInterpolationFromCollection(PU_VertexInterpolation** p_ppCollection, int p_iIndex)
        {
            return (IntPtr)p_ppCollection[p_iIndex];
        }

        /// <summary> The interpolation named p_sName, or null. </summary>
        /// 
        public static PU_VertexInterpolation* FindInterpolation(String p_sName)
        {
            Annotation* pAnnotations;
            uint i;

            pAnnotations = m_pXmlPaths->annotation->annotations;
            for (i = 0; i < pAnnotations->count; i++)
            {
                if (pAnnotations->interpolations[i]->GetName() == p_sName)
                {
                    return pAnnotations->interpolations[i];
                }
            }

            return null;
        }

        /// <summary> The camera named p_sName, or null. </summary>
        /// 
        public static PR_AnimatedCamera* FindCamera(String p_sName)
        {
            uint i;

            for (i = 0; i < m_pXmlPaths->cameraCount; i++)
            {
                if (m_pXmlPaths->cameras[i]->GetName() == p_sName)
                {
                    return m_pXmlPaths->cameras[i];
                }
            }

            return null;
        }

        /// <summary> Adds an interpolation to the paths. </summary>
        /// 
        public static void AddInterpolation(PU_VertexInterpolation* p_pInterpolation)
        {
            Annotation* pAnnotations;

            pAnnotations = m_pXmlPaths->annotation->annotations;
            pAnnotations->interpolations = (PU_VertexInterpolation**)ModuleCSharp.append(
                (void**)pAnnotations->interpolations, pAnnotations->count, p_pInterpolation
            );
            pAnnotations->count++;
        }

        /// <summary> Adds a camera to the paths. </summary>
        /// 
        public static void AddCamera(PR_AnimatedCamera* p_pCamera)
        {
            m_pXmlPaths->cameras = (PR_AnimatedCamera**)ModuleCSharp.append(
                (void**)m_pXmlPaths->cameras, m_pXmlPaths->cameraCount, p_pCamera
            );
            m_pXmlPaths->cameraCount++;
        }

        /// <summary> Loads the paths file p_sFileName. </summary>
        /// 
        public static void LoadXmlPaths(String p_sFileName)
        {
            XmlDocument pDocument;
            XmlNodeList pPoints;
            PU_VertexInterpolation* pInterpolation;
            int i;

            pDocument = new XmlDocument();
            pDocument.Load(p_sFileName);

            m_sFileName = p_sFileName;
            m_pXmlPaths = (XmlPaths*)ModuleCSharp.new_(sizeof(XmlPaths));
            m_pXmlPaths->annotation = (XmlAnnotation*)ModuleCSharp.new_(sizeof(XmlAnnotation));
            m_pXmlPaths->annotation->annotations = (Annotation*)ModuleCSharp.new_(sizeof(Annotation));

            foreach (XmlElement pElement in pDocument.SelectNodes("/paths/annotation/interpolation"))
            {
                pPoints = pElement.SelectNodes("point");
                pInterpolation = PU_VertexInterpolation.Create(
                    pElement.GetAttribute("name"),
                    ReadFloat(pElement, "start"),
                    ReadFloat(pElement, "end"),
                    (uint)pPoints.Count
                );
                for (i = 0; i < pPoints.Count; i++)
                {
                    pInterpolation->points[i].t = ReadFloat((XmlElement)pPoints[i], "t");
                    pInterpolation->points[i].x = ReadFloat((XmlElement)pPoints[i], "x");
                    pInterpolation->points[i].y = ReadFloat((XmlElement)pPoints[i], "y");
                    pInterpolation->points[i].z = ReadFloat((XmlElement)pPoints[i], "z");
                }
                AddInterpolation(pInterpolation);
            }

            foreach (XmlElement pElement in pDocument.SelectNodes("/paths/camera"))
            {
                AddCamera(PR_AnimatedCamera.Create(
                    pElement.GetAttribute("name"),
                    ReadFloat(pElement, "start"),
                    ReadFloat(pElement, "end"),
                    FindInterpolation(pElement.GetAttribute("position")),
                    FindInterpolation(pElement.GetAttribute("target"))
                ));
            }
        }

        /// <summary> Writes every interpolation and camera back to the paths file. </summary>
        /// 
        public static void SaveXmlPaths()
        {
            XmlWriterSettings pSettings;
            Annotation* pAnnotations;
            PU_VertexInterpolation* pInterpolation;
            PR_AnimatedCamera* pCamera;
            uint i;
            uint j;

            pSettings = new XmlWriterSettings();
            pSettings.Indent = true;
            pAnnotations = m_pXmlPaths->annotation->annotations;

            using (XmlWriter pWriter = XmlWriter.Create(m_sFileName, pSettings))
            {
                pWriter.WriteStartElement("paths");
                pWriter.WriteStartElement("annotation");
                for (i = 0; i < pAnnotations->count; i++)
                {
                    pInterpolation = pAnnotations->interpolations[i];
                    pWriter.WriteStartElement("interpolation");
                    pWriter.WriteAttributeString("name", pInterpolation->GetName());
                    WriteFloat(pWriter, "start", pInterpolation->startTime);
                    WriteFloat(pWriter, "end", pInterpolation->endTime);
                    for (j = 0; j < pInterpolation->count; j++)
                    {
                        pWriter.WriteStartElement("point");
                        WriteFloat(pWriter, "t", pInterpolation->points[j].t);
                        WriteFloat(pWriter, "x", pInterpolation->points[j].x);
                        WriteFloat(pWriter, "y", pInterpolation->points[j].y);
                        WriteFloat(pWriter, "z", pInterpolation->points[j].z);
                        pWriter.WriteEndElement();
                    }
                    pWriter.WriteEndElement();
                }
                pWriter.WriteEndElement();

                for (i = 0; i < m_pXmlPaths->cameraCount; i++)
                {
                    pCamera = m_pXmlPaths->cameras[i];
                    pWriter.WriteStartElement("camera");
                    pWriter.WriteAttributeString("name", pCamera->GetName());
                    WriteFloat(pWriter, "start", pCamera->startTime);
                    WriteFloat(pWriter, "end", pCamera->endTime);
                    pWriter.WriteAttributeString("position", pCamera->position != null ? pCamera->position->GetName() : "");
                    pWriter.WriteAttributeString("target", pCamera->target != null ? pCamera->target->GetName() : "");
                    pWriter.WriteEndElement();
                }
                pWriter.WriteEndElement();
            }
        }

        /// <summary> Reads a number attribute of the paths file. </summary>
        /// 
        private static float ReadFloat(XmlElement p_pElement, String p_sName)
        {
            return float.Parse(p_pElement.GetAttribute(p_sName), CultureInfo.InvariantCulture);
        }

        /// <summary> Writes a number attribute of the paths file. </summary>
        /// 
        private static void WriteFloat(XmlWriter p_pWriter, String p_sName, float p_fValue)
        {
            p_pWriter.WriteAttributeString(p_sName, p_fValue.ToString("R", CultureInfo.InvariantCulture));
        }

        #endregion Methods
    }

    #endregion Class: ModuleC
}
