using System.Windows.Forms;
using Xunit;

// The forms share one display; the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageText.Tests
{
    public class FormTests
    {
        private static T Find<T>(Control parent, string name) where T : class
        {
            return parent.Controls.Find(name, true)[0] as T;
        }

        /// <summary>
        /// Types the password and presses 确定 once the dialog is up.
        /// </summary>
        private static void AnswerPassword(PasswordForm dialog, string password)
        {
            dialog.VisibleChanged += (s, e) =>
            {
                if (dialog.Visible) dialog.BeginInvoke((MethodInvoker)(() =>
                {
                    Find<TextBox>(dialog, "txtPassword").Text = password;
                    Find<Button>(dialog, "btnOK").PerformClick();
                }));
            };
        }

        [Fact]
        public void MainFormOpensWithItsResources()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                Assert.Equal(2, Find<TabControl>(main, "tbcMain").TabCount);
                Assert.NotNull(main.Icon);
            }
        }

        [Fact]
        public void PasswordButtonSetsThePassword()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                AnswerPassword(main.PasswordForm, "secret");
                Find<ToolStrip>(main, "tlsText").Items["btnPassword"].PerformClick();
                Assert.Equal("secret", main.pwdToImage);
                Assert.Equal("有密码", Find<StatusStrip>(main, "stsText").Items["lblHasPassword"].Text);
            }
        }

        [Fact]
        public void InputModeGivesThePasswordToReadAndReturnsToSetMode()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                main.PasswordForm.IsInputPassword = true;
                AnswerPassword(main.PasswordForm, "secret");
                main.PasswordForm.ShowDialog();
                Assert.Equal("secret", main.pwdToText);
                Assert.Equal(string.Empty, main.pwdToImage);
                Assert.False(main.PasswordForm.IsInputPassword);
            }
        }

        [Fact]
        public void PictureOfAOneLineTextCanBeTurnedBackIntoText()
        {
            using (MainForm main = new MainForm())
            {
                Find<TabControl>(main, "tbcMain").SelectedIndex = 1;
                main.Show();
                Application.DoEvents();
                Find<PictureBox>(main, "picImage").Image = Oper.TextToImage("一行", 600, null);
                Application.DoEvents();
                Assert.True(Find<ToolStrip>(main, "tlsImage").Items["btnToText"].Enabled);
            }
        }

        [Fact]
        public void ReplaceFormFindsInTurnAndReplacesAll()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                TextBox text = Find<TextBox>(main, "txtPlainText");
                text.Text = "ab-ab-ab";
                text.Select(0, 0);
                ReplaceForm replace = main.ReplaceForm;
                replace.Show(main);
                replace.txtSearch.Text = "ab";
                foreach (int start in new[] { 0, 3, 6, 0 })
                {
                    replace.SearchNext();
                    Assert.Equal(start, text.SelectionStart);
                    Assert.Equal(2, text.SelectionLength);
                }
                Find<TextBox>(replace, "txtReplace").Text = "甲";
                Find<Button>(replace, "btnReplaceAll").PerformClick();
                Assert.Equal("甲-甲-甲", text.Text);
            }
        }
    }
}
