/*
 * Empty Windows Forms form with only a default constructor.
 */
namespace com.rational.rose.dm.core.user.dbCompareWizard
{
    using System.Windows.Forms;

    public class SyncForm : Form
    {
        public SyncForm()
        {
        }
    }
}
