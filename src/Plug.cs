/*
 * Models one board connector: its screen rectangle and ten Pin objects, each built with a position
 * and option mask, and pins 3 to 10 also with an output code. Those codes come from the static
 * outputArray, eight entries per plug starting at 8*(PlugNumber-1). Pins 1 and 2 get fixed options
 * and no code. Contains hit-tests a point and records the pin under it, read back through
 * PinNumber, and Pin(n) gives 1-based access.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace U_HID {
  public enum FileType { CSV = 1, XML, RAW };

  class Plug {
    /// <summary>
    /// Read by index in the constructor, eight entries per plug in plug order: plug 1 uses entries
    /// 0 to 7, plug 7 uses 48 to 55 for its pins 3 to 10.
    /// </summary>
    public static int[] outputArray = new int[] {   0x05,0x07,0x09,0x0B,   // B10,B9,B8,B7
                                                    0x0C,0x0A,0x08,0x06,   // B6,B5,B4,B3
                                                    0x1C,0x1A,0x18,0x16,   // A14,A13,A12,A11
                                                    0x2C,0x2A,0x28,0x26,   // B14,B13,B12,B11
                                                    0x24,0x22,0x20,0x1E,   // A10,A9,A8,A7
                                                    0x34,0x32,0x30,0x2E,   // B10,B9,B8,B7
                                                    0x14,0x12,0x10,0x0E,
                                                    0x0D,0x0F,0x11,0x13,   // A10,A11,A12,A13, Pin 9-10 Plug 6-1
                                                    0x25,0x27,0x29,0x2B,   // B10,B11,B12,B13,
                                                    0x15,0x17,0x19,0x1B,   // A14,A13,A12,A11,
                                                    0x2D,0x2F,0x31,0x33,   // B14,B13,B12,B11,
                                                    0x1D,0x1F,0x21,0x23,   // A10,A9,A8,A7,
                                                    0x00,0x00,0x00,0x00,   // B10,B9,B8,B7 -- Plug 7
                                                    0x00,0x00,0x35,0x36    // Quad Button DIR B10, B9
                                                  };

    private int plugNumber;         // 1
    private char plugNumberChar;    // '1'
    /// <summary>
    /// Pin under the last point that Contains found inside this plug; 0 until the first hit.
    /// </summary>
    private int pinNumber;
    private Rectangle coordinates; // Rectangle representing plug edge
    private Pin[] pins = new Pin[10];

    public Plug(Rectangle PlugRectangle, int PlugNumber) {
      coordinates = PlugRectangle;
      plugNumber = PlugNumber;

      plugNumberChar = PlugNumber.ToString()[0];

      byte[] masks = new byte[] {  
                                    0xf7,   // Normal
                                    0xff,   // Pineapple 
                                    0xe7    // Banjo
                                }; //  Masks for allowed options
                                

      // Plugs 4 and 5 take the Pineapple mask, plug 7 the Banjo mask, and every other plug the
      // Normal one; only pins 3 to 10 receive it.
      byte mask = masks[0];

      switch (PlugNumber) {
        case 4:
        case 5:
          mask = masks[1];
          break;
        case 7:
          mask = masks[2];
          break;
        default:
          break;
      }

      // Example: plug 3 starts at index 16, and the pre-increments step it to 23 for pin 10.
      int index = 8*(PlugNumber - 1);
      // Plugs above 4 are mirrored: columns run right to left from X+72, odd pins on the lower row
      // at Y+20 and even pins on top. Plugs 1 to 4 run left to right from X, odd pins on top and
      // even pins at Y+19. Each pin is 16 by 18, with columns 18 apart.
      if (PlugNumber > 4) {
        pins[0] = new Pin(new Rectangle(coordinates.X + 72, coordinates.Y + 20, 16, 18), 1, 0x01, 9);
        pins[1] = new Pin(new Rectangle(coordinates.X + 72, coordinates.Y, 16, 18), 2, 0x80, 8);
        pins[2] = new Pin(new Rectangle(coordinates.X + 54, coordinates.Y + 20, 16, 18), 3, mask, 0, outputArray[index]);
        pins[3] = new Pin(new Rectangle(coordinates.X + 54, coordinates.Y, 16, 18), 4, mask, 0, outputArray[++index]);
        pins[4] = new Pin(new Rectangle(coordinates.X + 36, coordinates.Y + 20, 16, 18), 5, mask, 0, outputArray[++index]);
        pins[5] = new Pin(new Rectangle(coordinates.X + 36, coordinates.Y, 16, 18), 6, mask, 0, outputArray[++index]);
        pins[6] = new Pin(new Rectangle(coordinates.X + 18, coordinates.Y + 20, 16, 18), 7, mask, 0, outputArray[++index]);
        pins[7] = new Pin(new Rectangle(coordinates.X + 18, coordinates.Y, 16, 18), 8, mask, 0, outputArray[++index]);
        pins[8] = new Pin(new Rectangle(coordinates.X, coordinates.Y + 20, 16, 18), 9, mask, 0, outputArray[++index]);
        pins[9] = new Pin(new Rectangle(coordinates.X, coordinates.Y, 16, 18), 10, mask, 0, outputArray[++index]);      

        // Plug 7 keeps the Banjo mask and its table codes, but then gets fixed Option and Function
        // values on pins 3 to 8; pins 9 and 10 stay as built.
        if (PlugNumber == 7) {
          pins[2].Option = 0x01;
          pins[2].Function = 9;
          pins[3].Option = 0x80;
          pins[3].Function = 8;

          pins[4].Option = 0x80;
          pins[4].Function = 8;
          pins[5].Option = 0x80;
          pins[5].Function = 8;
          pins[6].Option = 0x40;
          pins[6].Function = 7;
          pins[7].Option = 0x40;
          pins[7].Function = 7;
        }
      }
      else {
        pins[0] = new Pin(new Rectangle(coordinates.X, coordinates.Y, 16, 18), 1, 0x01, 9);
        pins[1] = new Pin(new Rectangle(coordinates.X, coordinates.Y + 19, 16, 18), 2, 0x80, 8);
        pins[2] = new Pin(new Rectangle(coordinates.X + 18, coordinates.Y, 16, 18), 3, mask, 0, outputArray[index]);
        pins[3] = new Pin(new Rectangle(coordinates.X + 18, coordinates.Y + 19, 16, 18), 4, mask, 0, outputArray[++index]);
        pins[4] = new Pin(new Rectangle(coordinates.X + 36, coordinates.Y, 16, 18), 5, mask, 0, outputArray[++index]);
        pins[5] = new Pin(new Rectangle(coordinates.X + 36, coordinates.Y + 19, 16, 18), 6, mask, 0, outputArray[++index]);
        pins[6] = new Pin(new Rectangle(coordinates.X + 54, coordinates.Y, 16, 18), 7, mask, 0, outputArray[++index]);
        pins[7] = new Pin(new Rectangle(coordinates.X + 54, coordinates.Y + 19, 16, 18), 8, mask, 0, outputArray[++index]);
        pins[8] = new Pin(new Rectangle(coordinates.X + 72, coordinates.Y, 16, 18), 9, mask, 0, outputArray[++index]);
        pins[9] = new Pin(new Rectangle(coordinates.X + 72, coordinates.Y + 19, 16, 18), 10, mask, 0, outputArray[++index]);
      }

    }

    public bool Contains(int X, int Y) {
      bool contains = coordinates.Contains(X, Y);
      // Pins are checked only for points inside the plug. A point in the plug but between pins
      // leaves pinNumber at its earlier value, while the method still returns true.
      if (contains) {
        for (int i = 0; i < 10; i++) {
          if (pins[i].PinCoordinates.Contains(X, Y)) {
            pinNumber = pins[i].PinNumber;
            break;
          }
        }
      }
      return contains;
    }

    public int PlugNumber {
      get { return plugNumber; }
    }

    public char PlugNumberChar {
      get { return plugNumberChar; }
    }

    public Rectangle Coordinates {
      get { return coordinates; }
    }

    /// <summary>
    /// Number is 1-based, from 1 to 10; any other value throws.
    /// </summary>
    public Pin Pin(int Number) {
      if (Number > 0 && Number < 11) {
        return pins[Number - 1];
      }
      else
        throw new Exception("Pin number out of range.");
    }

    public int PinNumber {
      get { return pinNumber; }
    }
  }
}
