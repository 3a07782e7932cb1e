/// <summary>
/// Pairs a first-level class id with a second-level class id.
/// </summary>
public class Favorite
{
    public int first_class_id;
    public int second_class_id;

    public Favorite(int _first_class_id, int _second_class_id)
    {
        first_class_id = _first_class_id;
        second_class_id = _second_class_id;
    }
};
