// Stand-in for the game's servers: the tables the servers read from disk (the game's CSV tables under
// 001_GameCenter/Assets/Resources/CSVTables) and the servers' own question file (questions.csv here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StandIn
{
    /// <summary>
    /// One of the game's CSV tables, in the layout CSVFileLoader reads: a line of column types, a line
    /// of descriptions, a line of column names, then the rows ('#' lines and blank lines skipped).
    /// </summary>
    public class CsvTable
    {
        readonly List<Dictionary<string, string>> m_rows = new List<Dictionary<string, string>>();

        public List<Dictionary<string, string>> Rows { get { return m_rows; } }

        /// <summary>The table, or an empty one when the file is not there.</summary>
        public static CsvTable Load(string projectRoot, string name)
        {
            CsvTable table = new CsvTable();
            string path = Path.Combine(projectRoot, "001_GameCenter", "Assets", "Resources", "CSVTables", name + ".csv");
            if (!File.Exists(path))
            {
                Console.WriteLine("[tables] " + name + ".csv not found: " + path);
                return table;
            }
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            if (lines.Length < 3)
                return table;
            string[] names = lines[2].Split(',');
            for (int i = 3; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line.Length == 0 || line[0] == '#')
                    continue;
                string[] cells = line.Split(',');
                if (cells.Length <= 1 || cells[0].Length == 0)
                    continue;
                Dictionary<string, string> row = new Dictionary<string, string>();
                for (int c = 0; c < names.Length; c++)
                    row[names[c].Trim()] = c < cells.Length ? cells[c].Trim() : string.Empty;
                table.m_rows.Add(row);
            }
            return table;
        }

        /// <summary>The first row whose column holds the value, or null.</summary>
        public Dictionary<string, string> Find(string column, int value)
        {
            foreach (Dictionary<string, string> row in m_rows)
                if (Int(row, column) == value)
                    return row;
            return null;
        }

        public static int Int(Dictionary<string, string> row, string column)
        {
            string s;
            int v;
            if (row == null || !row.TryGetValue(column, out s) || !int.TryParse(s, out v))
                return 0;
            return v;
        }

        public static string Str(Dictionary<string, string> row, string column)
        {
            string s;
            if (row == null || !row.TryGetValue(column, out s))
                return string.Empty;
            return s;
        }

        /// <summary>A '#'-separated list of numbers, e.g. "4#3#5" of the exam table.</summary>
        public static List<int> IntList(Dictionary<string, string> row, string column)
        {
            List<int> list = new List<int>();
            foreach (string part in Str(row, column).Split('#'))
            {
                int v;
                if (int.TryParse(part.Trim(), out v))
                    list.Add(v);
            }
            return list;
        }
    }

    /// <summary>One question of the servers' question file.</summary>
    public class Question
    {
        public int Id;
        public int MainClass;
        public int Subclass;
        public int Type;
        public int Difficulty;
        public int Accuracy;
        public string Text;
        public List<string> Selections = new List<string>();
        public List<string> Answers = new List<string>();
        public string Picture;
        public string Sound;

        /// <summary>
        /// The question file: '#' comment lines, a header line, then
        /// id,main_class,subclass,type,difficulty,accuracy,question,selections,answers,pic_file,sound_file
        /// with the selections and answers separated by '|'. Types are those of QuestionType.cs:
        /// 1 fill in the blanks, 2 sequencing, 3 true/false, 4 single choice, 5 multiple choice.
        /// </summary>
        public static List<Question> LoadFile(string path)
        {
            List<Question> list = new List<Question>();
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            bool header = true;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line.Trim().Length == 0 || line[0] == '#')
                    continue;
                if (header)
                {
                    header = false;
                    continue;
                }
                string[] c = line.Split(',');
                if (c.Length < 11)
                    throw new InvalidDataException(path + " line " + (i + 1) + ": expected 11 columns");
                Question q = new Question();
                q.Id = int.Parse(c[0]);
                q.MainClass = int.Parse(c[1]);
                q.Subclass = int.Parse(c[2]);
                q.Type = int.Parse(c[3]);
                q.Difficulty = int.Parse(c[4]);
                q.Accuracy = int.Parse(c[5]);
                q.Text = c[6];
                q.Selections.AddRange(c[7].Split('|'));
                q.Answers.AddRange(c[8].Split('|'));
                q.Picture = c[9].Trim();
                q.Sound = c[10].Trim();
                list.Add(q);
            }
            return list;
        }

        /// <summary>
        /// Whether the player's answers are right, by the rules the client checks them with: the
        /// same answers in the same order, a multiple choice compared sorted, and time left.
        /// </summary>
        public bool IsRight(List<string> answers, int time_left)
        {
            if (time_left <= 0 || answers.Count != Answers.Count)
                return false;
            List<string> mine = new List<string>(answers);
            List<string> right = new List<string>(Answers);
            if (Type == 5)
            {
                mine.Sort(StringComparer.Ordinal);
                right.Sort(StringComparer.Ordinal);
            }
            for (int i = 0; i < right.Count; i++)
                if (mine[i] != right[i])
                    return false;
            return true;
        }

        /// <summary>
        /// The score of a right answer, as Questions.calculate_score counts it: a weight per type,
        /// times the time left in whole 2-second steps, doubled for the last question.
        /// time_left is in hundredths of a second, as the summaries send it.
        /// </summary>
        public int Score(int time_left, bool is_last)
        {
            int weight;
            switch (Type)
            {
                case 1: weight = 20; break;
                case 2: weight = 30; break;
                case 5: weight = 20; break;
                default: weight = 10; break;
            }
            int steps = (int)(time_left / 200f);
            return (int)(weight * steps * (is_last ? 2 : 1));
        }
    }
}
