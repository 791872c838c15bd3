/*
 * Tests the in-memory product store: a helper builds each product with the store's next ID, a
 * fixed author, price and stock, adds it and returns it. Each test then edits, removes or formats
 * records and reads the collection back. xUnit gives every test a new instance, so each starts
 * with an empty store and IDs from 1.
 */
using DataAccess;
using DataAccess.models;
using Xunit;

namespace DataAccess.Tests
{
    /// <summary>
    /// Adds, edits and removes products the way Add_edit_product and MainWindow call the store.
    /// </summary>
    public class product_dataaccess_tests
    {
        product_dataaccess dataaccess = new product_dataaccess();

        product add(string name)
        {
            var pr = new product { ID = dataaccess.getnextid(), Name = name, Author = "Doe", Price = 12m, AvailableCOUNT = 3 };
            dataaccess.addproduct(pr);
            return pr;
        }

        [Fact]
        public void add_gives_each_product_a_fresh_id()
        {
            var first = add("Atlas");
            var second = add("Bible");

            Assert.Equal(1, first.ID);
            Assert.Equal(2, second.ID);
            Assert.Equal(new[] { first, second }, dataaccess.products);
        }

        [Fact]
        public void edit_replaces_the_record_with_the_same_id_in_place()
        {
            var first = add("Atlas");
            var second = add("Bible");

            dataaccess.editproduct(new product { ID = first.ID, Name = "Atlas 2", Author = "Roe", Price = 15.50m, AvailableCOUNT = 40000 });

            Assert.Equal(15.50m, dataaccess.products[0].Price);
            // The ul suffix makes the expected value a ulong like AvailableCOUNT, so both sides of
            // Assert.Equal have the same type.
            Assert.Equal(40000ul, dataaccess.products[0].AvailableCOUNT);
            // The old object keeps its name, which shows the edit replaced the object in the slot
            // rather than changing it.
            Assert.Equal("Atlas", first.Name);
            Assert.Same(second, dataaccess.products[1]);
        }

        [Fact]
        public void remove_takes_out_only_that_id_and_no_id_is_reused()
        {
            var first = add("Atlas");
            var second = add("Bible");

            dataaccess.removeproduct(first.ID);

            Assert.Equal(new[] { second }, dataaccess.products);
            Assert.Equal(3, dataaccess.getnextid());
        }

        [Fact]
        public void basic_info_names_the_product()
        {
            var info = add("Atlas").getbasicinfo();

            // The line reads 1: Atlas by Doe, price 12, 3 available.
            Assert.Contains("Atlas", info);
            Assert.Contains("Doe", info);
        }
    }
}
