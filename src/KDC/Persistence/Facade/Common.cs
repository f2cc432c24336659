/*
 * Uses reflection to copy every public instance property of T that can be both read and written
 * and has no index parameters from one object to another. Read-only, write-only and indexed
 * properties are skipped.
 */
using System.Reflection;

namespace KDC.Persistence.Facade.Common
{
    public class BaseFacade<T>
    {
        /// <summary>
        /// Copies every public read-write property.
        /// </summary>
        public static void Copy(T from, T to)
        {
            foreach (PropertyInfo p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0) p.SetValue(to, p.GetValue(from));
            }
        }
    }
}
