/*
 * Declares a window type that adds no members to Windows Forms' Form.
 */
using System.Windows.Forms;

namespace OCR3_4
{
    public class Form1 : Form
    {
    }
}
