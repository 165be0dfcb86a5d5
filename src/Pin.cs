using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace U_HID
{
    /// <summary>
    /// One pin of a plug: its function and settings, drawn on the board picture, and coded for the
    /// board, the .hid file and the CSV and XML files.
    /// </summary>
    class Pin
    {
        /// <summary>
        /// Legend colours and names by function. Function 9, pin 1 of every plug and pin 3 of plug 7,
        /// is not in the legend.
        /// </summary>
        private static Color[] colours = { Color.LightGray, Color.Aquamarine, Color.PaleGreen, Color.PeachPuff, Color.Yellow, Color.Violet, Color.BlueViolet, Color.Orange, Color.RoyalBlue, Color.White };
        private static string[] functionNames = { "Disabled", "Game Pad Switch", "Key Switch", "Mouse Button", "Quadrature", "Analog Axis", "LED", "5 Volts", "Ground", "" };
        private static string[] mouseButtons = { "Double", "Left", "Middle", "Right" };

        /// <summary>
        /// First device byte of the functions that are not switches. A switch starts with the code
        /// of its primary action: a key code below 128, a mouse button from 128 or a gamepad button
        /// from 144, as Board.KeyValue numbers them.
        /// </summary>
        private const byte groundCode = 208;
        private const byte powerCode = 209;
        private const byte quadratureCode = 210;
        private const byte axisCode = 211;
        private const byte ledCode = 212;

        /// <summary>
        /// Faults reported through errorHandler since the count was last set to 0.
        /// </summary>
        public static int ErrorCount;

        public static readonly string ErrorLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "U_HID_Errors.log");

        public Pin(Rectangle PinRectangle, int PinNumber, byte Option, int Function)
            : this(PinRectangle, PinNumber, Option, Function, 0)
        {
        }

        /// <summary>
        /// OutputOrder is the pin's place in the device block; 0 means it is never sent.
        /// </summary>
        public Pin(Rectangle PinRectangle, int PinNumber, byte Option, int Function, int OutputOrder)
        {
            this.PinCoordinates = PinRectangle;
            this.PinNumber = PinNumber;
            this.Option = Option;
            this.OutputOrder = OutputOrder;
            Nickname = "";
            disable();
            this.Function = Function;
        }

        public Pin(Pin Source)
        {
            PinCoordinates = Source.PinCoordinates;
            PinNumber = Source.PinNumber;
            Option = Source.Option;
            OutputOrder = Source.OutputOrder;
            Nickname = Source.Nickname;
            HasLed = Source.HasLed;
            Highlighted = Source.Highlighted;
            Update(Source);
        }

        public Rectangle PinCoordinates { get; private set; }

        public int PinNumber { get; private set; }

        public int OutputOrder { get; private set; }

        /// <summary>
        /// Bitmask of the functions the pin allows.
        /// </summary>
        public byte Option { get; set; }

        public int Function { get; set; }

        public int Primary { get; set; }

        /// <summary>
        /// The secondary action of a switch (-1 is no mouse button), or for an LED the OutputOrder
        /// of the switch that lights it.
        /// </summary>
        public int Secondary { get; set; }

        public bool SwopKey { get; set; }

        public int UpAction { get; set; }

        public int DownAction { get; set; }

        public byte MouseAxis { get; set; }

        public bool QuadPin { get; set; }

        public byte AxisNumber { get; set; }

        public byte PcLED { get; set; }

        /// <summary>
        /// Set on a switch that lights an LED.
        /// </summary>
        public bool HasLed { get; set; }

        public string Nickname { get; set; }

        public bool Highlighted { get; set; }

        public Color BackColour
        {
            get
            {
                return colours[Function];
            }
        }

        public static bool operator ==(Pin A, Pin B)
        {
            if (ReferenceEquals(A, B))
            {
                return true;
            }
            if (ReferenceEquals(A, null) || ReferenceEquals(B, null))
            {
                return false;
            }
            return A.Function == B.Function && A.Primary == B.Primary && A.Secondary == B.Secondary && A.SwopKey == B.SwopKey &&
                A.UpAction == B.UpAction && A.DownAction == B.DownAction && A.MouseAxis == B.MouseAxis && A.QuadPin == B.QuadPin &&
                A.AxisNumber == B.AxisNumber && A.PcLED == B.PcLED;
        }

        public static bool operator !=(Pin A, Pin B)
        {
            return !(A == B);
        }

        public override bool Equals(object obj)
        {
            return this == (obj as Pin);
        }

        public override int GetHashCode()
        {
            return Function ^ (Primary << 4) ^ (Secondary << 12) ^ (MouseAxis << 20) ^ (AxisNumber << 24) ^ (PcLED << 27);
        }

        /// <summary>
        /// Copies the settings of the edited copy; the pin keeps its place, option, nickname and LED
        /// link.
        /// </summary>
        public void Update(Pin Edited)
        {
            Function = Edited.Function;
            Primary = Edited.Primary;
            Secondary = Edited.Secondary;
            SwopKey = Edited.SwopKey;
            UpAction = Edited.UpAction;
            DownAction = Edited.DownAction;
            MouseAxis = Edited.MouseAxis;
            QuadPin = Edited.QuadPin;
            AxisNumber = Edited.AxisNumber;
            PcLED = Edited.PcLED;
        }

        public void disable()
        {
            Function = 0;
            Primary = 0;
            Secondary = 0;
            SwopKey = false;
            UpAction = -1;
            DownAction = -1;
            MouseAxis = 0;
            QuadPin = false;
            AxisNumber = 1;
            PcLED = 0;
        }

        /// <summary>
        /// Switch codes start from here: gamepad button 1 is 144 and mouse button 0 ("Double") 128.
        /// </summary>
        private int SwitchOffset
        {
            get
            {
                return Function == 1 ? 143 : (Function == 3 ? 128 : 0);
            }
        }

        private int NoSecondary
        {
            get
            {
                return Function == 3 ? -1 : 0;
            }
        }

        /// <summary>
        /// The three bytes the board holds for the pin. A switch gives its primary and secondary
        /// codes (0 for none), then shift in bit 7, the down action + 1 in bits 3-5 and the up
        /// action + 1 in bits 0-2. The setter takes the device bytes with the plug index in [3].
        /// </summary>
        public byte[] programingData
        {
            get
            {
                byte[] data = new byte[3];
                switch (Function)
                {
                    case 1:
                    case 2:
                    case 3:
                        data[0] = (byte)(Primary + SwitchOffset);
                        data[1] = (byte)(Secondary == NoSecondary ? 0 : Secondary + SwitchOffset);
                        data[2] = (byte)((SwopKey ? 0x80 : 0) | ((DownAction + 1) << 3) | (UpAction + 1));
                        break;
                    case 4:
                        data[0] = quadratureCode;
                        data[1] = MouseAxis;
                        data[2] = (byte)(QuadPin ? 1 : 0);
                        break;
                    case 5:
                        data[0] = axisCode;
                        data[1] = AxisNumber;
                        break;
                    case 6:
                        data[0] = ledCode;
                        data[1] = (byte)Secondary;
                        data[2] = PcLED;
                        break;
                    case 7:
                        data[0] = powerCode;
                        break;
                    case 8:
                        data[0] = groundCode;
                        break;
                }
                return data;
            }
            set
            {
                disable();
                switch (value[0])
                {
                    case 0:
                        break;
                    case groundCode:
                        Function = 8;
                        Primary = groundCode;
                        break;
                    case powerCode:
                        Function = 7;
                        Primary = powerCode;
                        break;
                    case quadratureCode:
                        Function = 4;
                        MouseAxis = value[1];
                        QuadPin = value[2] == 1;
                        break;
                    case axisCode:
                        Function = 5;
                        AxisNumber = value[1];
                        break;
                    case ledCode:
                        Function = 6;
                        Secondary = value[1];
                        PcLED = value[2];
                        break;
                    default:
                        Function = value[0] < 128 ? 2 : (value[0] < 144 ? 3 : 1);
                        Primary = value[0] - SwitchOffset;
                        Secondary = value[1] == 0 ? NoSecondary : value[1] - SwitchOffset;
                        SwopKey = (value[2] & 0x80) != 0;
                        DownAction = ((value[2] >> 3) & 7) - 1;
                        UpAction = (value[2] & 7) - 1;
                        break;
                }
            }
        }

        /// <summary>
        /// The pin's 28 bytes in the .hid file: function, primary, secondary, up and down action + 1
        /// (a nibble each), flags (shift, quad pin, has LED), mouse axis, axis number, PC LED, then
        /// the nickname in 20 ASCII bytes.
        /// </summary>
        public byte[] FileData
        {
            get
            {
                byte[] data = new byte[28];
                data[0] = (byte)Function;
                data[1] = (byte)Primary;
                data[2] = (byte)Secondary;
                data[3] = (byte)(((UpAction + 1) << 4) | (DownAction + 1));
                data[4] = (byte)((SwopKey ? 1 : 0) | (QuadPin ? 2 : 0) | (HasLed ? 4 : 0));
                data[5] = MouseAxis;
                data[6] = AxisNumber;
                data[7] = PcLED;
                Encoding.ASCII.GetBytes(Nickname, 0, Nickname.Length, data, 8);
                return data;
            }
            set
            {
                Function = value[0];
                Primary = value[1];
                Secondary = (sbyte)value[2];
                UpAction = (value[3] >> 4) - 1;
                DownAction = (value[3] & 15) - 1;
                SwopKey = (value[4] & 1) != 0;
                QuadPin = (value[4] & 2) != 0;
                HasLed = (value[4] & 4) != 0;
                MouseAxis = value[5];
                AxisNumber = value[6];
                PcLED = value[7];
                Nickname = Encoding.ASCII.GetString(value, 8, 20).TrimEnd('\0');
            }
        }

        /// <summary>
        /// "pin,Byte One,Byte Two,Byte Three,Byte Four,Swop,LED,Function" and a newline: the three
        /// device bytes, the pin's OutputOrder, shift and has-LED as 1 or 0, and the function's
        /// name. The setter reads a whole "board,plug,pin,..." line from its fourth field on.
        /// </summary>
        public string CsvFileData
        {
            get
            {
                byte[] data = programingData;
                return string.Format("{0},{1},{2},{3},{4},{5},{6},{7}\n", PinNumber, data[0], data[1], data[2], OutputOrder,
                    SwopKey ? 1 : 0, HasLed ? 1 : 0, functionNames[Function]);
            }
            set
            {
                string[] fields = value.Split(',');
                byte[] data = new byte[4];
                bool valid = fields.Length > 8;
                for (int i = 0; valid && i < 4; i++)
                {
                    valid = byte.TryParse(fields[i + 3], out data[i]);
                }
                if (valid)
                {
                    programingData = data;
                    SwopKey = fields[7] == "1";
                    HasLed = fields[8] == "1";
                }
                else
                {
                    errorHandler(string.Format("Invalid pin data: {0}", value));
                }
            }
        }

        /// <summary>
        /// The function, its settings and the nickname, shown after "Plug N Pin M".
        /// </summary>
        public string ToolTip
        {
            get
            {
                StringBuilder sb = new StringBuilder("\n" + functionNames[Function]);
                switch (Function)
                {
                    case 1:
                        sb.AppendFormat(" {0}{1}", Primary, Secondary == 0 ? "" : ", " + Secondary);
                        break;
                    case 2:
                        sb.AppendFormat(" {0}{1}", KeyClass.KeyText(Primary), Secondary == 0 ? "" : ", " + KeyClass.KeyText(Secondary));
                        break;
                    case 3:
                        sb.AppendFormat(" {0}{1}", mouseButtons[Primary], Secondary == -1 ? "" : ", " + mouseButtons[Secondary]);
                        break;
                    case 4:
                        if (MouseAxis > 15)
                        {
                            sb.AppendFormat(" buttons {0} - {1}", (MouseAxis - 16) * 2 + 1, (MouseAxis - 16) * 2 + 2);
                        }
                        else
                        {
                            sb.AppendFormat(" mouse {0}", "XYZ"[MouseAxis / 2]);
                        }
                        break;
                    case 5:
                        sb.AppendFormat(" {0}", AxisNumber);
                        break;
                    case 6:
                        if (Secondary != 0)
                        {
                            int index = Array.IndexOf(Plug.outputArray, Secondary);
                            sb.AppendFormat(" on J{0} Pin {1}", index / 8 + 1, index % 8 + 3);
                        }
                        if (PcLED != 0)
                        {
                            sb.AppendFormat(" PC {0}", PcLED);
                        }
                        break;
                }
                if (SwopKey)
                {
                    sb.Append(", shift");
                }
                if (Nickname.Length != 0)
                {
                    sb.Append("\n" + Nickname);
                }
                return sb.ToString();
            }
        }

        public void PaintPin(Control Panel, bool Fill)
        {
            PaintPin(Panel, Fill, BackColour);
        }

        /// <summary>
        /// Fill paints the whole pin in Colour, hatched when shift is set; without it only the
        /// highlight mark is drawn, over the pin as it stands.
        /// </summary>
        public void PaintPin(Control Panel, bool Fill, Color Colour)
        {
            using (Graphics graphics = Panel.CreateGraphics())
            {
                if (Fill)
                {
                    using (SolidBrush brush = new SolidBrush(Colour))
                    {
                        graphics.FillRectangle(brush, PinCoordinates);
                    }
                    if (SwopKey)
                    {
                        using (HatchBrush hbrush = new HatchBrush(HatchStyle.Trellis, Color.White, Colour))
                        {
                            graphics.FillRectangle(hbrush, PinCoordinates);
                        }
                    }
                }
                if (Highlighted)
                {
                    using (Pen pen = new Pen(Color.Red, 2))
                    {
                        graphics.DrawRectangle(pen, PinCoordinates.X + 1, PinCoordinates.Y + 1, PinCoordinates.Width - 2, PinCoordinates.Height - 2);
                    }
                }
            }
        }

        /// <summary>
        /// Counts a fault and appends it to the error log, U_HID_Errors.log beside the program.
        /// </summary>
        public static void errorHandler(string Message)
        {
            ErrorCount++;
            File.AppendAllText(ErrorLogFile, string.Format("{0}  {1}{2}", DateTime.Now, Message, Environment.NewLine));
        }
    }
}
