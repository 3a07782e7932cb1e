/*
 * Event arguments pairing a sexType value with a separate bool. Both are set in the constructor
 * and read through their two getters.
 */
using System;

public class openProvinceSexUIArgs : EventArgs
{
    private sexType sex_args;
    private bool is_sex;

    public openProvinceSexUIArgs(sexType sexargs,bool sex)
    {
        sex_args = sexargs;
        is_sex = sex;
    }

    public sexType get_sex_type_args()
    {
        return sex_args;
    }

    public bool get_sex_args()
    {
        return is_sex;
    }
}
