// This project's own replacement for Microsoft's Small Basic library: text boxes and buttons on the graphics window.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  public static class Controls
  {
    private static readonly Dictionary<string, Control> controls = new Dictionary<string, Control>();

    public static event SmallBasicCallback ButtonClicked;

    public static Primitive LastClickedButton { get; private set; }

    public static Primitive AddTextBox(Primitive left, Primitive top) => Add(new TextBox { Width = 160 }, "TextBox", left, top);

    public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
    {
      var button = new Button { Text = caption.ToString(), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BackColor = SystemColors.Control };
      Primitive name = Add(button, "Button", left, top);
      button.Click += (sender, e) =>
      {
        LastClickedButton = name;
        ButtonClicked?.Invoke();
      };
      return name;
    }

    public static Primitive GetTextBoxText(Primitive textBoxName) => controls[textBoxName.ToString()].Text;

    public static void SetTextBoxText(Primitive textBoxName, Primitive text) => controls[textBoxName.ToString()].Text = text.ToString();

    private static string Add(Control control, string kind, Primitive left, Primitive top)
    {
      string name = kind + (controls.Count + 1);
      control.Location = new Point((int)left.Number, (int)top.Number);
      control.Font = GraphicsWindow.Font;
      control.ForeColor = GraphicsWindow.Brush;
      GraphicsWindow.Window.Controls.Add(control);
      controls.Add(name, control);
      return name;
    }
  }
}
