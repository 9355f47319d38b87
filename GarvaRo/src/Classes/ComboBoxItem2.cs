namespace GarvaRo.Classes
{
    /// <summary>
    /// コンボボックスの項目（コードと表示名）
    /// </summary>
    public class ComboBoxItem2
    {
        /// <summary>コード</summary>
        public string Id { get; private set; }

        /// <summary>表示名</summary>
        public string Name { get; private set; }

        public ComboBoxItem2(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
