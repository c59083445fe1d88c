namespace Core
{
    using primClasses;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public partial class OrderForm : Form
    {
        static OrderForm()
        {
        }
    }
}
