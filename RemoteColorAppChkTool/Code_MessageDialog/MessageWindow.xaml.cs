/*
 * Code-behind for a modal message dialog that puts a title into TopString and one message into
 * Main1. Pressing OK or Alt+O sets DialogResult to true, which closes a window opened with
 * ShowDialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace RemoteColorAppChkTool.Code_MessageDialog
{
    public partial class MessageWindow : Window
    {
        public MessageWindow()
        {
            this.InitializeComponent();
            TopString.Text ="Window Title";
            Main1.Text =    "Message1";
        }
        public MessageWindow(string sTitle, string sMessage1)
        {
            this.InitializeComponent();
            TopString.Text =sTitle;
            Main1.Text =    sMessage1;
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
        private void AccessKeyPressed(object sender, AccessKeyPressedEventArgs e)
        {
            switch(e.Key)
            {
                case "O":             // Alt-Oはボタンを押せるように
                    // Reuses the OK handler with null event args, which it does not read.
                    OnOK(sender, null);
                    break;
                default:
                    break;
            }
        }
    }
}
