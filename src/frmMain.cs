/*
 * A single-window text editor: a multiline text box fills the form, a save item and a submenu of
 * new, open, message and exit items drive file handling, and files are written as UTF-16 and read
 * with UTF-16 as the default. Two fields carry the state the handlers share: strCurrentFileName
 * holds the path last opened or saved, and boolMustSave is raised by every text change and lowered
 * after a save or a new document. The control properties keep event subscriptions attached to
 * whichever control is assigned. On load the text box is switched to right-to-left layout through
 * native window-style calls.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace wmTextEditor
{
   public partial class frmMain : Form
   {
      /// <summary>
      /// Null until a file is opened or saved; the VB string comparison used by the handlers treats
      /// null the same as an empty string, so both mean no file yet.
      /// </summary>
      string strCurrentFileName;
      bool boolMustSave;

      /// <summary>
      /// Native entry points in coredll.dll; ShowWindow takes one of the SHOW_WINDOW values as its
      /// show command.
      /// </summary>
      [DllImport("coredll.dll", EntryPoint = "ShowWindow", SetLastError = true,
         CharSet = CharSet.Ansi, ExactSpelling = true)]
      private static extern bool ShowWindow(
        IntPtr hWnd,  // handle to window
        SHOW_WINDOW nCmdShow   // show state
      );

      /// <summary>
      /// Values follow the native show commands; several names are aliases for one number, such as
      /// SW_NORMAL and SW_SHOWNORMAL both being 1.
      /// </summary>
      enum SHOW_WINDOW
      {
         SW_HIDE = 0,
         SW_SHOWNORMAL = 1,
         SW_NORMAL = 1,
         SW_SHOWMINIMIZED = 2,
         SW_SHOWMAXIMIZED = 3,
         SW_MAXIMIZE = 3,
         SW_SHOWNOACTIVATE = 4,
         SW_SHOW = 5,
         SW_MINIMIZE = 6,
         SW_SHOWMINNOACTIVE = 7,
         SW_SHOWNA = 8,
         SW_RESTORE = 9,
         SW_SHOWDEFAULT = 10,
         SW_FORCEMINIMIZE = 11, SW_MAX = 11
      }

      /// <summary>
      /// Index passed to GetWindowLong and SetWindowLong to select the extended window style rather
      /// than the basic style.
      /// </summary>
      public const int GWL_EXSTYLE = -20;
      public const int WS_EX_LAYOUTRTL = 0x400000; // Right to left mode

      [DllImport("coredll.dll", EntryPoint = "GetWindowLong", SetLastError = true,
         CharSet = CharSet.Ansi, ExactSpelling = true)]
      private static extern int GetWindowLong(
         IntPtr hWnd,  // handle to window instance
         int cmd
         );


      [DllImport("coredll.dll", EntryPoint = "SetWindowLong", SetLastError = true,
         CharSet = CharSet.Ansi, ExactSpelling = true)]
      private static extern IntPtr SetWindowLong(
         IntPtr hWnd,    // handle to window
         int nIndex,   // offset of value to set
         int dwNewLong   // new value
         );

      /// <summary>
      /// Reads the control's extended style, sets the right-to-left bit when asked, writes the
      /// result back and invalidates so the control repaints with the new layout. For example, a
      /// style of 0 becomes 0x400000. Passing false writes the read value back unchanged, so a bit
      /// that is already set stays set. Reading c.Handle creates the native window if it does not
      /// exist yet.
      /// </summary>
      public void SetControlDirection(Control c, bool p_isRTL)
      {
         int currentValue = GetWindowLong(c.Handle, GWL_EXSTYLE);
         if (p_isRTL)
            currentValue |= WS_EX_LAYOUTRTL;
         SetWindowLong(c.Handle, GWL_EXSTYLE, currentValue);
         c.Invalidate();
      }
      /// <summary>
      /// Runs when the form loads, so the text box is switched to right-to-left layout once per
      /// form.
      /// </summary>
      private void frmMain_Load(object sender, EventArgs e)
      {
         SetControlDirection(this.txtText, true);
      }
      public frmMain()
      {
         // Only the subscription happens here; the handler itself runs later, when the form is
         // first loaded.
         this.Load += new EventHandler(frmMain_Load);

         // The designer code assigns txtText through its property, which hooks TextChanged, but
         // sets no text, so the flag starts false.
         boolMustSave = false;
         //This is required by Windows Form Designer
         InitializeComponent();
      }
      internal virtual TextBox txtText
      {
         [DebuggerNonUserCode]
         get
         {
            return _txtText;
         }
         // Synchronized makes concurrent assignments run one at a time, locking on the form
         // instance.
         [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            // A new delegate for the same method and instance compares equal to the one added
            // earlier, so the removal below detaches the old control's subscription. Swapping
            // controls moves the TextChanged hookup to the new one; assigning null just detaches.
            System.EventHandler handler = new EventHandler(this.txtText_TextChanged);
            if (_txtText != null)
            {
               _txtText.TextChanged -= handler;
            }
            this._txtText = value;
            if (_txtText != null)
            {
               _txtText.TextChanged += handler;
            }
         }
      }

      internal virtual MenuItem MenuItem1
      {
         [DebuggerNonUserCode]
         get
         {
            return _MenuItem1;
         }
         [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            // Same detach-then-attach pattern as txtText, wiring Click to the save handler.
            System.EventHandler handler = new EventHandler(this.MenuItem1_Click);
            if (_MenuItem1 != null)
            {
               _MenuItem1.Click -= handler;
            }
            this._MenuItem1 = value;
            if (_MenuItem1 != null)
            {
               _MenuItem1.Click += handler;
            }
         }
      }

      internal virtual MenuItem MenuItem2
      {
         [DebuggerNonUserCode]
         get
         {
            return _MenuItem2;
         }
         [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            // No handler is wired; this item only holds the submenu built in InitializeComponent.
            this._MenuItem2 = value;
         }
      }

      internal virtual MenuItem MenuItem3
      {
         [DebuggerNonUserCode]
         get
         {
            return _MenuItem3;
         }
         [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            // Wires Click to the handler that clears the document.
            System.EventHandler handler = new EventHandler(this.MenuItem3_Click);
            if (_MenuItem3 != null)
            {
               _MenuItem3.Click -= handler;
            }
            this._MenuItem3 = value;
            if (_MenuItem3 != null)
            {
               _MenuItem3.Click += handler;
            }
         }
      }

      internal virtual MenuItem MenuItem4
      {
         [DebuggerNonUserCode]
         get
         {
            return _MenuItem4;
         }
         [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            // Wires Click to the handler that opens a file.
            System.EventHandler handler = new EventHandler(this.MenuItem4_Click);
            if (_MenuItem4 != null)
            {
               _MenuItem4.Click -= handler;
            }
            this._MenuItem4 = value;
            if (_MenuItem4 != null)
            {
               _MenuItem4.Click += handler;
            }
         }
      }

      internal virtual MenuItem MenuItem5
      {
         [DebuggerNonUserCode]
         get
         {
            return _MenuItem5;
         }
         [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            // Wires Click to the handler that shows a message box.
            System.EventHandler handler = new EventHandler(this.MenuItem5_Click);
            if (_MenuItem5 != null)
            {
               _MenuItem5.Click -= handler;
            }
            this._MenuItem5 = value;
            if (_MenuItem5 != null)
            {
               _MenuItem5.Click += handler;
            }
         }
      }

      internal virtual MenuItem MenuItem6
      {
         [DebuggerNonUserCode]
         get
         {
            return _MenuItem6;
         }
         [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            // Wires Click to the handler that exits the application.
            System.EventHandler handler = new EventHandler(this.MenuItem6_Click);
            if (_MenuItem6 != null)
            {
               _MenuItem6.Click -= handler;
            }
            this._MenuItem6 = value;
            if (_MenuItem6 != null)
            {
               _MenuItem6.Click += handler;
            }
         }
      }

      internal virtual SaveFileDialog SaveFileDialog1
      {
         [DebuggerNonUserCode]
         get
         {
            return _SaveFileDialog1;
         }
         [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            // Plain storage; the handlers read the ShowDialog result and FileName directly.
            this._SaveFileDialog1 = value;
         }
      }

      internal virtual OpenFileDialog OpenFileDialog1
      {
         [DebuggerNonUserCode]
         get
         {
            return _OpenFileDialog1;
         }
         [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
         set
         {
            this._OpenFileDialog1 = value;
         }
      }


      public static void Main()
      {
         // Forms.frmMain creates the form on first access through Create__Instance__, and the
         // MyForms holder is kept per thread in a named data slot, so this thread gets its own
         // default instance. Run shows it and returns once the message loop ends.
         Application.Run(My.MyProject.Forms.frmMain);
      }

      [DebuggerNonUserCode]
      protected override void Dispose(bool disposing)
      {
         // The container is disposed only during an explicit Dispose and only when one was
         // assigned; base.Dispose runs in both cases.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the menu tree, configures the text box and dialogs, then the form, with layout
      /// suspended until every control is set. The text box is anchored on all four sides, so it
      /// grows with the form from 474 by 530 inside a 480 by 536 client area. AutoScaleDimensions
      /// of 192 by 192 with Dpi mode means sizes are given for 192 DPI and scaled by the ratio to
      /// the screen DPI.
      /// </summary>
      [DebuggerStepThrough]
      private void InitializeComponent()
      {
         this.mainMenu1 = new System.Windows.Forms.MainMenu();
         this.MenuItem1 = new System.Windows.Forms.MenuItem();
         this.MenuItem2 = new System.Windows.Forms.MenuItem();
         this.MenuItem3 = new System.Windows.Forms.MenuItem();
         this.MenuItem4 = new System.Windows.Forms.MenuItem();
         this.MenuItem5 = new System.Windows.Forms.MenuItem();
         this.MenuItem6 = new System.Windows.Forms.MenuItem();
         this.txtText = new System.Windows.Forms.TextBox();
         this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
         this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
         this.SuspendLayout();
         //mainMenu1
         this.mainMenu1.MenuItems.Add(this.MenuItem1);
         this.mainMenu1.MenuItems.Add(this.MenuItem2);
         //MenuItem1
         this.MenuItem1.Text = "ذخیره";
         //MenuItem2
         this.MenuItem2.MenuItems.Add(this.MenuItem3);
         this.MenuItem2.MenuItems.Add(this.MenuItem4);
         this.MenuItem2.MenuItems.Add(this.MenuItem5);
         this.MenuItem2.MenuItems.Add(this.MenuItem6);
         this.MenuItem2.Text = "منو";
         //MenuItem3
         this.MenuItem3.Text = "جدید";
         //MenuItem4
         this.MenuItem4.Text = "بازکردن";
         //MenuItem5
         this.MenuItem5.Text = "درباره";
         //MenuItem6
         this.MenuItem6.Text = "خروج";
         //txtText
         this.txtText.AcceptsReturn = true;
         this.txtText.AcceptsTab = true;
         this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
         this.txtText.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
         this.txtText.Location = new System.Drawing.Point(3, 3);
         this.txtText.Multiline = true;
         this.txtText.Name = "txtText";
         this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.txtText.Size = new System.Drawing.Size(474, 530);
         this.txtText.TabIndex = 1;
         //SaveFileDialog1
         this.SaveFileDialog1.Filter = "TextFile|*.txt";
         //OpenFileDialog1
         this.OpenFileDialog1.FileName = "OpenFileDialog1";
         this.OpenFileDialog1.Filter = "Text File|*.txt";
         //frmMain
         this.AutoScaleDimensions = new System.Drawing.SizeF(192.0F, 192.0F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.AutoScroll = true;
         this.ClientSize = new System.Drawing.Size(480, 536);
         this.Controls.Add(this.txtText);
         this.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
         this.Location = new System.Drawing.Point(0, 52);
         this.Menu = this.mainMenu1;
         this.Name = "frmMain";
         this.Text = "ویرایشگر متن";
         this.ResumeLayout(false);
      }

      /// <summary>
      /// Ends the application without consulting boolMustSave.
      /// </summary>
      private void MenuItem6_Click(object sender, EventArgs e)
      {
         Application.Exit();
      }

      /// <summary>
      /// Clears the document, first offering to save when boolMustSave is set. Yes saves to
      /// strCurrentFileName if it is non-empty, else asks for a path; cancelling that dialog
      /// returns with text, name and flag untouched. No discards the text. A path chosen here is
      /// not stored because the name is cleared straight after the write.
      /// </summary>
      private void MenuItem3_Click(object sender, EventArgs e)
      {
         if (boolMustSave)
         {
            if (MessageBox.Show("ذخیره شود؟", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
               if (Operators.CompareString(strCurrentFileName, "", false) != 0)
               {
                  // Overwrites the file rather than appending, writing UTF-16 with a byte order
                  // mark.
                  StreamWriter s = new StreamWriter(strCurrentFileName, false, System.Text.Encoding.Unicode);
                  s.Write(txtText.Text);
                  s.Close();
                  txtText.Text = "";
                  strCurrentFileName = "";
               }
               else
               {
                  if (SaveFileDialog1.ShowDialog() == DialogResult.Cancel)
                     return;
                  StreamWriter s = new StreamWriter(SaveFileDialog1.FileName, false, System.Text.Encoding.Unicode);
                  s.Write(txtText.Text);
                  s.Close();
                  txtText.Text = "";
                  strCurrentFileName = "";
               }
            }
            else
            {
               txtText.Text = "";
               strCurrentFileName = "";
            }
         }
         else
         {
            txtText.Text = "";
            strCurrentFileName = "";
         }
         // Every way that reaches here has cleared the text, which set the flag through
         // TextChanged; the cleared document has nothing to save.
         boolMustSave = false;


      }

      /// <summary>
      /// Any change, including text loaded from a file, marks the document as needing a save; New
      /// resets the flag after clearing the text.
      /// </summary>
      private void txtText_TextChanged(object sender, EventArgs e)
      {
         boolMustSave = true;
      }

      /// <summary>
      /// Cancelling the dialog leaves everything as it was. The whole file replaces the text box
      /// content, which raises TextChanged and so sets boolMustSave, and the path becomes the
      /// target for later saves.
      /// </summary>
      private void MenuItem4_Click(object sender, EventArgs e)
      {
         if (OpenFileDialog1.ShowDialog() == DialogResult.Cancel)
            return;
         // Encoding.Unicode is the fallback; this StreamReader constructor still honours a byte
         // order mark, so a file starting with a UTF-8 mark is decoded as UTF-8 and one without a
         // mark as UTF-16.
         StreamReader s = new StreamReader(OpenFileDialog1.FileName, System.Text.Encoding.Unicode);
         txtText.Text = s.ReadToEnd();
         s.Close();
         // Recorded only after the read succeeds, so a read that throws keeps the earlier name.
         strCurrentFileName = OpenFileDialog1.FileName;

      }

      /// <summary>
      /// Saves to the current file, asking for a path only when none is recorded; cancelling
      /// returns before anything is written and leaves boolMustSave as it was. A chosen path is
      /// kept, so later saves reuse it without the dialog.
      /// </summary>
      private void MenuItem1_Click(object sender, EventArgs e)
      {
         if (Operators.CompareString(strCurrentFileName, "", false) == 0)
         {
            if (SaveFileDialog1.ShowDialog() == DialogResult.Cancel)
               return;
            strCurrentFileName = SaveFileDialog1.FileName;
         }
         StreamWriter s = new StreamWriter(strCurrentFileName, false, System.Text.Encoding.Unicode);
         s.Write(txtText.Text);
         s.Close();

         // Cleared only after the write completes; if the write throws, the flag keeps its value.
         boolMustSave = false;

      }

      private void MenuItem5_Click(object sender, EventArgs e)
      {
         // Shows a fixed message with a single OK button and no explicit title.
         Interaction.MsgBox("GalleRix.example", MsgBoxStyle.OkOnly, null);

      }
   }
}
