/*
 * Builds a three-level tree of profile choices from the first-login table, plus a sorted avatar
 * list, and converts the player's picks to and from the packed numbers the server keeps. The
 * tree's levels are main class, super class and sub class. init must run once the tables are
 * loaded; both builds clear their lists first, so running it again does not duplicate entries.
 * Lookups address the top level by list position and the lower two levels by id, and
 * build_class_list sorts every level by id. The public pick fields are read by
 * get_area_server_data and get_sex_server_data, and the return_* decoders split a stored number
 * back into the ids the tree is searched with.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

/// <summary>
/// 第三级：城市，或某一性别下的具体选项
/// </summary>
public class subClass
{
    /// <summary>
    /// The id is unique only within its super class; build_class_list keeps the first row seen for
    /// each id.
    /// </summary>
    private int m_sub_class_id;
    private string m_name;

    public subClass(int sub_class_id, string name)
    {
        m_sub_class_id = sub_class_id;
        m_name = name;
    }

    public int get_sub_class_id()
    {
        return m_sub_class_id;
    }

    public string get_class_name()
    {
        return m_name;
    }
}

/// <summary>
/// 第二级：省份，或性别（男、女、其他）
/// </summary>
public class superClass
{
    private int m_super_class_id;
    private string m_name;
    private string m_short_name;
    /// <summary>
    /// This list is filled and sorted by LoginManager.build_class_list through get_sub_class_list,
    /// which hands out the list itself rather than a copy.
    /// </summary>
    private List<subClass> m_sub_class_list = new List<subClass>();

    public superClass(int super_class_id, string name, string short_name)
    {
        m_super_class_id = super_class_id;
        m_name = name;
        m_short_name = short_name;
    }

    public int get_super_class_id()
    {
        return m_super_class_id;
    }

    public string get_super_class_name()
    {
        return m_name;
    }

    public string get_super_class_short_name()
    {
        return m_short_name;
    }

    public List<subClass> get_sub_class_list()
    {
        return m_sub_class_list;
    }

    /// <summary>
    /// A linear scan that returns the first entry with this id, or null; build_class_list uses the
    /// null to decide whether to add a new entry.
    /// </summary>
    public subClass find_sub_class(int sub_class_id)
    {
        foreach (subClass item in m_sub_class_list)
        {
            if (item.get_sub_class_id() == sub_class_id)
            {
                return item;
            }
        }
        return null;
    }
}

/// <summary>
/// 第一级：地区或性别，各自带一组superClass
/// </summary>
public class mainClass
{
    private int m_main_class_id;
    private List<superClass> m_super_class_list = new List<superClass>();

    public mainClass(int main_class_id)
    {
        m_main_class_id = main_class_id;
    }

    public int get_main_class_id()
    {
        return m_main_class_id;
    }

    public List<superClass> get_super_class_list()
    {
        return m_super_class_list;
    }

    /// <summary>
    /// Returns the first match or null, the same way as superClass.find_sub_class.
    /// </summary>
    public superClass find_super_class(int super_class_id)
    {
        foreach (superClass item in m_super_class_list)
        {
            if (item.get_super_class_id() == super_class_id)
            {
                return item;
            }
        }
        return null;
    }
}

/// <summary>
/// 玩家头像
/// </summary>
public class Icon
{
    /// <summary>
    /// Both values are copied from one row of the icons table.
    /// </summary>
    private int m_icon_id;
    private string m_icon_name;

    public Icon(int icon_id, string icon_name)
    {
        m_icon_id = icon_id;
        m_icon_name = icon_name;
    }

    public int return_icon_id()
    {
        return m_icon_id;
    }

    public string return_icon_name()
    {
        return m_icon_name;
    }
}

/// <summary>
/// Data of the profile screens. From the firstLogin_table it builds the two pick lists: main
/// class 0 is the area (provinces, each with its cities) and main class 1 the sex (male, female,
/// other, each with its choices); from the icons table the avatars. It also holds what the player
/// has picked so far, and packs area and sex into the single numbers the server stores:
/// area = 1000000 + province * 1000 + city, sex = 2000000 + sex type * 1000 + choice.
/// </summary>
public class LoginManager : Singleton<LoginManager>
{
    // 地区与性别在main class列表中的位置
    private const int AREA_MAIN_CLASS_INDEX = 0;
    /// <summary>
    /// These are positions in m_main_class_list, not main class ids. They pick the area and sex
    /// groups only because build_class_list sorts that list by id, so the area's main class id must
    /// be the lowest.
    /// </summary>
    private const int SEX_MAIN_CLASS_INDEX = 1;

    // 打包：种类 * 1000000 + superClass * 1000 + subClass
    private const int KIND_FACTOR = 1000000;
    /// <summary>
    /// AREA_BASE is 1000000 and SEX_BASE is 2000000, so the leading digit of a packed number tells
    /// area from sex.
    /// </summary>
    private const int AREA_BASE = 1 * KIND_FACTOR;
    private const int SEX_BASE = 2 * KIND_FACTOR;
    /// <summary>
    /// Super and sub class ids must stay below 1000 to decode back to the same pair; a city id of
    /// 1000 would carry into the province digits.
    /// </summary>
    private const int SUPER_CLASS_FACTOR = 1000;

    private firstLogin_table m_first_login_table;
    private icon_table m_icon_table;

    private List<mainClass> m_main_class_list = new List<mainClass>();
    private List<Icon> m_icon_list = new List<Icon>();

    // 玩家当前选择的数据，0表示尚未选择
    public int province_id;
    public int city_id;
    public int temp_province_id;     // 已点击省份、尚未选城市时暂存
    public int sex_id;
    public int sex_type_id;          // 1男 2女 3其他
    public int icon_id;

    public LoginManager()
    {

    }

    public void init()
    {
        // The two builds below read these fields, so the assignments must come first.
        m_first_login_table = (firstLogin_table)RuntimeTables.Instance.getTable("firstLogin_table");
        m_icon_table = (icon_table)RuntimeTables.Instance.getTable("icons");

        build_class_list();
        build_icon_list();
    }

    /// <summary>
    /// Groups the rows by main, super and sub class id; every level is sorted by id, so the sex
    /// types come in the order male (1), female (2), other (3).
    /// </summary>
    private void build_class_list()
    {
        m_main_class_list.Clear();

        // Rows are sorted by row id first. When several rows share a super or sub class id, the
        // names kept are then those of the row with the lowest id, whatever order the table
        // enumerates them in.
        List<firstLogin_table_data> rows = new List<firstLogin_table_data>();
        foreach (KeyValuePair<int, CSVTableData> kv in m_first_login_table.getDataAll())
        {
            rows.Add((firstLogin_table_data)kv.Value);
        }
        rows.Sort(delegate(firstLogin_table_data a, firstLogin_table_data b) { return a.id.CompareTo(b.id); });

        foreach (firstLogin_table_data row in rows)
        {
            // Each row adds at most one node per level: a main class on its first appearance, a
            // super class the first time its id appears under that main class, and a sub class the
            // first time its id appears under that super class. Later rows with the same ids are
            // skipped.
            mainClass main_class = find_main_class(row.main_class_id);
            if (main_class == null)
            {
                main_class = new mainClass(row.main_class_id);
                m_main_class_list.Add(main_class);
            }

            superClass super_class = main_class.find_super_class(row.super_class_id);
            if (super_class == null)
            {
                super_class = new superClass(row.super_class_id, row.super_class_name, row.super_class_short_name);
                main_class.get_super_class_list().Add(super_class);
            }

            if (super_class.find_sub_class(row.sub_class_id) == null)
            {
                super_class.get_sub_class_list().Add(new subClass(row.sub_class_id, row.sub_class_name));
            }
        }

        // Nodes were inserted in row-id order, not class-id order, so each level is sorted again
        // by its own id. The index constants and the male, female, other order rely on this.
        m_main_class_list.Sort(delegate(mainClass a, mainClass b) { return a.get_main_class_id().CompareTo(b.get_main_class_id()); });
        foreach (mainClass main_class in m_main_class_list)
        {
            main_class.get_super_class_list().Sort(delegate(superClass a, superClass b) { return a.get_super_class_id().CompareTo(b.get_super_class_id()); });
            foreach (superClass super_class in main_class.get_super_class_list())
            {
                super_class.get_sub_class_list().Sort(delegate(subClass a, subClass b) { return a.get_sub_class_id().CompareTo(b.get_sub_class_id()); });
            }
        }
    }

    private void build_icon_list()
    {
        m_icon_list.Clear();
        foreach (KeyValuePair<int, CSVTableData> kv in m_icon_table.getDataAll())
        {
            icon_table_data data = (icon_table_data)kv.Value;
            m_icon_list.Add(new Icon(data.id, data.name));
        }
        // Sorting by icon id makes the avatar order independent of how the table enumerates its
        // rows.
        m_icon_list.Sort(delegate(Icon a, Icon b) { return a.return_icon_id().CompareTo(b.return_icon_id()); });
    }

    private mainClass find_main_class(int main_class_id)
    {
        foreach (mainClass item in m_main_class_list)
        {
            if (item.get_main_class_id() == main_class_id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// main_class_index is a range-checked list position; an out-of-range position or an unknown
    /// super class id gives null.
    /// </summary>
    private superClass find_super_class(int main_class_index, int super_class_id)
    {
        if (main_class_index < 0 || main_class_index >= m_main_class_list.Count)
        {
            return null;
        }
        return m_main_class_list[main_class_index].find_super_class(super_class_id);
    }

    private subClass find_sub_class(int main_class_index, int super_class_id, int sub_class_id)
    {
        // Gives null when either the super class or the sub class is missing.
        superClass super_class = find_super_class(main_class_index, super_class_id);
        if (super_class == null)
        {
            return null;
        }
        return super_class.find_sub_class(sub_class_id);
    }

    //------------------ 列表 ---------------------------------

    public List<mainClass> get_main_class_list()
    {
        return m_main_class_list;
    }

    /// <summary>
    /// The choices under one super class, e.g. (0, province id) gives the cities of that province;
    /// an unknown pair gives an empty list.
    /// </summary>
    public List<subClass> get_sub_class_list(int main_class_index, int super_class_id)
    {
        // When found, the returned list is the tree's own, so changing it changes the tree; for an
        // unknown pair a fresh empty list is made on each call.
        superClass super_class = find_super_class(main_class_index, super_class_id);
        if (super_class == null)
        {
            return new List<subClass>();
        }
        return super_class.get_sub_class_list();
    }

    public List<Icon> return_player_icon()
    {
        return m_icon_list;
    }

    //------------------ 名字 ---------------------------------

    public string return_icon_name(int icon_id)
    {
        // Reads the icons table through GlobalTable rather than m_icon_table, so GlobalTable.init
        // must have run; an unknown id gives an empty name.
        return Singleton<GlobalTable>.Instance.get_icon_name(icon_id);
    }

    public string return_province_name(int province_id)
    {
        // Province ids are super class ids under the area group at position 0.
        superClass province = find_super_class(AREA_MAIN_CLASS_INDEX, province_id);
        if (province == null)
        {
            return string.Empty;
        }
        return province.get_super_class_name();
    }

    public string return_province_short_name(int province_id)
    {
        superClass province = find_super_class(AREA_MAIN_CLASS_INDEX, province_id);
        if (province == null)
        {
            return string.Empty;
        }
        return province.get_super_class_short_name();
    }

    /// <summary>
    /// City name of a packed area number.
    /// </summary>
    public string return_city_name(int area)
    {
        // Example: 1011005 decodes to province 11 and city 5, and city 5 is then searched under
        // province 11; a miss at either level gives an empty name.
        subClass city = find_sub_class(AREA_MAIN_CLASS_INDEX, return_provine_id(area), return_city_id(area));
        if (city == null)
        {
            return string.Empty;
        }
        return city.get_class_name();
    }

    /// <summary>
    /// Name of the choice in a packed sex number.
    /// </summary>
    public string return_sex_name(int sex)
    {
        // Example: 2002003 decodes to sex type 2 and choice 3, searched under the group at
        // position 1.
        subClass choice = find_sub_class(SEX_MAIN_CLASS_INDEX, return_sex_type_id(sex), return_sex_id(sex));
        if (choice == null)
        {
            return string.Empty;
        }
        return choice.get_class_name();
    }

    //------------------ 与服务器数据的转换 ---------------------------------

    public int return_provine_id(int area)
    {
        // The modulo drops the kind digit without checking it, so an area number and a sex number
        // decode alike. Example: 1011005 % 1000000 = 11005, and 11005 / 1000 = 11.
        return (area % KIND_FACTOR) / SUPER_CLASS_FACTOR;
    }

    public int return_city_id(int area)
    {
        // This keeps the last three digits, so 1011005 % 1000 = 5.
        return area % SUPER_CLASS_FACTOR;
    }

    public int return_sex_type_id(int sex)
    {
        return (sex % KIND_FACTOR) / SUPER_CLASS_FACTOR;
    }

    public int return_sex_id(int sex)
    {
        return sex % SUPER_CLASS_FACTOR;
    }

    /// <summary>
    /// The picked province and city packed for the server.
    /// </summary>
    public int get_area_server_data()
    {
        // Province 11 and city 5 give 1000000 + 11000 + 5 = 1011005. While nothing is picked both
        // fields are 0, and the result is 1000000.
        return AREA_BASE + province_id * SUPER_CLASS_FACTOR + city_id;
    }

    /// <summary>
    /// The picked sex type and choice packed for the server.
    /// </summary>
    public int get_sex_server_data()
    {
        // Sex type 2 and choice 3 give 2000000 + 2000 + 3 = 2002003, which return_sex_type_id and
        // return_sex_id split back into 2 and 3.
        return SEX_BASE + sex_type_id * SUPER_CLASS_FACTOR + sex_id;
    }
}
