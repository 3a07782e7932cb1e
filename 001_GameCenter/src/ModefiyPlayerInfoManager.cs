/*
 * Holds an icon id and a location id, both set once by the constructor, alongside an empty
 * singleton class.
 */
using Common;

public class ModefiyPlayerInfoData
{
    private int m_icon_id;
    private int m_location_id;
    
    public ModefiyPlayerInfoData(int icon_id, int location_id)
    {
        m_icon_id = icon_id;
        m_location_id = location_id;
    }
};


public class ModefiyPlayerInfoAI : Singleton<ModefiyPlayerInfoAI>
{
};
