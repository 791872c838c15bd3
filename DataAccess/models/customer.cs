namespace DataAccess.models
{
    /// <summary>
    /// The customers grid makes a column of each property, in this order.
    /// </summary>
    public class customer
    {
        public int ID { get; set; }
        public string Firstname { get; set; } = "";
        public string lastname { get; set; } = "";
        public ulong Phonenumber { get; set; }
        public string Address { get; set; } = "";

        /// <summary>
        /// The one line the main window shows for the selected row.
        /// </summary>
        public string getbasicinfo()
        {
            return $"{ID}: {Firstname} {lastname}, phone {Phonenumber}";
        }
    }
}
