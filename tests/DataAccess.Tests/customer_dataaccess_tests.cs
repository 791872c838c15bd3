/*
 * Tests the in-memory customer store through the same calls the windows make: a helper gives each
 * new customer the store's next ID and adds it, and each test then edits, removes or formats
 * records and checks the bound collection. xUnit builds a new instance for each test, so every
 * test starts with an empty store and IDs from 1.
 */
using DataAccess;
using DataAccess.models;
using Xunit;

namespace DataAccess.Tests
{
    /// <summary>
    /// Adds, edits and removes customers the way Add_Edit_customer and MainWindow call the store.
    /// </summary>
    public class customer_dataaccess_tests
    {
        customer_dataaccess dataaccess = new customer_dataaccess();

        customer add(string firstname)
        {
            // On an empty store the highest ID defaults to 0, so the first call gives 1; the next
            // sees 1 and gives 2.
            var cust = new customer { ID = dataaccess.getnextid(), Firstname = firstname, lastname = "Doe", Phonenumber = 555 };
            dataaccess.addcustomer(cust);
            return cust;
        }

        [Fact]
        public void add_gives_each_customer_a_fresh_id()
        {
            var first = add("Ann");
            var second = add("Bob");

            Assert.Equal(1, first.ID);
            Assert.Equal(2, second.ID);
            Assert.Equal(new[] { first, second }, dataaccess.customers);
        }

        [Fact]
        public void edit_replaces_the_record_with_the_same_id_in_place()
        {
            var first = add("Ann");
            var second = add("Bob");

            dataaccess.editcustomer(new customer { ID = first.ID, Firstname = "Anna", lastname = "Roe", Phonenumber = 777 });

            Assert.Equal(777ul, dataaccess.customers[0].Phonenumber);
            // The old object still reads Ann, so the store put the new object in the slot instead
            // of copying values into the old one.
            Assert.Equal("Ann", first.Firstname);
            Assert.Same(second, dataaccess.customers[1]);
        }

        [Fact]
        public void remove_takes_out_only_that_id_and_no_id_is_reused()
        {
            var first = add("Ann");
            var second = add("Bob");

            dataaccess.removecustomer(first.ID);

            Assert.Equal(new[] { second }, dataaccess.customers);
            Assert.Equal(3, dataaccess.getnextid());
        }

        [Fact]
        public void basic_info_names_the_customer()
        {
            Assert.Contains("Ann Doe", add("Ann").getbasicinfo());
        }
    }
}
