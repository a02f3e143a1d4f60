/*
 * Tests the editor end to end by starting its real message loop through frmMain.Main and clicking
 * menu items from inside the window's Shown handler. A menu click that opens a modal dialog blocks
 * the steps, so a 100 ms timer, which still ticks inside the dialog's own loop, finds that dialog
 * and gives it the next queued answer. Each test queues its answers with Answer in the order the
 * dialogs will appear, then clicks. Run rethrows the first failure once the loop ends and requires
 * every answer to have been used. Files live in a fresh temporary folder per test instance and are
 * read back as UTF-16.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace wmTextEditor.Tests;

/// <summary>
/// Drives the editor as frmMain.Main() sets it going, and answers the dialogs that Mono shows as a
/// person would.
/// </summary>
public class EditorTests : IDisposable
{
   [DllImport("coredll.dll")]
   static extern int GetWindowLong(IntPtr hWnd, int cmd);

   [DllImport("coredll.dll")]
   static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

   /// <summary>
   /// Answers are used first in, first out, one per dialog seen on a tick; a test that expects two
   /// dialogs must queue both before clicking.
   /// </summary>
   readonly Queue<Action<Form>> answers = new();
   readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

   public EditorTests() => Directory.CreateDirectory(folder);

   public void Dispose() => Directory.Delete(folder, true);

   string PathOf(string name) => Path.Combine(folder, name);

   static string Read(string path) => File.ReadAllText(path, Encoding.Unicode);

   /// <summary>
   /// Starts the program, runs the steps once its window shows, then closes it if it is still
   /// open. Each dialog that opens meanwhile takes the next answer in line; one that opens with no
   /// answer left is closed and fails the test.
   /// </summary>
   void Run(Action<frmMain> steps)
   {
      frmMain form = My.MyProject.Forms.frmMain;
      Exception failure = null;
      var timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) =>
      {
         // Any open form other than the main window counts as the dialog; if several are open, the
         // first in Application.OpenForms is taken.
         Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is not frmMain);
         if (dialog is null)
            return;
         if (answers.Count > 0)
            answers.Dequeue()(dialog);
         else
         {
            // Only the first failure is kept. Closing the unanswered dialog lets the blocked click
            // return so the steps can finish.
            failure ??= new Exception("unexpected dialog: " + dialog.Text);
            dialog.Close();
         }
      };
      form.Shown += (s, e) =>
      {
         timer.Start();
         try { steps(form); }
         catch (Exception ex) { failure ??= ex; }
         // The timer is disposed before the close, so no tick can answer a dialog while the window
         // shuts down.
         timer.Dispose();
         if (!form.IsDisposed)
            form.Close();
      };
      // Blocks until the main window closes, which the Shown handler above makes happen.
      frmMain.Main();
      // Clears the stored form once its loop has ended, since the form just closed is disposed.
      My.MyProject.Forms.frmMain = null;
      if (failure is not null)
         ExceptionDispatchInfo.Capture(failure).Throw();
      // Fails a test that queued more answers than dialogs appeared, such as a Yes and a Cancel
      // with only one prompt shown.
      Assert.Empty(answers);
   }

   /// <summary>
   /// Queues a click on the dialog's button, after typing the file name where one is given.
   /// </summary>
   void Answer(string button, string fileName = null) => answers.Enqueue(dialog =>
   {
      // Flattens the whole control tree depth first, each parent before its children, so buttons
      // inside panels are found too.
      List<Control> controls = Controls(dialog).ToList();
      if (fileName is not null)
         controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
      controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
   });

   static IEnumerable<Control> Controls(Control parent) =>
      parent.Controls.Cast<Control>().SelectMany(c => Controls(c).Prepend(c));

   [Fact]
   public void Start_shows_the_titled_window_with_its_menu_and_a_right_to_left_text_box()
   {
      Run(f =>
      {
         Assert.Equal("ویرایشگر متن", f.Text);
         Assert.Equal(new[] { "ذخیره", "منو" }, f.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
         Assert.Equal(new[] { "جدید", "بازکردن", "درباره", "خروج" },
            f.MenuItem2.MenuItems.Cast<MenuItem>().Select(m => m.Text));
         Assert.True(f.txtText.Visible);
         // The extended style must be exactly the right-to-left flag, with no other bit set.
         Assert.Equal(frmMain.WS_EX_LAYOUTRTL, GetWindowLong(f.txtText.Handle, frmMain.GWL_EXSTYLE));

         const int WS_EX_CLIENTEDGE = 0x200;
         // Sets only the client edge, so the check below shows SetControlDirection adds its flag
         // to the bits already set rather than replacing them.
         SetWindowLong(f.txtText.Handle, frmMain.GWL_EXSTYLE, WS_EX_CLIENTEDGE);
         f.SetControlDirection(f.txtText, true);
         Assert.Equal(WS_EX_CLIENTEDGE | frmMain.WS_EX_LAYOUTRTL, GetWindowLong(f.txtText.Handle, frmMain.GWL_EXSTYLE));
      });
   }

   [Fact]
   public void Save_asks_for_a_name_once_then_overwrites_and_cancel_writes_nothing()
   {
      string path = PathOf("save.txt");
      Run(f =>
      {
         f.txtText.Text = "سلام";
         Answer("Cancel");
         f.MenuItem1.PerformClick();
         Assert.Empty(Directory.GetFiles(folder));

         Answer("Save", path);
         f.MenuItem1.PerformClick();
         // FF FE is the UTF-16 little-endian byte order mark that Encoding.Unicode writes.
         Assert.Equal(new byte[] { 0xFF, 0xFE }, File.ReadAllBytes(path).Take(2));
         Assert.Equal("سلام", Read(path));

         f.txtText.Text = "دنیا";
         // No answer is queued: saving again must reuse the name, and any dialog here would fail
         // the test.
         f.MenuItem1.PerformClick();
         Assert.Equal("دنیا", Read(path));
      });
   }

   [Fact]
   public void Open_fills_the_text_from_the_chosen_file_and_save_writes_back_there_and_cancel_keeps_the_text()
   {
      string path = PathOf("open.txt");
      File.WriteAllText(path, "خط یک\r\nخط دو", Encoding.Unicode);
      Run(f =>
      {
         f.txtText.Text = "پیشین";
         Answer("Cancel");
         f.MenuItem4.PerformClick();
         Assert.Equal("پیشین", f.txtText.Text);

         Answer("Open", path);
         f.MenuItem4.PerformClick();
         Assert.Equal("خط یک\r\nخط دو", f.txtText.Text);

         f.txtText.Text = "تازه";
         // After Open, Save writes to the opened file without asking for a name.
         f.MenuItem1.PerformClick();
         Assert.Equal("تازه", Read(path));
      });
   }

   [Fact]
   public void New_clears_unchanged_text_and_for_changed_text_yes_saves_to_the_current_file_and_no_discards_it()
   {
      string path = PathOf("new.txt");
      Run(f =>
      {
         f.txtText.Text = "یک";
         Answer("Save", path);
         f.MenuItem1.PerformClick();
         // The text is unchanged since the save, so New clears it without a prompt.
         f.MenuItem3.PerformClick();
         Assert.Equal("", f.txtText.Text);

         Answer("Open", path);
         f.MenuItem4.PerformClick();
         f.txtText.Text = "دو";
         // Yes saves to the opened file directly; no file dialog follows.
         Answer("Yes");
         f.MenuItem3.PerformClick();
         Assert.Equal("دو", Read(path));
         Assert.Equal("", f.txtText.Text);

         f.txtText.Text = "سه";
         Answer("No");
         f.MenuItem3.PerformClick();
         Assert.Equal("", f.txtText.Text);
         Assert.Equal("دو", Read(path));
      });
   }

   [Fact]
   public void New_on_never_saved_text_asks_for_a_name_and_cancel_keeps_the_text()
   {
      string path = PathOf("unsaved.txt");
      Run(f =>
      {
         f.txtText.Text = "چهار";
         // Yes answers the save prompt. Cancel then answers the file dialog that never-saved text
         // requires, and that cancel also stops the clear.
         Answer("Yes");
         Answer("Cancel");
         f.MenuItem3.PerformClick();
         Assert.Equal("چهار", f.txtText.Text);
         Assert.Empty(Directory.GetFiles(folder));

         Answer("Yes");
         Answer("Save", path);
         f.MenuItem3.PerformClick();
         Assert.Equal("چهار", Read(path));
         Assert.Equal("", f.txtText.Text);
      });
   }

   [Fact]
   public void About_shows_a_message_box_naming_the_maker()
   {
      string message = null;
      answers.Enqueue(dialog =>
      {
         // The message is read from the dialog's private msgbox_text field by reflection, not from
         // a control.
         message = (string)dialog.GetType().GetField("msgbox_text",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
         Controls(dialog).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
      });
      Run(f => f.MenuItem5.PerformClick());
      Assert.Equal("GalleRix.example", message);
   }

   [Fact]
   public void Exit_ends_the_program()
   {
      Run(f =>
      {
         f.MenuItem6.PerformClick();
         // Once Exit has run, Run sees the form is disposed and skips its own Close.
         Assert.True(f.IsDisposed);
         Assert.Empty(Application.OpenForms);
      });
   }
}
