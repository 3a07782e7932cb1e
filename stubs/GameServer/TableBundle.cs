// Stand-in for the game's servers: the bundles the web server hands out, built the way the game's
// editor side built them: the CSV tables loaded by the game's own CSVTableManager into a CSVTables
// object, and the question media (a blank picture in a TextureHolder, a silent sound), each written
// with the engine stand-in's UnityEditor.BuildPipeline.BuildAssetBundle.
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
        public const int SoundSeconds = 1;
        const int SoundRate = 8000;

        static readonly string s_dir = Path.Combine(Path.GetTempPath(), "GameServer-" + Environment.ProcessId);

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

        /// <summary>A question's sound: a clip of silence, read by the engine from a silent WAV file.</summary>
        public static byte[] BuildSound(string name)
        {
            AudioClip clip = SilentClip();
            return Build(clip, name + ".snd");
        }

        static byte[] Build(UnityEngine.Object main, string file)
        {
            string path = Path.Combine(s_dir, "bundles", file);
            if (!BuildPipeline.BuildAssetBundle(main, null, path))
                throw new IOException("the bundle " + file + " could not be built");
            return File.ReadAllBytes(path);
        }

        static AudioClip s_silence;

        /// <summary>
        /// Resources loads sounds only from a project's Assets/Resources, so the silent WAV is written
        /// under a project folder of the servers' own and loaded from there.
        /// </summary>
        static AudioClip SilentClip()
        {
            if (s_silence != null)
                return s_silence;
            string project = Path.Combine(s_dir, "project");
            string resources = Path.Combine(project, "Assets", "Resources");
            Directory.CreateDirectory(resources);
            File.WriteAllBytes(Path.Combine(resources, "silence.wav"), SilentWav(SoundSeconds * SoundRate));
            string previous = Engine.ProjectPath;
            try
            {
                Engine.ProjectPath = project;
                s_silence = (AudioClip)Resources.Load("silence");
            }
            finally
            {
                Engine.ProjectPath = previous;
            }
            if (s_silence == null)
                throw new IOException("the silent sound could not be loaded");
            return s_silence;
        }

        /// <summary>8-bit mono PCM of the given number of samples, all at the zero level (128).</summary>
        static byte[] SilentWav(int samples)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(new char[] { 'R', 'I', 'F', 'F' });
            w.Write(36 + samples);
            w.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
            w.Write(16);
            w.Write((short)1);          // PCM
            w.Write((short)1);          // mono
            w.Write(SoundRate);
            w.Write(SoundRate);         // bytes per second
            w.Write((short)1);          // block align
            w.Write((short)8);          // bits per sample
            w.Write(new char[] { 'd', 'a', 't', 'a' });
            w.Write(samples);
            for (int i = 0; i < samples; i++)
                w.Write((byte)128);
            w.Flush();
            return ms.ToArray();
        }
    }
}
