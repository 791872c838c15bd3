/*
 * Tests the in-memory employee store: a helper builds each employee with the store's next ID, a
 * fixed salary and the Sales department, adds it and returns it. Each test then edits, removes or
 * formats records and reads the collection back. xUnit creates a new instance for every test, so
 * each test sees an empty store and IDs again start at 1.
 */
using DataAccess;
using DataAccess.models;
using Xunit;

namespace DataAccess.Tests
{
    /// <summary>
    /// Adds, edits and removes employees the way add_edit_employee and MainWindow call the store.
    /// </summary>
    public class employee_dataaccess_tests
    {
        employee_dataaccess dataaccess = new employee_dataaccess();

        employee add(string firstname)
        {
            var emp = new employee { ID = dataaccess.getnextid(), Firstname = firstname, lastname = "Doe", Phonenumber = 555, basesalary = 5000m, department = Depatment.Sales };
            dataaccess.addemployee(emp);
            return emp;
        }

        [Fact]
        public void add_gives_each_employee_a_fresh_id()
        {
            var first = add("Ann");
            var second = add("Bob");

            Assert.Equal(1, first.ID);
            Assert.Equal(2, second.ID);
            Assert.Equal(new[] { first, second }, dataaccess.employees);
        }

        [Fact]
        public void edit_replaces_the_record_with_the_same_id_in_place()
        {
            var first = add("Ann");
            var second = add("Bob");

            // Phonenumber and basesalary are left at 0 here, and the whole object is swapped in,
            // so the stored record loses the earlier 555 and 5000.
            dataaccess.editemployess(new employee { ID = first.ID, Firstname = "Anna", lastname = "Roe", department = Depatment.Warehouse });

            Assert.Equal("Anna", dataaccess.employees[0].Firstname);
            Assert.Equal(Depatment.Warehouse, dataaccess.employees[0].department);
            Assert.Equal("Ann", first.Firstname);
            Assert.Same(second, dataaccess.employees[1]);
        }

        [Fact]
        public void remove_takes_out_only_that_id_and_no_id_is_reused()
        {
            var first = add("Ann");
            var second = add("Bob");

            dataaccess.removeemployee(first.ID);

            Assert.Equal(new[] { second }, dataaccess.employees);
            // ID 2 is still the highest present, so the next ID is 2 + 1 = 3.
            Assert.Equal(3, dataaccess.getnextid());
        }

        [Fact]
        public void basic_info_names_the_employee()
        {
            var info = add("Ann").getbasicinfo();

            Assert.Contains("Ann Doe", info);
            // The department enum prints by name, giving 1: Ann Doe, Sales, phone 555.
            Assert.Contains("Sales", info);
        }
    }
}
