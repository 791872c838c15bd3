namespace DataAccess.models
{
    /// <summary>
    /// The products grid makes a column of each property, in this order.
    /// </summary>
    public class product
    {
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public string Author { get; set; } = "";
        public decimal Price { get; set; }
        public ulong AvailableCOUNT { get; set; }

        /// <summary>
        /// The one line the main window shows for the selected row.
        /// </summary>
        public string getbasicinfo()
        {
            return $"{ID}: {Name} by {Author}, price {Price}, {AvailableCOUNT} available";
        }
    }
}
