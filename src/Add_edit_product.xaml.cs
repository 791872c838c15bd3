/*
 * A dialog that adds or edits a product with a name, author, price and available count. The
 * constructor chosen sets the mode. Given a product, it fills the boxes and sets isedit, so OK
 * sends a product with the same ID to editproduct. Without one, OK gets an ID from getnextid and
 * calls addproduct. check_validity_product gates both paths and keeps the window open with a
 * message in error_label when a field fails.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DataAccess;
using DataAccess.models;

namespace WpfApp3
{
    /// <summary>
    /// Interaction logic for Add_edit_product.xaml
    /// </summary>
    public partial class Add_edit_product : Window
    {
        product_dataaccess productdataaccess;
        bool isedit;
        /// <summary>
        /// Null in add mode, and read only when isedit is true, which the same constructor sets.
        /// </summary>
        product? editingproduct;
        public Add_edit_product(product_dataaccess prodataaccess)
        {
            InitializeComponent();
            productdataaccess = prodataaccess;
        }

        public Add_edit_product(product_dataaccess prodataaccess, product pr)
        {
            InitializeComponent();
            productdataaccess = prodataaccess;
            editingproduct = pr;
            isedit = true;

            this.tbproductname.Text = pr.Name;
            this.tbproductauthor.Text = pr.Author;
            // The price is formatted with the current culture, which is also the culture
            // Convert.ToDecimal and decimal.TryParse use later. An unchanged price therefore
            // parses back to the same value.
            this.tb_product_price.Text = pr.Price.ToString();
            this.tb_product_availablecount.Text = pr.AvailableCOUNT.ToString();

        }

        private void btn_cancel_product_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btn_ok_product_Click(object sender, RoutedEventArgs e)
        {
            if (check_validity_product())
            {

                if(isedit)
                {
                    // Convert.ToUInt64 and Convert.ToDecimal parse text the validator has already
                    // accepted, and their default styles also allow the spaces the validator
                    // trimmed. A new object with the old ID is sent, so editingproduct itself is
                    // not changed.
                    var editedpro = new product
                    {
                        ID = editingproduct.ID, 
                        Name = this.tbproductname.Text,
                        Author= this.tbproductauthor.Text,
                        AvailableCOUNT = Convert.ToUInt64(this.tb_product_availablecount.Text),
                        Price = Convert.ToDecimal(this.tb_product_price.Text),
                    };

                    productdataaccess.editproduct(editedpro);
                    this.Close();
                    MessageBox.Show("Selected Product Edited Successfully!", "Done", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    // This is the only place getnextid is called, so an ID is requested only when
                    // a product is actually added.
                    var newpro = new product
                    {
                        ID= productdataaccess.getnextid(),
                        Name = tbproductname.Text,
                        Author = tbproductauthor.Text,
                        AvailableCOUNT = Convert.ToUInt64(this.tb_product_availablecount.Text),
                        Price = Convert.ToDecimal(this.tb_product_price.Text),
                    };

                    productdataaccess.addproduct(newpro);
                    this.Close();
                    MessageBox.Show("New Product Added Successfully!", "Done", MessageBoxButton.OK, MessageBoxImage.Information);

                }    
            }


            

        }
        /// <summary>
        /// Name and author must be non-empty after trimming. Price must be a non-negative decimal in
        /// the current culture, such as "12.50". Count must parse as ulong, so only whole
        /// non-negative numbers pass; "-1" is rejected.
        /// </summary>
        bool check_validity_product()
        {
            // Checks run in order: name, author, price, count. Only the first failure is shown.
            // For example, an empty name together with a bad price shows only the name message.
            bool isvalid = true;
            // Trimming makes a name of only spaces count as empty. These lowercased copies are
            // used only for the checks and are never saved.
            var name = tbproductname.Text.Trim().ToLower();
            var author = tbproductauthor.Text.Trim().ToLower();

            var countrecord= tb_product_availablecount.Text.Trim().ToLower();
            var price = tb_product_price.Text.Trim().ToLower();

            // if name or other not valid:
            if (string.IsNullOrEmpty(name))
            {
                isvalid = false; 
                this.error_label.Content = "**name is invalid!";
            }
            else if (string.IsNullOrEmpty(author))
            {
                isvalid = false;
                this.error_label.Content = "**Books Author is invalid!";
            }
            else if (!decimal.TryParse(price, out decimal result) || result < 0m)
            {
                isvalid = false;
                this.error_label.Content = "**Price is not valid!";
            }
            else if (!ulong.TryParse(countrecord, out _))
            {
                isvalid = false;
                this.error_label.Content = "**Selected books available count is not valid!";
            }
            else
            {
                // Clearing the label on success removes a message from an earlier failed click.
                this.error_label.Content = "";
            }
            return isvalid;
        }
    }
}
