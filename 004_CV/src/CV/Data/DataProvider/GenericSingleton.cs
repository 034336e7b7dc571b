namespace CV.Data.DataProvider
{
    /// <summary>
    /// Implementa el patrón 'Singleton'
    /// </summary>
    /// <typeparam name="T">Tipo de instancia de clase</typeparam>
    public class GenericSingleton<T> where T : class, new()
    {
        private static T _instance;

        public static T GetInstance()
        {
            lock (typeof(T))
            {
                if (_instance == null)
                {
                    _instance = new T();
                }
                return _instance;
            }
        }

    }
}
