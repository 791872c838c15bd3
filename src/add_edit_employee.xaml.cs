/*
 * A dialog that adds or edits an employee, with the department chosen from a combo box listing
 * every Depatment value. Both constructors load that list first. The editing constructor then
 * fills the boxes and selects the department by casting its value to an index. On OK,
 * check_employee_validity must pass. The form then becomes a new employee that either keeps the
 * edited ID and goes to editemployess, or gets an ID from getnextid and goes to addemployee.
 * Validation failures appear as message boxes.
 */
using DataAccess;
using DataAccess.models;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WpfApp3
{
    /// <summary>
    /// Interaction logic for add_edit_employee.xaml
    /// </summary>
    public partial class add_edit_employee : Window
    { 
        /// <summary>
        /// Both constructors set this to the instance passed in.
        /// </summary>
        employee_dataaccess employeedataaccess;
        employee? Editingemployee;
        bool isedit;
        public add_edit_employee(employee_dataaccess empdataaccess)
        {
            InitializeComponent();
            // The combo is filled before the editing constructor sets SelectedIndex, so the index
            // has an item to select.
            combodepartment.ItemsSource = Enum.GetValues(typeof(Depatment));
            employeedataaccess = empdataaccess;
        }

        public add_edit_employee(employee_dataaccess empdataaccess, employee emp)
        {
            InitializeComponent();
            combodepartment.ItemsSource = Enum.GetValues(typeof(Depatment));
            this.employeedataaccess = empdataaccess;
            this.Editingemployee = emp;
            this.isedit = true;

            this.tbname.Text = this.Editingemployee.Firstname;
            this.tblastname.Text = this.Editingemployee.lastname;
            this.tbphonenumber.Text = Convert.ToString(this.Editingemployee.Phonenumber);
            this.tbaddress.Text = this.Editingemployee.Address;     
            this.tbsalary.Text = this.Editingemployee.basesalary.ToString();
            // The enum value is used as the index here, and on OK the index is cast back to
            // Depatment. The two agree only while the enum's values run 0, 1, 2 with no gaps,
            // since Enum.GetValues lists them sorted by value.
            this.combodepartment.SelectedIndex = (int)this.Editingemployee.department;

        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnok_Click(object sender, RoutedEventArgs e)
        {
            if (check_employee_validity())
            {
                if(isedit)
                {
                    // The Convert calls parse text the validator already accepted. A new object
                    // carrying the old ID is sent rather than changing Editingemployee.
                    var emp = new employee
                    {
                        ID = Editingemployee.ID,
                        Firstname = this.tbname.Text,
                        lastname = this.tblastname.Text,
                        Phonenumber = Convert.ToUInt64(this.tbphonenumber.Text), 
                        Address = this.tbaddress.Text,
                        basesalary = Convert.ToDecimal(this.tbsalary.Text),
                        department = (Depatment)this.combodepartment.SelectedIndex,
                    };
                    
                    employeedataaccess.editemployess(emp);
                    this.Close();
                    MessageBox.Show("Selectet row Edited Successfully!", "Finished", MessageBoxButton.OK, MessageBoxImage.Information);
                } else
                {
                    // getnextid is reached only on this add path, after validation, so a rejected
                    // form never requests an ID.
                    var emp = new employee
                    {  
                        ID = employeedataaccess.getnextid(),
                        Firstname = this.tbname.Text,
                        lastname = this.tblastname.Text,
                        Phonenumber = Convert.ToUInt64(this.tbphonenumber.Text),
                        Address = this.tbaddress.Text,
                        basesalary = Convert.ToDecimal(this.tbsalary.Text),
                        department = (Depatment)this.combodepartment.SelectedIndex,
                    };
                
                    employeedataaccess.addemployee(emp);
                    this.Close();
                    MessageBox.Show("New Employee added Successfully", "Done", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                
            }
        }

        /// <summary>
        /// Checks run in order: first name, last name, phone, address, department, salary. The
        /// first failure shows one message box and stops the checks. Because the address is
        /// lowercased, any capitalization of "afghanistan" is rejected, while an empty address
        /// passes.
        /// </summary>
        bool check_employee_validity()
        {
            bool isvalid = true;
            var firstname= tbname.Text.Trim().ToLower();
            var lastname = tblastname.Text.Trim().ToLower();
            var phone = tbphonenumber.Text.Trim().ToLower();
            var address= tbaddress.Text.Trim().ToLower();
            // SelectedIndex is -1 while nothing is chosen, and the department check treats that as
            // missing.
            var depart= combodepartment.SelectedIndex;
            // The salary must parse as a decimal and be at least 4999. For example, "4999" passes,
            // while "4998.99" and "abc" fail.
            var salary = tbsalary.Text.Trim().ToLower();
            if(string.IsNullOrEmpty(firstname))
            {
                isvalid = false;
                MessageBox.Show("Firstname is invalid!");
            } else if(string.IsNullOrEmpty(lastname))
            {
                isvalid=false;
                MessageBox.Show("Lastname is invalid!");
            } else if(!ulong.TryParse(phone, out _))
            {
                isvalid = false;
                MessageBox.Show("Phone number is invalid!");
            } else if(address.Contains("afghanistan"))
            {
                isvalid = false;
                MessageBox.Show("Afghanistan is not accepted!!!", "Wrong country", MessageBoxButton.OK, MessageBoxImage.Warning);
            } else if (depart < 0)
            {
                isvalid = false;
                MessageBox.Show("Please select a Department!");
            } else if (!decimal.TryParse(salary, out decimal result) || result < 4999m)
            {
                isvalid=false;
                MessageBox.Show("Salary is not correct either not enough");
            }

            
          
            // Nothing is cleared on success because failures are shown only in message boxes, not
            // in a label.
            return isvalid;
        }

    }
}
