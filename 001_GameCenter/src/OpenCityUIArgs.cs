/*
 * Event argument holding one id; get_city_id returns the stored province_id field.
 */
using System;

public class OpenCityUIArgs : EventArgs
{
    private int province_id;

    public OpenCityUIArgs(int id)
    {
        province_id = id;
    }

    public int get_city_id()
    {
        return province_id;
    }
}
