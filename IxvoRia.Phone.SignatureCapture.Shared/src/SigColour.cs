/*
 * Mutable value type holding red, green and blue channels, each 0 to 255.
 */
namespace IxvoRia.Phone.SignatureCapture.Shared {
  public struct SigColour {
    public byte R;
    public byte G;
    public byte B;

    public SigColour (byte red, byte green, byte blue) {
      R = red;
      G = green;
      B = blue;
    }
  }
}
