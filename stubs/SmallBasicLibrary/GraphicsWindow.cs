// This project's own replacement for Microsoft's Small Basic library: the one graphics window.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  public static class GraphicsWindow
  {
    internal static readonly Form Window = new Form { StartPosition = FormStartPosition.Manual };

    private static readonly List<(Point At, string Text, Font Font, Color Color)> texts = new List<(Point, string, Font, Color)>();

    static GraphicsWindow()
    {
      Window.Paint += (sender, e) => texts.ForEach(t => TextRenderer.DrawText(e.Graphics, t.Text, t.Font, t.At, t.Color));
    }

    internal static Color Brush { get; private set; } = Color.Black;

    internal static Font Font { get; private set; } = new Font(FontFamily.GenericSansSerif, 12, GraphicsUnit.Pixel);

    public static Primitive Left { set => Window.Left = (int)value.Number; }

    public static Primitive Top { set => Window.Top = (int)value.Number; }

    public static Primitive Width
    {
      get => Window.ClientSize.Width;
      set => Window.ClientSize = new Size((int)value.Number, Window.ClientSize.Height);
    }

    public static Primitive Height
    {
      get => Window.ClientSize.Height;
      set => Window.ClientSize = new Size(Window.ClientSize.Width, (int)value.Number);
    }

    public static Primitive Title { set => Window.Text = value.ToString(); }

    /// <summary>
    /// Only color names work in this stub; Small Basic also accepts hex values such as "#FF0000".
    /// </summary>
    public static Primitive BackgroundColor { set => Window.BackColor = Color.FromName(value.ToString()); }

    /// <summary>
    /// As with the background color, hex values are not read here.
    /// </summary>
    public static Primitive BrushColor { set => Brush = Color.FromName(value.ToString()); }

    public static Primitive FontSize { set => Font = new Font(FontFamily.GenericSansSerif, (float)value.Number, GraphicsUnit.Pixel); }

    public static void Show() => Window.Show();

    public static void DrawText(Primitive x, Primitive y, Primitive text)
    {
      texts.Add((new Point((int)x.Number, (int)y.Number), text.ToString(), Font, Brush));
      Window.Invalidate();
    }

    public static void ShowMessage(Primitive text, Primitive title) => MessageBox.Show(text.ToString(), title.ToString());
  }
}
