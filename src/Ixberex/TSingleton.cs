namespace Ixberex
{
    public class TSingleton<T> where T : TSingleton<T>, new()
    {
        private static T m_Instance;

        /// <summary>
        /// The one instance, created on first use.
        /// </summary>
        public static T S => m_Instance ??= new T();
    }
}
