// Stand-in for the game's servers: the bundles the web server hands out, built the way the game's
// editor side built them: the CSV tables loaded by the game's own CSVTableManager into a CSVTables
// object, and the question media (a blank picture in a TextureHolder, the game's own silent placeholder
// sound), each written with the engine stand-in's UnityEditor.BuildPipeline.BuildAssetBundle.
// This is the only file of the servers that uses the game's assembly and the engine stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEditor;
using UnityEngine;

namespace StandIn
{
    public static class TableBundle
    {
        public const int PictureWidth = 256;
        public const int PictureHeight = 256;

        /// <summary>
        /// Every table ClientIndexTable lists, loaded from 001_GameCenter/Assets/Resources/CSVTables
        /// (CSVFileLoader opens them relative to the current directory, so it is 001_GameCenter
        /// meanwhile), in one CSVTables bundle: what DownloadMgr hands to RuntimeTables.
        /// </summary>
        public static byte[] BuildTables(string projectRoot)
        {
            string previous = Directory.GetCurrentDirectory();
            CSVTables tables = ScriptableObject.CreateInstance<CSVTables>();
            try
            {
                Directory.SetCurrentDirectory(Path.Combine(projectRoot, "001_GameCenter"));
                CSVTableManager manager = CSVTableManager.Instance;
                manager.clean_up();
                manager.RegisterTableDataTypes();
                if (!manager.ReadIndexTableFromCSV())
                    throw new InvalidDataException("ClientIndexTable.csv could not be read");
                List<int> levels = new List<int>();
                foreach (CSVIndexTableData index in manager.m_IndexTableData.Values)
                    if (!levels.Contains(index.m_Group))
                        levels.Add(index.m_Group);
                foreach (int level in levels)
                    if (!manager.Load((eTableLevel)level))
                        throw new InvalidDataException("the tables of level " + level + " could not be loaded");
                foreach (CSVIndexTableData index in manager.m_IndexTableData.Values)
                {
                    CSVTableBase table = manager.getTable(index.m_ResourceName);
                    if (table == null)
                        throw new InvalidDataException("table " + index.m_ResourceName + " has no data class");
                    tables.m_table_list.Add(table);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(previous);
            }
            return Build(tables, "new_tables.assetbundle");
        }

        /// <summary>A question's picture: a blank texture in the TextureHolder QuestionDataDownloader reads.</summary>
        public static byte[] BuildPicture(string name)
        {
            Texture2D texture = new Texture2D(PictureWidth, PictureHeight);
            texture.name = name;
            TextureHolder holder = new TextureHolder(texture, PictureWidth, PictureHeight);
            holder.name = name;
            return Build(holder, name + ".vis");
        }

        /// <summary>A question's sound: a clip of silence, the game's own placeholder sound.</summary>
        public static byte[] BuildSound(string projectRoot, string name)
        {
            AudioClip clip = SilentClip(projectRoot);
            return Build(clip, name + ".snd");
        }

        /// <summary>The bundle is written to a temporary file, read back and deleted.</summary>
        static byte[] Build(UnityEngine.Object main, string file)
        {
            string path = Path.GetTempFileName();
            try
            {
                if (!BuildPipeline.BuildAssetBundle(main, null, path))
                    throw new IOException("the bundle " + file + " could not be built");
                return File.ReadAllBytes(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Resources loads sounds from the project in Engine.ProjectPath, so it is the game's project
        /// (001_GameCenter) meanwhile; its placeholder press sound is silent.
        /// </summary>
        static AudioClip SilentClip(string projectRoot)
        {
            AudioClip clip;
            string previous = Engine.ProjectPath;
            try
            {
                Engine.ProjectPath = Path.Combine(projectRoot, "001_GameCenter");
                clip = (AudioClip)Resources.Load("Sound/SE/System/press");
            }
            finally
            {
                Engine.ProjectPath = previous;
            }
            if (clip == null)
                throw new IOException("the silent sound could not be loaded");
            return clip;
        }
    }
}
