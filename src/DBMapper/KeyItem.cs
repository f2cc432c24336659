namespace DBMapper
{
    /// <summary>
    /// An id with its name, for lists; shown as the name.
    /// </summary>
    public class KeyItem
    {
        public KeyItem(long id, string name)
        {
            Id = (int)id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
