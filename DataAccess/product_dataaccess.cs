using System.Collections.ObjectModel;
using System.Linq;
using DataAccess.models;

namespace DataAccess
{
    /// <summary>
    /// Keeps the products in memory. The main window binds its grid to this very collection,
    /// so every change is made in it.
    /// </summary>
    public class product_dataaccess
    {
        public ObservableCollection<product> products { get; } = new ObservableCollection<product>();

        /// <summary>
        /// One more than the highest ID present, 1 when there is none.
        /// </summary>
        public int getnextid()
        {
            return products.Select(x => x.ID).DefaultIfEmpty().Max() + 1;
        }

        public void addproduct(product pr)
        {
            products.Add(pr);
        }

        /// <summary>
        /// Puts the given object in the place of the record with its ID. Replacing the item is what
        /// makes the grid redraw the row.
        /// </summary>
        public void editproduct(product pr)
        {
            products[products.IndexOf(products.First(x => x.ID == pr.ID))] = pr;
        }

        public void removeproduct(int id)
        {
            products.Remove(products.First(x => x.ID == id));
        }
    }
}
