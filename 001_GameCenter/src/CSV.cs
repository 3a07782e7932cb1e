/*
 * Turns a typed CSV text file into a flat list of parsed cells, copies those cells into objects by
 * reflection, and downloads tables stored in binary form. CSVFileLoader.OpenCSVFile must run
 * first. It reads the type row, skips one line, takes column names from the next line, and then
 * parses every data row into m_sheetField in row-major order. SetValue walks an object's public
 * fields and pairs field i with stored cell i of a row through SearchByPosition and GetValue, so a
 * row class's field order must match its column order. CSVLoader.Load is a coroutine that fetches
 * the asset bundles of one group and deserializes each through TableTypeBinder, which refuses any
 * type outside its allowed set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UnityEngine;
using Common;


/// <summary>
/// 字段
/// </summary>
public class Field
{
    public int iValue;
    public float fValue;
    public string sValue;    
    /// <summary>
    /// Says which of the three value slots holds the cell's value; the other two keep their
    /// defaults.
    /// </summary>
    public FIELD_TYPE type;

    /// <summary>
    /// A new Field is TYPE_UNKNOW until the parser sets its type, and GetValue rejects that type.
    /// </summary>
    public Field()
    {
        iValue = 0;
        fValue = 0.0f;
        sValue = string.Empty;        
        type = FIELD_TYPE.TYPE_UNKNOW;
    }
}


/// <summary>
/// CSV文件
/// </summary>
public class CSVFileLoader
{
    /// <summary>
    /// Counts only the int, float and str columns of the type row; desc columns are not counted. It
    /// is therefore the number of cells stored per row.
    /// </summary>
    public  int m_totalColumNum;
    /// <summary>
    /// Number of data rows stored, after blank, comment and one-cell lines are skipped.
    /// </summary>
    public  int m_totalRecordNum;
    /// <summary>
    /// Every stored cell of every row, one row after another; the cell at (row, col) sits at row *
    /// m_totalColumNum + col.
    /// </summary>
    public List<Field> m_sheetField;
    /// <summary>
    /// One entry per recognized type name in the type row, desc included; unrecognized names add no
    /// entry.
    /// </summary>
    public List<FIELD_TYPE> m_sheetFieldTypes;
    /// <summary>
    /// Taken from the third line of the file and indexed by field position in SetValue.
    /// </summary>
    string[] m_column_names;

    /// <summary>
    /// 打开文件
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns>成功:true  失败:false</returns>
    public bool OpenCSVFile(string filePath)
    {
        // Opens Assets/Resources/CSVTables/<filePath>.csv relative to the working directory; a
        // missing file makes File.Open throw rather than return false.
        FileStream fs = File.Open("Assets/Resources/CSVTables/" + filePath + ".csv", FileMode.Open, FileAccess.Read,
                                  FileShare.ReadWrite);
        byte[] bytes = new byte[fs.Length];
        fs.Read(bytes, 0, bytes.Length);
        fs.Close();

        Utility.printf("OpenCSVFile: {0}", filePath);
        string sbox = Common.CodeConverter.GB2312BytesToString(bytes);

        StringReader sr = new StringReader(sbox);

        m_sheetField = new List<Field>();
        m_sheetFieldTypes = new List<FIELD_TYPE>();

        // The first line holds one type name per column, separated by commas.
        string strLine = sr.ReadLine();
        List<string> strContainer = new List<string>(strLine.Split(','));

        if (strContainer.Count == 0)
            return false;

        int totalColum = 0;

        // Maps each type name to a FIELD_TYPE. Example: the type row "int,desc,str" gives the
        // entries [INT, DESC, STRING] and a totalColum of 2.
        for (int i = 0; i < strContainer.Count; i++)
        {
            if (strContainer[i] == "int")
            {
                m_sheetFieldTypes.Add(FIELD_TYPE.TYPE_INT);
                totalColum++;
            }
            else if (strContainer[i] == "float")
            {
                m_sheetFieldTypes.Add(FIELD_TYPE.TYPE_FLOAT);
                totalColum++;
            }
            else if (strContainer[i] == "str")
            {
                m_sheetFieldTypes.Add(FIELD_TYPE.TYPE_STRING);
                totalColum++;
            }
            else if (strContainer[i] == "desc")
            {
                m_sheetFieldTypes.Add(FIELD_TYPE.TYPE_DESC);
            }
        }

        m_totalColumNum = totalColum;
        m_totalRecordNum = 0;

        int line_no = 1;

        // The second line is read and thrown away; the third line then supplies the column names
        // used for key lookup in SetValue.
        strLine = sr.ReadLine();
        strLine = sr.ReadLine();
        m_column_names = strLine.Split(',');
        // getline returns false at the end of the text, which ends the loop.
        while (getline(sr, ref strLine))
        {
            line_no++;
            // Empty lines and lines starting with # are treated as comments and are not counted as
            // records.
            if (strLine == string.Empty || strLine != string.Empty && strLine[0] == '#')
                continue;

            strContainer = new List<string>(strLine.Split(','));
            // A line with no comma (only one cell) is skipped, and so is a line whose first cell
            // is empty.
            if (strContainer.Count <= 1)
                continue;
            if (strContainer[0] == string.Empty)
                continue;

            // Short rows are padded with empty cells so each type entry has a cell. Example: with
            // 4 type entries, the row "5,abc" gets 2 empty cells, which become 0 for int and float
            // and an empty string for str.
            if (strContainer.Count < m_sheetFieldTypes.Count)
            {
                int count = m_sheetFieldTypes.Count - strContainer.Count;
                for (int iTuple = 0; iTuple < count; iTuple++)
                    strContainer.Add(string.Empty);
            }

            // Loops over the type entries, not over the row's cells, so cells past the type row
            // are ignored; desc entries use up a cell position but store nothing.
            for (int j = 0; j < m_sheetFieldTypes.Count; j++)
            {
                Field field = new Field();

                switch (m_sheetFieldTypes[j])
                {
                    case FIELD_TYPE.TYPE_INT:
                        if (strContainer[j] == string.Empty)
                            field.iValue = 0;
                        else
                        {
                            // int.Parse throws on text that is not an integer, which aborts the
                            // whole file load.
                            field.iValue = int.Parse(strContainer[j]);
                        }
                        field.type = FIELD_TYPE.TYPE_INT;
                        m_sheetField.Add(field);
                        break;

                    case FIELD_TYPE.TYPE_FLOAT:
                        if (strContainer[j] == string.Empty)
                            field.fValue = 0f;
                        else
                        {
                            // Floats are parsed with the invariant culture, so the decimal
                            // separator is a dot whatever the device locale.
                            field.fValue = (float)float.Parse(strContainer[j], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        field.type = FIELD_TYPE.TYPE_FLOAT;
                        m_sheetField.Add(field);
                        break;

                    case FIELD_TYPE.TYPE_STRING:
                        field.sValue = strContainer[j];
                        field.type = FIELD_TYPE.TYPE_STRING;
                        m_sheetField.Add(field);
                        break;

                    case FIELD_TYPE.TYPE_DESC:
                        break;

                    default:
                        break;
                }
            }

            // A record is counted only after its cells are stored, which keeps m_sheetField.Count
            // equal to m_totalRecordNum * m_totalColumNum.
            m_totalRecordNum++;
        }

        return true;
    }

    /// <summary>
    /// 通过Field得到相应的值
    /// </summary>
    /// <param name="_field"></param>
    /// <param name="_data"></param>
    /// <param name="_typeName"></param>
    /// <returns>true:成功  false:失败</returns>
    public bool GetValue(Field _field, ref string _data, ref string _typeName)
    {
        // Turns the cell back into text plus the name of its CLR type, so SetValue can compare
        // that type with the target field's type and convert the text with Convert.ChangeType.
        if (_field.type == FIELD_TYPE.TYPE_FLOAT)
        {

            _typeName = "System.Single";
            _data = _field.fValue.ToString();
        }
        else if (_field.type == FIELD_TYPE.TYPE_INT)
        {
            _typeName = "System.Int32";
            _data = _field.iValue.ToString();
        }
        else if (_field.type == FIELD_TYPE.TYPE_STRING)
        {
            _typeName = "System.String";
            _data = _field.sValue.ToString();
        }
        else
        {
            UnityEngine.Debug.LogError("The Type :" + _field.type + "can't find");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Fills the public fields of _obj from row _lineNum, pairing field i with stored cell i.
    /// Through _keyObj it also returns the value of the field whose column name equals _key. It
    /// returns false at the first field whose type does not match its cell or whose cell has an
    /// unknown type, and fields set before that point keep their new values.
    /// </summary>
    public bool SetValue(object _obj, int _lineNum, string _key, ref object _keyObj)
    {
        // The field-to-column pairing relies on the order of the returned fields matching the
        // order of the columns.
        FieldInfo[] fieldInfo = _obj.GetType().GetFields();
        for (int i = 0; i < fieldInfo.Length; i++)
        {
            string data = string.Empty;
            string typeName = string.Empty;

            if (GetValue(SearchByPosition(_lineNum, i), ref data, ref typeName))
            {
                Type type1 = fieldInfo[i].FieldType;
                // Resolves the name from GetValue, throwing if it cannot be found. An int field
                // matches only an int column, a float field only a float column, and a string
                // field only a str column.
                Type type2 = Type.GetType(typeName, true, true);

                if (type1 == type2)
                {
                    try
                    {
                        // Looks up the column name by field index. Example: with _key "id" and
                        // m_column_names[0] == "id", the first field's value is converted and
                        // handed back as the key.
                        if (m_column_names[i] == _key)
                        {
                            _keyObj = Convert.ChangeType(data, type1);
                        }
                    }
                    catch
                    {
                        Utility.error_printf("catch error: type:{0}, data:{1}, line:{2},column:{3}", typeName, data,_lineNum, i + 1);                                                
                    }
                    // Converts the cell text back to the field's type and stores it on the object.
                    fieldInfo[i].SetValue(_obj, Convert.ChangeType(data, type1));
                }
                else
                {
                    Utility.error_printf("Type is different, col_name:{4}, type:{0}, data:{1}, line:{2},column:{3}, t1({5}), t2({6})", typeName, data, _lineNum, i + 1, m_column_names[i], type1, type2);                                        
                    return false;
                }
            }
            else
            {
                UnityEngine.Debug.LogError("Vaule is wrong");
                return false;
            }
        }
        return true;
    }


    /// <summary>
    /// Does the same field-by-cell copy without extracting a key. Mismatches are only logged and
    /// the loop continues, so a field that fails keeps its default value.
    /// </summary>
    public void SetValue(object _obj, int _lineNum)
    {
        string data = string.Empty;
        string typeName = string.Empty;

        FieldInfo[] fieldInfo = _obj.GetType().GetFields();
        for (int i = 0; i < fieldInfo.Length; i++)
        {
            if (GetValue(SearchByPosition(_lineNum, i), ref data, ref typeName))
            {
                Type type1 = fieldInfo[i].FieldType;
                Type type2 = Type.GetType(typeName, true, true);
                if (type1 == type2)
                {
                    fieldInfo[i].SetValue(_obj, Convert.ChangeType(data, type1));
                }
                else
                {
                    UnityEngine.Debug.LogError("Type is different");
                }
            }
            else
            {
                UnityEngine.Debug.LogError("Vaule is wrong");
            }
        }
    }


    /// <summary>
    /// 分割字符串
    /// </summary>
    /// <param name="src">源串</param>
    /// <param name="strContainer">目标容器</param>
    public void SplitStringByChar(string src, ref List<string> strContainer)
    {
        // Clears the container first so it holds only the parts of src; splitting an empty src on
        // tabs gives one empty part.
        strContainer.Clear();

        string[] strArray = src.Split('\t');

        for (int i = 0; i < strArray.Length; i++)
        {
            strContainer.Add(strArray[i]);
        }
    }

    /// <summary>
    /// Reads the next line into strLine and reports whether there was one, so a loop can read and
    /// test in a single call.
    /// </summary>
    public bool getline(StringReader sr, ref string strLine)
    {
        strLine = sr.ReadLine();

        if (strLine == null)
            return false;

        return true;
    }

    /// <summary>
    /// Finds a stored cell by row and column. Example: with 3 stored columns, row 2 column 1 is
    /// index 2*3+1 = 7. An out-of-range index is logged, and the list indexer then throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public Field SearchByPosition(int lineNum, int ColumNum)
    {
        int index = lineNum * m_totalColumNum + ColumNum;
        if (index < 0 || index >= m_sheetField.Count)
        {
            UnityEngine.Debug.LogError("index overflow");
        }
        return m_sheetField[index];
    }
}


/// <summary>
/// 控制器
/// </summary>
public class CSVLoader : Singleton<CSVLoader>
{    
    public CSVLoader()
    {
    }

    public bool init()
    {
        return TableManager.Instance.ReadIndexTableFromResource();    		
    }

    /// <summary>
    /// Coroutine that downloads, one at a time, each table in the index data whose group equals
    /// _level, yielding until each download completes. Failed downloads are logged and skipped, so
    /// the remaining tables still load.
    /// </summary>
    public IEnumerator Load(eTableLevel _level)
    {
        int total_count = 0;

        foreach (IndexTableData IndexTableData in TableManager.Instance.m_IndexTableData.Values)
        {            
            if (IndexTableData.m_Group == (int)_level)
            {
                string filename = IndexTableData.m_FileName;

                WWW www = new WWW(TrinityUrl.CSVTablesURL + filename + ".assetbundle");
                yield return www;

                if (www.error == null)
                {
                    TextAsset tableAsset = (TextAsset)www.assetBundle.mainAsset;

                    // Counts only successful downloads, but the total printed beside it counts all
                    // index entries, including those of other groups.
                    total_count++;

                    Utility.printf("www finished: tableAsset({0}/{1}): {2}({3} bytes)", total_count, TableManager.Instance.m_IndexTableData.Count, filename, tableAsset.bytes.Length);

                    MemoryStream ms = new MemoryStream(tableAsset.bytes);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The file is downloaded, so only the types a table holds may be created from it.
                    formatter.Binder = new TableTypeBinder();
                    // The binder throws SerializationException for a type it does not allow; an
                    // exception here stops the coroutine, so the tables after this one are not
                    // loaded.
                    TableBase table = (TableBase)formatter.Deserialize(ms);
                    TableManager.Instance.AddTable(table.Name, table);
                    // Unload(false) releases the bundle while the table already built from its
                    // bytes stays in use.
                    www.assetBundle.Unload(false);
                }
                else
                {
                    Utility.error_printf("CSVLoader::Load: load file({0}) failed!", filename);
                }
                // The request is disposed whether the download succeeded or failed.
                www.Dispose();
                www = null;
            }
        }
    }
}


/// <summary>
/// Binds only the types a table file holds: the game's own types, primitives and strings, and the
/// lists, dictionaries and arrays of them. Any other type named in the file is refused.
/// </summary>
public class TableTypeBinder : System.Runtime.Serialization.SerializationBinder
{
    /// <summary>
    /// Resolves the assembly-qualified name and throws SerializationException unless IsTableType
    /// accepts the type. A name that cannot be resolved gives null and is refused as well.
    /// </summary>
    public override Type BindToType(string assemblyName, string typeName)
    {
        Type type = Type.GetType(typeName + ", " + assemblyName);
        if (!IsTableType(type))
        {
            throw new System.Runtime.Serialization.SerializationException("type not allowed in a table: " + typeName);
        }
        return type;
    }

    /// <summary>
    /// Checks a type recursively: arrays by their element type, generic types by their definition
    /// and every type argument, and all other types by being primitive, an enum, string, object, or
    /// declared in the assembly that holds TableBase. Example: Dictionary&lt;int,
    /// List&lt;string&gt;&gt; passes because Dictionary, int, List and string each pass.
    /// </summary>
    static bool IsTableType(Type type)
    {
        if (type == null)
            return false;
        if (type.IsArray)
            return IsTableType(type.GetElementType());
        if (type.IsGenericType)
        {
            Type definition = type.GetGenericTypeDefinition();
            // Also allows the generic type of the default equality comparer, because a serialized
            // Dictionary carries its comparer.
            if (definition != typeof(List<>) && definition != typeof(Dictionary<,>) && definition != typeof(KeyValuePair<,>)
                && definition != EqualityComparer<object>.Default.GetType().GetGenericTypeDefinition()
                && definition.Assembly != typeof(TableBase).Assembly)
                return false;
            foreach (Type argument in type.GetGenericArguments())
            {
                if (!IsTableType(argument))
                    return false;
            }
            return true;
        }
        return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(object) || type.Assembly == typeof(TableBase).Assembly;
    }
}
