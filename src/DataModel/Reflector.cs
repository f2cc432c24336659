/*
 * Declares an empty Reflector class with only a parameterless constructor.
 */
namespace DataModel
{
    public class Reflector
    {
        public Reflector()
        {
        }

    }
}
