/*
 * A window that either adds a customer or edits one, depending on which constructor is used. The
 * one-argument constructor leaves isedit false, so OK asks getnextid for an ID and passes a new
 * customer to addcustomer. The two-argument constructor fills the boxes from the given customer
 * and sets isedit, so OK sends a replacement with the same ID to editcustomer.
 * check_validity_cutomer gates both paths; on failure the window stays open with a message in
 * error_label.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DataAccess;
using DataAccess.models;

namespace WpfApp3
{
    /// <summary>
    /// Interaction logic for Add_Edit_customer.xaml
    /// </summary>
    public partial class Add_Edit_customer : Window
    {
        customer_dataaccess customerdataaccess;
        customer editingcustomer;
        /// <summary>
        /// False unless the editing constructor ran. It alone picks the add or edit path in the OK
        /// handler, and editingcustomer is read only when it is true.
        /// </summary>
        bool isedit;
        public Add_Edit_customer(customer_dataaccess custdataaccess)
        {
            InitializeComponent();
            customerdataaccess = custdataaccess;
        }

        public Add_Edit_customer(customer_dataaccess custdataaccess, customer customer)
        {
            InitializeComponent();
            customerdataaccess = custdataaccess;
            editingcustomer = customer;
            isedit = true;

            this.tbcustomername.Text = customer.Firstname;
            this.tbcustomelastname.Text = editingcustomer.lastname;
            this.tb_customer_address.Text = editingcustomer.Address;
            this.tb_customer_phonenumber.Text = editingcustomer.Phonenumber.ToString();
        }

        private void btn_cancel_customer_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btn_ok_customer_Click(object sender, RoutedEventArgs e)
        {
            if (check_validity_cutomer())
            {
                if (isedit)
                {
                    // A new object carrying the original ID is sent rather than changing
                    // editingcustomer, so the object passed to the constructor is left as it was.
                    // ulong.Parse here reads text that the validator already accepted with
                    // ulong.TryParse.
                    var newedit = new customer
                    {
                        ID = editingcustomer.ID,
                        Firstname = this.tbcustomername.Text,
                        lastname = this.tbcustomelastname.Text,
                        Address = this.tb_customer_address.Text,
                        Phonenumber = ulong.Parse(this.tb_customer_phonenumber.Text),
                    };
                    customerdataaccess.editcustomer(newedit);
                    this.Close();
                    MessageBox.Show("Selected customer Edited Successfully!", "Done", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    // getnextid is called only on this add path and only after validation, so a
                    // rejected form never requests an ID.
                    var newcust = new customer
                    {
                        ID = customerdataaccess.getnextid(),
                        Firstname = this.tbcustomername.Text,
                        lastname = this.tbcustomelastname.Text,
                        Address = this.tb_customer_address.Text,
                        Phonenumber = ulong.Parse(this.tb_customer_phonenumber.Text)
                    };

                    customerdataaccess.addcustomer(newcust);
                    this.Close();
                    MessageBox.Show("New customer Added Successfully!", "Done", MessageBoxButton.OK, MessageBoxImage.Information);

                }
            }
        }
        /// <summary>
        /// Checks first name, last name and phone in that order, and only the first failure is
        /// written to error_label; the address is never checked. A phone such as "555-1234" fails
        /// because ulong does not accept the dash.
        /// </summary>
        bool check_validity_cutomer()
        {
            bool isvalid = true;
            var name = tbcustomername.Text.Trim().ToLower();
            var lastname = tbcustomelastname.Text.Trim().ToLower();
            var phone = tb_customer_phonenumber.Text.Trim().ToLower();

            if (string.IsNullOrEmpty(name))
            {
                isvalid = false;
                this.error_label.Content = "**First name is invalid!";
            } else if (string.IsNullOrEmpty(lastname))
            {
                isvalid = false;
                this.error_label.Content = "**Last name is invalid!";
            } else if(!ulong.TryParse(phone, out _))
            {
                isvalid = false;
                this.error_label.Content = "**Phone number is not valid!";
            }
            else
            {
                // Clearing the label on success removes a message left by an earlier failed click.
                this.error_label.Content = "";
            }

            return isvalid;
        }
    }
}
