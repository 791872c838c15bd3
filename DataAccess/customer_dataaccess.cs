using System.Collections.ObjectModel;
using System.Linq;
using DataAccess.models;

namespace DataAccess
{
    /// <summary>
    /// Keeps the customers in memory. The main window binds its grid to this very collection,
    /// so every change is made in it.
    /// </summary>
    public class customer_dataaccess
    {
        public ObservableCollection<customer> customers { get; } = new ObservableCollection<customer>();

        /// <summary>
        /// One more than the highest ID present, 1 when there is none.
        /// </summary>
        public int getnextid()
        {
            return customers.Select(x => x.ID).DefaultIfEmpty().Max() + 1;
        }

        public void addcustomer(customer cust)
        {
            customers.Add(cust);
        }

        /// <summary>
        /// Puts the given object in the place of the record with its ID. Replacing the item is what
        /// makes the grid redraw the row.
        /// </summary>
        public void editcustomer(customer cust)
        {
            customers[customers.IndexOf(customers.First(x => x.ID == cust.ID))] = cust;
        }

        public void removecustomer(int id)
        {
            customers.Remove(customers.First(x => x.ID == id));
        }
    }
}
