/*
 * Same dialog logic as MessageWindow, for a separately laid-out window. The constructors fill
 * TopString and Main1, and OK or Alt+O sets DialogResult to true, closing a window shown with
 * ShowDialog. The Loaded handler does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace RemoteColorAppChkTool.Code_MessageDialog
{
    public partial class MessageWindow_Windows2008 : Window
    {
        public MessageWindow_Windows2008()
        {
            this.InitializeComponent();
            TopString.Text = "Window Title";
            Main1.Text = "Message1";
        }
        public MessageWindow_Windows2008(string sTitle, string sMessage1)
        {
            this.InitializeComponent();
            TopString.Text =sTitle;
            Main1.Text = sMessage1;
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
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
