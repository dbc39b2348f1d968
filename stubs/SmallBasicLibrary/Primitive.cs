// This project's own replacement for Microsoft's Small Basic library: Small Basic's one value type.
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
#pragma warning disable CS0660, CS0661 // == is Small Basic's comparison; nothing hashes a Primitive
  public struct Primitive
  {
    private readonly string text;

    private Primitive(string text)
    {
      this.text = text;
    }

    internal bool IsNumber(out double number) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);

    internal double Number => IsNumber(out double number) ? number : 0;

    public override string ToString() => text ?? "";

    public static implicit operator Primitive(string value) => new Primitive(value);

    public static implicit operator Primitive(int value) => new Primitive(value.ToString(CultureInfo.InvariantCulture));

    // Fifteen digits, as a calculator shows them: 120 / 1.2 reads 100.
    public static implicit operator Primitive(double value) => new Primitive(value.ToString("G15", CultureInfo.InvariantCulture));

    public static implicit operator bool(Primitive value) => value.ToString() == "True";

    public static Primitive operator +(Primitive a, Primitive b) => a.IsNumber(out double x) && b.IsNumber(out double y) ? x + y : (Primitive)(a.ToString() + b.ToString());

    /// <summary>
    /// Arithmetic in this stub works in double, where Small Basic's Primitive works in decimal.
    /// </summary>
    public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;

    public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;

    public static Primitive operator /(Primitive a, Primitive b) => a.Number / b.Number;

    public static Primitive operator ==(Primitive a, Primitive b) => (a.IsNumber(out double x) && b.IsNumber(out double y) ? x == y : a.ToString() == b.ToString()) ? "True" : "False";

    public static Primitive operator !=(Primitive a, Primitive b) => !(a == b) ? "True" : "False";
  }

  public delegate void SmallBasicCallback();
}
