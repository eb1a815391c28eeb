/*
 * Loads and saves project files with BinaryFormatter, keeps a most-recent-first list of up to ten
 * project paths, and tracks whether a project is currently loaded. Opening or saving a project
 * puts its path at the head of that list and sets the loaded flag. CurrentPath reads the head back
 * only while that flag is set, which is how SaveProject reuses the last path. Templates are read
 * and written through the same serializer without touching the list or the flag. Reading a project
 * or template file from disk sends every type through ProjectBinder, and default projects come
 * from resources embedded in the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using WELDAVIK;
using ObdeRix;
using ObdeRix.Base;
using System.Windows.Forms;
using System.Reflection;
using WELDAVIK.SystemUtils.Documents;


namespace TALVINOR
{    
    public class IOManager
    {
        #region variables
        private const string c_sProjectsFolder = "Proyectos de Jalsafen";
        private const string c_sTemplatesFolder = "Jalsafen";
        private const int c_iMaxRecentFiles = 10;

        private DirectoryInfo m_dirProjects;
        private DirectoryInfo m_dirTemplates;
        private List<string> m_listRecentFiles;
        /// <summary>
        /// Set by opening or saving a project and cleared by ResetRecentProject. While it is false,
        /// CurrentPath is empty even if the recent list has entries.
        /// </summary>
        bool m_bIsProjectLoaded;

        public delegate void RecentFilesDelegate(Object sender,EventArgs e);
        public event RecentFilesDelegate OnRecentFilesChanged;
        #endregion

        #region construct
        public IOManager()
        {
            m_bIsProjectLoaded = false;
            // The capacity matches the cap that AddRecentFile enforces, so the list never grows
            // past ten.
            m_listRecentFiles = new List<string>(c_iMaxRecentFiles);
            // Settings paths that are null or point to a missing folder fall back to folders under
            // the user's profile.
            SetProjectsDirectory(Properties.Settings.Default.ProjectsDirectoryPath);
            SetTemplatesDirectory(Properties.Settings.Default.TemplatesDirectoryPath);
        }
        #endregion

        #region properties
        public DirectoryInfo ProjectsDirectory
        {
            get
            {
                return m_dirProjects;
            }
        }
        /// <summary>
        /// Returns the live list, not a copy, so callers see later reorderings made by
        /// AddRecentFile.
        /// </summary>
        public List<string> RecentFiles
        {
            get
            {
                return m_listRecentFiles;
            }
        }
        public DirectoryInfo TemplatesDirectory
        {
            get
            {
                return m_dirTemplates;
            }
        }
        /// <summary>
        /// Returns an empty string when nothing is loaded. SaveProject relies on File.Exists
        /// returning false for that value, so a plain save is refused.
        /// </summary>
        private string CurrentPath
        {
            get
            {
                if (m_listRecentFiles.Count>0 && m_bIsProjectLoaded)
                    return m_listRecentFiles[0];
                else
                    return string.Empty;
            }
        }
        #endregion
        
        #region methods

        #region public
        public void SetProjectsDirectory(string path)
        {
            if (path != null && Directory.Exists(path))
            {
                m_dirProjects = new DirectoryInfo(path);
            }
            else
            {
                // Falls back to the user's Personal folder and moves into the named projects
                // subfolder only if it already exists. No folder is created.
                m_dirProjects = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                if (Directory.Exists(Path.Combine(m_dirProjects.FullName, c_sProjectsFolder)))
                {
                    m_dirProjects = new DirectoryInfo(Path.Combine(m_dirProjects.FullName, c_sProjectsFolder));
                }
            }
        }
        public void SetTemplatesDirectory(string path)
        {
            if (path != null && Directory.Exists(path))
            {
                m_dirTemplates = new DirectoryInfo(path);
            }
            else
            {
                // Uses the same fallback as the projects folder, based on the system Templates
                // folder and its own subfolder.
                m_dirTemplates = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.Templates));
                if (Directory.Exists(Path.Combine(m_dirTemplates.FullName, c_sTemplatesFolder)))
                {
                    m_dirTemplates = new DirectoryInfo(Path.Combine(m_dirTemplates.FullName, c_sTemplatesFolder));
                }                
            }
        }
        public CompleteProject GetCompleteProject(string path)
        {
            CompleteProject completeproject;
            Stream openfileStream = File.Open(path,FileMode.Open);
            BinaryFormatter bFormatter = new BinaryFormatter();
            // With the binder set, a file naming any type outside the allowed set stops with an
            // exception during Deserialize, before the cast.
            bFormatter.Binder = new ProjectBinder();
            completeproject = (CompleteProject)bFormatter.Deserialize(openfileStream);
            openfileStream.Close();

            // AddRecentFile runs before the flag is set. If no project was loaded yet, CurrentPath
            // is empty, so the path is always moved to the head and the event is raised.
            AddRecentFile(path);
            m_bIsProjectLoaded = true;

            RecentDocuments.Add(path);
            
            return completeproject;
        }
        /// <summary>
        /// Reads a file like GetCompleteProject but leaves the recent list, the loaded flag and
        /// RecentDocuments unchanged.
        /// </summary>
        public CompleteProject GetTemplate(string path)
        {
            CompleteProject completeproject;
            Stream openfileStream = File.Open(path, FileMode.Open);
            BinaryFormatter bFormatter = new BinaryFormatter();
            bFormatter.Binder = new ProjectBinder();
            completeproject = (CompleteProject)bFormatter.Deserialize(openfileStream);
            openfileStream.Close();

            return completeproject;
        }
        public CompleteProject GetDefaultProject(PavementType type)
        {
            string filePath;
            // Any value other than Asphalt selects the second embedded template.
            if (type == PavementType.Asphalt)
            {
                filePath = "TALVINOR.Templates.Nuevo.jalsafen";
            }
            else
            {
                filePath = "TALVINOR.Templates.NuevoH.jalsafen";
            }

            Assembly assembly = Assembly.GetExecutingAssembly();
            // Resource names are the default namespace plus the folder and file name joined by
            // dots. A name that matches no resource makes this call return null.
            Stream stream = assembly.GetManifestResourceStream(filePath);
            StreamReader reader = new StreamReader(stream);            
            BinaryFormatter bFormatter = new BinaryFormatter();
            CompleteProject completeproject;
            completeproject = (CompleteProject)bFormatter.Deserialize(stream);

            return completeproject;
        }
        /// <summary>
        /// Works only after a project was opened or saved and is still marked loaded. Otherwise it
        /// returns false so the caller can ask for a path.
        /// </summary>
        public bool SaveProject(CompleteProject completeproject)
        {
            //si la ruta no existe no podemos hacer un save, solo un savaAs
            if (!File.Exists(this.CurrentPath))
                return false;
            return this.SaveAsProject(this.CurrentPath, completeproject);
        }
        public bool SaveAsProject(string path, CompleteProject completeproject)
        {
            // FileMode.Create overwrites an existing file, truncating it before the project is
            // written.
            Stream savefileStream = File.Open(path, FileMode.Create);
            BinaryFormatter bFormatter = new BinaryFormatter();
            bFormatter.Serialize(savefileStream, completeproject);
            savefileStream.Close();

            AddRecentFile(path);
            m_bIsProjectLoaded = true;
            
            RecentDocuments.Add(path);

            return true;
        }
        public bool SaveAsTemplate(string path, CompleteProject completeproject)
        {
            Stream savefileStream = File.Open(path, FileMode.Create);
            BinaryFormatter bFormatter = new BinaryFormatter();
            bFormatter.Serialize(savefileStream, completeproject);
            savefileStream.Close();
            return true;
        }
        /// <summary>
        /// Clears only the flag and keeps the recent list. CurrentPath becomes empty, so
        /// SaveProject returns false until the next open or save.
        /// </summary>
        public void ResetRecentProject()
        {
            m_bIsProjectLoaded = false;
        }
        #endregion
        #region private
        /// <summary>
        /// Moves path to the front of the list. For example, with ten entries and a new path, the
        /// tenth entry (index 9) is dropped and the new path is inserted at 0. If the path is
        /// already listed, it is removed first, so the count falls to nine and nothing else is
        /// evicted. When path already equals CurrentPath, nothing changes and no event fires.
        /// </summary>
        private void AddRecentFile(string path)
        {
            if (CurrentPath != path)
            {
                if (m_listRecentFiles.Contains(path))
                {
                    m_listRecentFiles.Remove(path);
                }
                if (m_listRecentFiles.Count == c_iMaxRecentFiles)
                {
                    m_listRecentFiles.RemoveAt(c_iMaxRecentFiles - 1);
                }
                m_listRecentFiles.Insert(0, path);
                if (OnRecentFilesChanged != null)
                {
                    OnRecentFilesChanged(this,new EventArgs());
                }
            }
        }
        /// <summary>
        /// Un fichero de proyecto sólo construye los tipos que un proyecto guarda: los del programa,
        /// sus listas y Color. Cualquier otro tipo hace fallar la lectura.
        /// </summary>
        private class ProjectBinder : SerializationBinder
        {
            /// <summary>
            /// Loads the named assembly and resolves the type, throwing if either cannot be found,
            /// then rejects any type that IsProjectType refuses.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Assembly.Load(assemblyName).GetType(typeName, true);
                if (!IsProjectType(type))
                    throw new SerializationException("Tipo no admitido en un proyecto: " + type.FullName);
                return type;
            }
            /// <summary>
            /// Arrays and List&lt;T&gt; are judged by their element type, recursively; for example,
            /// List&lt;int[]&gt; checks int[] and then int, which is primitive. Other types pass
            /// only when they are primitive, Color, or defined in one of the four named assemblies.
            /// </summary>
            private static bool IsProjectType(Type type)
            {
                if (type.IsArray)
                    return IsProjectType(type.GetElementType());
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                    return IsProjectType(type.GetGenericArguments()[0]);
                string sAssembly = type.Assembly.GetName().Name;
                return type.IsPrimitive || type == typeof(System.Drawing.Color) || sAssembly == "TALVINOR"
                    || sAssembly == "ObdeRix" || sAssembly == "ObvaTec" || sAssembly == "DaldeVex";
            }
        }
        #endregion
        #endregion
    }
}
