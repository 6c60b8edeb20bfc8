/*
 * Runs MainForm and its dialogs inside the test process and checks them through controls found by
 * name and through public members such as PasswordForm, ReplaceForm, pwdToImage and pwdToText. A
 * modal dialog blocks the test until it closes, so its answers are arranged before the click that
 * opens it. AnswerPassword hooks the reused password dialog, and AnswerDialogs works through a
 * queue of answers on a timer that ticks inside the dialog's message loop. The answers must be
 * given in the order the dialogs come up. Each test creates and disposes its own MainForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The forms share one display; the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageText.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Searches the whole control tree below parent. It throws when no control has the name and
        /// gives null when the control is not a T. ToolStrip items are not controls, so the tests
        /// reach them through Items instead.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : class
        {
            return parent.Controls.Find(name, true)[0] as T;
        }

        /// <summary>
        /// Types the password and presses 确定 once the dialog is up.
        /// </summary>
        private static void AnswerPassword(PasswordForm dialog, string password)
        {
            // The handler is never removed, so it answers every later showing of the same dialog
            // in the test. BeginInvoke makes the answer run from the dialog's own message loop
            // after the dialog is up.
            dialog.VisibleChanged += (s, e) =>
            {
                if (dialog.Visible) dialog.BeginInvoke((MethodInvoker)(() =>
                {
                    Find<TextBox>(dialog, "txtPassword").Text = password;
                    Find<Button>(dialog, "btnOK").PerformClick();
                }));
            };
        }

        /// <summary>
        /// Answers the modal dialogs that come up next (message boxes, file dialogs), one action
        /// each, in turn.
        /// </summary>
        private static void AnswerDialogs(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            // Holds the form that was last acted on, so a dialog still up at the next tick is not
            // answered twice. It is cleared once that form hides.
            Form answered = null;
            // A Windows Forms timer ticks on this thread's message loop, so it still fires while a
            // modal dialog is pumping messages.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The timer disposes itself only once every answer has been used.
                if (queue.Count == 0)
                {
                    timer.Dispose();
                    return;
                }
                foreach (Form form in Application.OpenForms)
                {
                    // At most one action runs per tick, and only on a modal, visible form that has
                    // not been answered yet.
                    if (!form.Modal || !form.Visible || form == answered) continue;
                    answered = form;
                    form.VisibleChanged += (s2, e2) => { if (!form.Visible) answered = null; };
                    queue.Dequeue()(form);
                    return;
                }
            };
            timer.Start();
        }

        private static Action<Form> Press(DialogResult result)
        {
            // Setting DialogResult on a form shown with ShowDialog ends the dialog with that
            // result.
            return form => form.DialogResult = result;
        }

        /// <summary>
        /// Types the path into a file dialog and presses its Open or Save button.
        /// </summary>
        private static Action<Form> Choose(string path)
        {
            return form =>
            {
                // The control that has focus is taken to be the file name box.
                form.ActiveControl.Text = path;
                ((IButtonControl)form.AcceptButton).PerformClick();
            };
        }

        [Fact]
        public void MainFormOpensWithItsResources()
        {
            using (MainForm main = new MainForm())
            {
                // Show raises Load before the checks run.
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
                // The click returns only after the dialog has closed, so the answer must be hooked
                // first.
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
                // In input mode, showing the dialog clears pwdToText, and 确定 stores the typed text
                // there instead of in pwdToImage.
                main.PasswordForm.IsInputPassword = true;
                AnswerPassword(main.PasswordForm, "secret");
                main.PasswordForm.ShowDialog();
                Assert.Equal("secret", main.pwdToText);
                Assert.Equal(string.Empty, main.pwdToImage);
                // Hiding the dialog returns it to set mode.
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
                // DoEvents lets pending layout and painting run before the picture is set.
                Application.DoEvents();
                // The two characters are 6 bytes in UTF-8, so (89 + 6 + 1799) / 1800 gives 1 row,
                // which is raised to the minimum of 3.
                Find<PictureBox>(main, "picImage").Image = Oper.TextToImage("一行", 600, null);
                Application.DoEvents();
                Assert.True(Find<ToolStrip>(main, "tlsImage").Items["btnToText"].Enabled);
            }
        }

        [Fact]
        public void UnsavedWorkIsKeptWhenItsSaveIsCancelledOrFails()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                TextBox text = Find<TextBox>(main, "txtPlainText");
                text.Text = "未保存";
                // Answers Yes to saving, then cancels the save dialog, so the text must stay.
                AnswerDialogs(Press(DialogResult.Yes), Press(DialogResult.Cancel));
                Find<ToolStrip>(main, "tlsText").Items["btnTextNew"].PerformClick();
                Assert.Equal("未保存", text.Text);

                Find<ToolStrip>(main, "tlsText").Items["btnToImage"].PerformClick();
                // Answers Yes, gives a path in a folder that does not exist, then presses OK on
                // the message that follows.
                AnswerDialogs(Press(DialogResult.Yes), Choose("/no-such-folder/a.txt"), Press(DialogResult.OK));
                main.Close();
                // A failed save must cancel the close, so the form is still not disposed.
                Assert.False(main.IsDisposed);
                // This time No answers the first question and Yes the second, with a .png path.
                AnswerDialogs(Press(DialogResult.No), Press(DialogResult.Yes), Choose("/no-such-folder/a.png"), Press(DialogResult.OK));
                main.Close();
                Assert.False(main.IsDisposed);
            }
        }

        [Fact]
        public void FilesOpenInAnotherProgramAreReadOrRefused()
        {
            // A random name in the temp folder keeps separate runs apart.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Oper.TextToImage("图片", 100, null).Save(path + ".png", ImageFormat.Png);
            File.WriteAllText(path + ".txt", "文本");
            // The .png is held with FileShare.Read, so it can still be read; the .txt is held with
            // FileShare.None, so opening it fails.
            using (new FileStream(path + ".png", FileMode.Open, FileAccess.Read, FileShare.Read))
            using (new FileStream(path + ".txt", FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            using (MainForm main = new MainForm())
            {
                main.Show();
                Clipboard.SetText(path + ".png");
                Find<ToolStrip>(main, "tlsImage").Items["btnPasteImage"].PerformClick();
                // The paste must still load the picture while the file is held open.
                Assert.NotNull(Find<PictureBox>(main, "picImage").Image);

                // Chooses the locked .txt, then presses OK on the message after the read fails.
                AnswerDialogs(Choose(path + ".txt"), Press(DialogResult.OK));
                Find<ToolStrip>(main, "tlsText").Items["btnTextOpen"].PerformClick();
                Assert.Equal(string.Empty, Find<TextBox>(main, "txtPlainText").Text);
            }
            // The files are deleted only after the using block has closed the streams.
            File.Delete(path + ".png");
            File.Delete(path + ".txt");
        }

        [Fact]
        public void ReplaceFormFindsInTurnAndReplacesAll()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                TextBox text = Find<TextBox>(main, "txtPlainText");
                text.Text = "ab-ab-ab";
                // Putting the caret at 0 makes the first find start from the beginning.
                text.Select(0, 0);
                ReplaceForm replace = main.ReplaceForm;
                replace.Show(main);
                replace.txtSearch.Text = "ab";
                // Each find starts after the previous match, so 0, 3 and 6 are found, and then the
                // search wraps past the end back to 0.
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
