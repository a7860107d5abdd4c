namespace Quadetro.Phone.Model
{
    /// <summary>
    /// Platform-neutral RGBA colour (0-255 each) handed to the message box for styled text.
    /// </summary>
    public class QuadetroColor
    {
        public QuadetroColor(int r, int g, int b, int a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public int A { get; set; }
    }
}
