/*
 * Singleton over UnityEngine.Random's global seed: init seeds it, save_seed and restore_seed
 * reseed it from a stored value, and every range call draws from that shared generator.
 */
using UnityEngine;

public class TDRandom : Common.Singleton<TDRandom>
{
    private int m_random_seed;
    private int saved_random_seed;

    private uint m_server_random_seed;
    private uint m_current_index;

    #region Interface
    public void init_from_server(uint seed)
    {
        m_server_random_seed = seed;
        m_current_index = 1;	// 0 for init snow seed , so must begin from 1

        server_seed((uint)m_server_random_seed);
    }

    public void init(int random_seed)
    {
        m_random_seed = random_seed;
        Random.seed = m_random_seed;
    }

    public void save_seed()
    {
        saved_random_seed = m_random_seed;
        // Saving also reseeds, so the sequence restarts from the saved seed here.
        Random.seed = saved_random_seed;
    }

    public void restore_seed()
    {
        init( saved_random_seed );
    }

    /// <summary>
    /// The int overload of Random.Range excludes max, e.g. range(0, 3) yields 0, 1 or 2; the float
    /// overload includes both ends.
    /// </summary>
    public int range(int min, int max)
    {
        int rand_int = Random.Range(min, max);
        return rand_int;
    }

    public float range_float(float min, float max)
    {
        return Random.Range(min, max);
    }

    public void test()
    {
    }
    #endregion

    #region Access Server
    public void server_seed(ulong seed)
    {
        Debug.Log("server_seed = " + seed);
    }

    public float server_random()
    {
        // Draws from the same global generator as range_float; server_seed only logs the server
        // seed.
        return range_float(0, 1);
    }

    public uint get_random_index()
    {
        return m_current_index;
    }
    #endregion
}
