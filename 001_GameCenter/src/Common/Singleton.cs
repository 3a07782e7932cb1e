/*
 * Two lazily filled singleton bases: the plain one creates T on first access, and the
 * MonoBehaviour one looks up a component already in the scene instead of creating one.
 */
using UnityEngine;

namespace Common
{
    [System.Serializable]
    public class Singleton<T> where T : new()
    {
        protected static T m_instance;

        public static T Instance
        {
            get
            {
                if( null == m_instance )
                {
                    m_instance = new T();
                }

                return m_instance;
            }
        }
    }

    // MonoBehaviour Singleton
    public class SingletonMonoBehaviour<T> : MonoBehaviour
        where T : MonoBehaviour
    {

        private static T m_instance;

        public static T Instance
        {
            get
            {
                if( null == m_instance )
                {
                    // Searched only while nothing is cached; if no component exists, an error is
                    // logged, null is returned and the search repeats on the next access.
                    m_instance = FindObjectOfType( typeof( T ) ) as T;
                    if( m_instance == null )
                    {
                        Utility.error_printf( "There needs to be one active {0} script on a GameObject in your scene.", typeof( T ) );
                    }
                }

                return m_instance;
            }
        }

        void OnDestroy()
        {
            // Clearing on destroy lets the next access find a replacement.
            m_instance = null;
        }
    }
}
