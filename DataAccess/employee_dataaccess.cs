using System.Collections.ObjectModel;
using System.Linq;
using DataAccess.models;

namespace DataAccess
{
    /// <summary>
    /// Keeps the employees in memory. The main window binds its grid to this very collection,
    /// so every change is made in it.
    /// </summary>
    public class employee_dataaccess
    {
        public ObservableCollection<employee> employees { get; } = new ObservableCollection<employee>();

        /// <summary>
        /// One more than the highest ID present, 1 when there is none.
        /// </summary>
        public int getnextid()
        {
            return employees.Select(x => x.ID).DefaultIfEmpty().Max() + 1;
        }

        public void addemployee(employee emp)
        {
            employees.Add(emp);
        }

        /// <summary>
        /// Puts the given object in the place of the record with its ID. Replacing the item is what
        /// makes the grid redraw the row.
        /// </summary>
        public void editemployess(employee emp)
        {
            employees[employees.IndexOf(employees.First(x => x.ID == emp.ID))] = emp;
        }

        public void removeemployee(int id)
        {
            employees.Remove(employees.First(x => x.ID == id));
        }
    }
}
