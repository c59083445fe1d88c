/*
 * Declares an empty static constructor for the partial OrderForm window class.
 */
namespace Core
{
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public partial class OrderForm : Form
    {
        static OrderForm()
        {
        }
    }
}
