namespace DataAccess.models
{
    /// <summary>
    /// The employee dialog lists these in this order and casts the selected index back to the enum.
    /// </summary>
    public enum Depatment
    {
        Management,
        Sales,
        Accounting,
        Warehouse
    }
}
