using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace wmTextEditor
{
   [DesignerGenerated()]
   public partial class frmMain : Form
   {
      private IContainer components;

      private MainMenu mainMenu1;
      [AccessedThroughProperty("txtText")]
      private TextBox _txtText;

      [AccessedThroughProperty("MenuItem1")]
      private MenuItem _MenuItem1;

      [AccessedThroughProperty("MenuItem2")]
      private MenuItem _MenuItem2;

      [AccessedThroughProperty("MenuItem3")]
      private MenuItem _MenuItem3;

      [AccessedThroughProperty("MenuItem4")]
      private MenuItem _MenuItem4;

      [AccessedThroughProperty("MenuItem5")]
      private MenuItem _MenuItem5;

      [AccessedThroughProperty("MenuItem6")]
      private MenuItem _MenuItem6;

      [AccessedThroughProperty("SaveFileDialog1")]
      private SaveFileDialog _SaveFileDialog1;

      [AccessedThroughProperty("OpenFileDialog1")]
      private OpenFileDialog _OpenFileDialog1;
   }
}
