/*
 * Lets the user browse and manage employees, customers and products, each in its own panel holding
 * a grid, a summary label and add, edit and delete buttons. Each grid is bound to a collection
 * taken from a data-access object. Add and edit open modal dialogs that are handed that same
 * data-access object. Delete asks for confirmation and then removes the selected row's record by
 * its ID. Selecting a row shows its basic info in the panel's label, and a click on the panel
 * outside the grid clears the selection and resets the label to "-----".
 */
using DataAccess;
using DataAccess.models;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace WpfApp3
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// One data-access object per entity lives for the whole window; the grids and every add,
        /// edit and delete go through these same instances.
        /// </summary>
        employee_dataaccess employeedataaccess = new employee_dataaccess();
        customer_dataaccess customredataaccess = new customer_dataaccess();
        product_dataaccess productdataaccess = new product_dataaccess();
        /// <summary>
        /// Holds the row last picked in the employee grid; it is set on selection, delete and edit.
        /// </summary>
        public employee currentemployee { get ; set; } = new employee();
        public customer currentcustomer { get; set; } = new customer();
        public product currentproduct { get; set; } = new product();

        /// <summary>
        /// These starting collections are replaced in filldata before any grid is bound, so the
        /// grids never show them.
        /// </summary>
        ObservableCollection<employee> employees = new ObservableCollection<employee>();
        ObservableCollection<customer> customers = new ObservableCollection<customer>();
        ObservableCollection<product> products = new ObservableCollection<product>();

        public MainWindow()
        {
            InitializeComponent();
            // filldata must run before the ItemsSource lines below; otherwise each grid would be
            // bound to the starting collection that filldata discards.
            filldata();
            employeestable.ItemsSource = employees;
            customers_table.ItemsSource = customers;
            products_table.ItemsSource = products;
        }
        private void filldata()
        {
            
            // Takes over the data-access object's own collection rather than a copy, so changes
            // made to that collection show in the grid bound to it.
            employees = employeedataaccess.employees;
            products = productdataaccess.products;
            customers = customredataaccess.customers;
        }

        /// <summary>
        /// The four navigation handlers each make exactly one panel Visible and the rest Hidden;
        /// Hidden keeps the panels' layout space, unlike Collapsed.
        /// </summary>
        private void btnhome_Click(object sender, RoutedEventArgs e)
        {
            homepanel.Visibility = Visibility.Visible;
            employeespanel.Visibility = Visibility.Hidden;
            customerspanel.Visibility = Visibility.Hidden;
            productspanel.Visibility = Visibility.Hidden;
        }

        private void btnemployee_Click(object sender, RoutedEventArgs e)
        {
            homepanel.Visibility = Visibility.Hidden;
            employeespanel.Visibility = Visibility.Visible;
            customerspanel.Visibility = Visibility.Hidden;
            productspanel.Visibility = Visibility.Hidden;
        }

        private void btncustomers_Click(object sender, RoutedEventArgs e)
        {
            homepanel.Visibility = Visibility.Hidden;
            employeespanel.Visibility = Visibility.Hidden;
            customerspanel.Visibility = Visibility.Visible;
            productspanel.Visibility = Visibility.Hidden;
        }

        private void btnproducts_Click(object sender, RoutedEventArgs e)
        {
            homepanel.Visibility = Visibility.Hidden;
            employeespanel.Visibility = Visibility.Hidden;
            customerspanel.Visibility = Visibility.Hidden;
            productspanel.Visibility = Visibility.Visible;
        }

        private void employeestable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, for example by
            // employeespanel_MouseDown; the guard keeps the label from being refilled then.
            if (employeestable.SelectedIndex >= 0)
            {
                currentemployee = employeestable.SelectedItem as employee ;
                employeeslabal.Content = currentemployee.getbasicinfo();
            }
        }

        private void btnaddemployee_Click(object sender, RoutedEventArgs e)
        {
            // Only the data-access object is passed, with no employee, which opens the dialog for
            // a new record; ShowDialog blocks until the dialog closes.
            add_edit_employee add = new add_edit_employee(employeedataaccess);
            add.ShowDialog();
           
        }

        private void btndeletemployee_Click(object sender, RoutedEventArgs e)
        {
            // Deleting needs a selected row; with none, the user only gets a warning.
            if (employeestable.SelectedIndex >= 0)
            {
                if (MessageBox.Show("Are sure you want to delete the selected row from the table?", "Confirmation",MessageBoxButton.YesNo ,MessageBoxImage.Question)==MessageBoxResult.Yes)
                {
                    // The selection is read again here rather than trusting currentemployee, so
                    // the deleted record is the row that is selected now.
                    currentemployee = employeestable.SelectedItem as employee ;
                    employeedataaccess.removeemployee(currentemployee.ID);
                    // The label is reset because it still shows the deleted employee's info.
                    employeeslabal.Content = "-----";
                    MessageBox.Show("Selected Employee Deleted successfully", "Deleted Row", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else
            {
                MessageBox.Show("No item is selected , please select a row from the table", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btneditemploye_Click(object sender, RoutedEventArgs e)
        {
            if(employeestable.SelectedIndex >= 0)
            {
                currentemployee = employeestable.SelectedItem as employee;
                // Passing the selected employee as well as the data-access object opens the dialog
                // on that existing record.
                add_edit_employee add = new add_edit_employee(employeedataaccess, currentemployee);
                add.ShowDialog();
            }
            else
            {
                MessageBox.Show("No item is selected , please select a row from the table", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void customers_table_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (customers_table.SelectedIndex >= 0)
            {
                // Same pattern as the employee grid: an index of -1 means the selection was
                // cleared, so the label is left alone.
                currentcustomer = customers_table.SelectedItem as customer;
                customerslabel.Content = currentcustomer.getbasicinfo();
            }
        }

        private void btnaddcustomer_Click(object sender, RoutedEventArgs e)
        {
            // Opens the customer dialog for a new record, sharing this window's customer
            // data-access object.
            Add_Edit_customer add = new Add_Edit_customer(customredataaccess);
            add.ShowDialog();
        }

        private void btndeletecustomer_Click(object sender, RoutedEventArgs e)
        {
            if (customers_table.SelectedIndex >= 0)
            {
                // Only a Yes answer removes the record; No, or closing the box, leaves the data
                // unchanged.
                if (MessageBox.Show("Are sure you want to delete the selected row from the table?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    currentcustomer = customers_table.SelectedItem as customer;
                    // The record is removed by ID through the data-access object, not from the
                    // grid directly.
                    customredataaccess.removecustomer(currentcustomer.ID);
                    customerslabel.Content = "-----";
                    MessageBox.Show("Selected Customer Deleted successfully", "Deleted Row", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else
            {
                MessageBox.Show("No item is selected , please select a row from the table", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btneditcustomer_Click(object sender, RoutedEventArgs e)
        {
            if (customers_table.SelectedIndex >= 0)
            {
                currentcustomer = customers_table.SelectedItem as customer;
                // The edit dialog receives the selected customer so it can work on that record.
                Add_Edit_customer add = new Add_Edit_customer(customredataaccess, currentcustomer);
                add.ShowDialog();
            }
            else
            {
                MessageBox.Show("No item is selected , please select a row from the table", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void products_table_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Updates the product label only while a row is actually selected.
            if (products_table.SelectedIndex >= 0)
            {
                currentproduct = products_table.SelectedItem as product;
                products_label.Content = currentproduct.getbasicinfo();
            }
        }

        private void btndeleteproduct_Click(object sender, RoutedEventArgs e)
        {
            if (products_table.SelectedIndex >= 0)
            {
                // Same flow as the other deletes: confirm, remove by ID, then clear the label and
                // report success.
                if (MessageBox.Show("Are you sure you want ot delete the selected row from the table?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                {
                    currentproduct = products_table.SelectedItem as product;
                    productdataaccess.removeproduct(currentproduct.ID);
                    products_label.Content = "-----";
                    MessageBox.Show("Selected Peoduct Deleted successfully", "Deleted Row", MessageBoxButton.OK, MessageBoxImage.Information);

                }
            }
            else
            {
                MessageBox.Show("No item is selected , please select a row from the table", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void btneditproduct_Click(object sender, RoutedEventArgs e)
        {
            if(products_table.SelectedIndex >= 0)
            {
                currentproduct = products_table.SelectedItem as product;
                // Opens the product dialog on the selected product, sharing this window's product
                // data-access object.
                Add_edit_product add = new Add_edit_product(productdataaccess, currentproduct);
                add.ShowDialog();
            }
            else
            {
                MessageBox.Show("No item is selected , please select a row from the table", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

       

        private void btnaddproduct_Click(object sender, RoutedEventArgs e)
        {
            // With no product argument, the dialog is opened to add a new product.
            Add_edit_product add = new Add_edit_product(productdataaccess);
            add.ShowDialog();
        }

        private void employeespanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A mouse press that reaches the panel and whose OriginalSource is not a DataGrid
            // counts as a click outside the grid, so the selection and label are reset.
            if(! (e.OriginalSource is DataGrid) )
            {
                // Setting SelectedItem to null raises SelectionChanged with SelectedIndex -1,
                // which the selection handler ignores.
                employeestable.SelectedItem = null;
                employeeslabal.Content ="-----";
            }
        }

        private void customerspanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Same rule as the employee panel: a press not coming from a DataGrid clears the
            // customer selection.
            if (!(e.OriginalSource is DataGrid))
            {
                customers_table.SelectedItem = null;
                customerslabel.Content="-----";
            }
        }

        private void productspanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Same rule for products: a press not coming from a DataGrid clears the selection and
            // puts "-----" back in the label.
            if (!(e.OriginalSource is DataGrid))
            {
                products_table.SelectedItem = null;
                products_label.Content = "-----";
            }
        }
    }
}
