namespace DataAccess.models
{
    /// <summary>
    /// The employees grid makes a column of each property, in this order.
    /// </summary>
    public class employee
    {
        public int ID { get; set; }
        public string Firstname { get; set; } = "";
        public string lastname { get; set; } = "";
        public ulong Phonenumber { get; set; }
        public string Address { get; set; } = "";
        public decimal basesalary { get; set; }
        public Depatment department { get; set; }

        /// <summary>
        /// The one line the main window shows for the selected row.
        /// </summary>
        public string getbasicinfo()
        {
            return $"{ID}: {Firstname} {lastname}, {department}, phone {Phonenumber}";
        }
    }
}
