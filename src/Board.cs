using System;
using System.Collections;
using System.Text;

namespace U_HID
{
    class Board
    {
        private ArrayList[] macros;
        private int macroCount;          //Number of bytes (including null terminators) taken up by macros.
        private int maxMacros;
        private int ledCount;

        /// <summary>
        /// Maps a macroString entry to its macro byte code: position plus 128, so "L Mouse" gives
        /// 129 and "Gamepad 1" gives 144. Codes below 128 are key codes handled by KeyClass.
        /// </summary>
        public static int KeyValue(string KeyText)
        {
            return Array.IndexOf(macroString, KeyText) + 128;
        }

        private Plug[] plugs = new Plug[] { new Plug(new System.Drawing.Rectangle(41, 268, 88, 37), 1), new Plug(new System.Drawing.Rectangle(132, 268, 88, 37), 2), new Plug(new System.Drawing.Rectangle(222, 268, 88, 37), 3), new Plug(new System.Drawing.Rectangle(313, 268, 88, 37), 4), new Plug(new System.Drawing.Rectangle(43, 42, 88, 37), 5), new Plug(new System.Drawing.Rectangle(133, 42, 88, 37), 6), new Plug(new System.Drawing.Rectangle(224, 42, 88, 37), 7) };
        private byte[,] calibration = { { 128, 16 }, { 128, 16 }, { 128, 16 }, { 128, 16 }, { 128, 16 }, { 128, 16 }, { 128, 16 }, { 128, 16 } };
        private int quadBtnDelay = 4;
        /// <summary>
        /// Indexed by macro byte minus 128, so entry order fixes the byte codes. The blank entries
        /// hold codes 132 to 143 open.
        /// </summary>
        private static string[] macroString = { "L Mouse Dble", "L Mouse", "Middle Mouse", "R Mouse", "", "", "", "", "", "", "", "", "", "", "", "",
                                          "Gamepad 1", "Gamepad 2", "Gamepad 3", "Gamepad 4", "Gamepad 5", "Gamepad 6", "Gamepad 7", "Gamepad 8", 
                                          "Gamepad 9", "Gamepad 10", "Gamepad 11", "Gamepad 12", "Gamepad 13", "Gamepad 14", "Gamepad 15", "Gamepad 16", 
                                          "Gamepad 17", "Gamepad 18", "Gamepad 19", "Gamepad 20", "Gamepad 21", "Gamepad 22", "Gamepad 23", "Gamepad 24",
                                          "Gamepad 25", "Gamepad 26", "Gamepad 27", "Gamepad 28", "Gamepad 29", "Gamepad 30", "Gamepad 31", "Gamepad 32"};

        public Board(int MaxMacros)
        {
            maxMacros = MaxMacros;
            // One extra list past maxMacros is the temp macro used by MacroClearEntry and
            // MacroCopyTemp.
            macros = new ArrayList[maxMacros + 1];
            for (int i = 0; i < macros.Length; i++)
            {
                macros[i] = new ArrayList();
            }
        }

        public Plug[] Plugs
        {
            get
            {
                return plugs;
            }
        }

        /// <summary>
        /// Returns the Plug Class for the given Plug Enumeration
        /// </summary>
        /// <param name="PlugNumber">Plug Enumeration</param>
        /// <returns>Plug Class</returns>
        public Plug Plug(int PlugNumber)
        {
            if (PlugNumber < 1 || PlugNumber > 9)
            {
                throw new Exception("Plug requested outside of range");
            }
            return plugs[PlugNumber - 1];
        }

        public int MacrosTotal
        {
            get
            {
                return macroCount;
            }
        }

        /// <summary>
        /// Scaling of the second and fourth pair of Buttons when using Quadrature in Gamepad mode
        /// </summary>
        public int QuadButtonDelay
        {
            get
            {
                return quadBtnDelay;
            }
            set
            {
                if (value >= 1 && value <= 32)
                {
                    quadBtnDelay = value;
                }
            }
        }

        /// <summary>
        /// Sets the LED counter. Must be set to 0 by the programmer before running CalculateExpansionPort().
        /// </summary>
        public int LEDs
        {
            get
            {
                return ledCount;
            }
            set
            {
                ledCount = value;
            }
        }

        /// <summary>
        /// Removes the last item from the Macro[6]
        /// </summary>
        public void MacroClearEntry()
        {
            // Only the temp macro is touched. macroCount drops by one byte for the entry, and by
            // one more for the terminator once the last entry is gone.
            macros[maxMacros].RemoveAt(macros[maxMacros].Count - 1);
            macroCount--;
            if (macros[maxMacros].Count == 0)
            {
                macroCount--;
            }
        }

        /// <summary>
        /// Returns the number of bytes in the given Macro
        /// </summary>
        /// <param name="macroNumber">Number of the Macro to access</param>
        /// <returns>Byte count of Macro</returns>
        public int MacroCount(int macroNumber)
        {
            return macros[macroNumber].Count;
        }

        /// <summary>
        /// Sets the given Macro [0..6] to the given Collection. Collection needs to be an array, List<> or ArrayList
        /// </summary>
        /// <param name="macroNumber">Number of the Macro to access</param>
        /// <param name="newMacro">Collection to set the macro to</param>
        public void MacroSet(int macroNumber, ICollection newMacro)
        {
            MacroClear(macroNumber);
            macros[macroNumber].AddRange(newMacro);
            // Each non-empty macro counts its bytes plus one terminator, so a 3-byte macro adds 4.
            // An empty macro counts 0.
            if (macros[macroNumber].Count > 0)
            {
                macroCount += (macros[macroNumber].Count + 1);  //adds one byte for null terminator
            }
        }

        /// <summary>
        /// Adds one byte to end of given Macro. Old array size +1 always.
        /// </summary>
        /// <param name="macroNumber">Number of the Macro to be accessed</param>
        /// <param name="newMacro">New Byte to be added</param>
        public void MacroAdd(int macroNumber, byte newMacro)
        {
            // The first byte of an empty macro also brings in its terminator, so the count rises
            // by 2 then, and by 1 afterwards.
            if (macros[macroNumber].Count == 0)
            {
                macroCount++; //if Macro was empty, it will be working with the Null terminator
            }
            macros[macroNumber].Add(newMacro);
            macroCount++;
        }

        /// <summary>
        /// Copies the Macro[6] (Temp Macro) array to the given Macro Number and clears Macro[6]
        /// </summary>
        /// <param name="macroNumber">Macro Number to copy to</param>
        public void MacroCopyTemp(int macroNumber)
        {
            MacroClear(macroNumber);       //clear current selected macro
            // The temp list is cloned rather than shared, so the MacroClear below leaves the
            // copied macro intact.
            macros[macroNumber] = (ArrayList)macros[maxMacros].Clone();  //clone, not copy.
            if (macros[macroNumber].Count > 0)
            {
                macroCount += (macros[macroNumber].Count + 1); //Temp macros don't have null terminators. Add counter for terminator.
            }
            MacroClear(maxMacros);
        }

        /// <summary>
        /// Empties the given Macro[0..6]
        /// </summary>
        /// <param name="macroNumber">Number of the Macro to access</param>
        public void MacroClear(int macroNumber)
        {
            // Only non-empty macros hold a counted terminator, so clearing an empty one must not
            // change macroCount.
            if (macros[macroNumber].Count > 0)
            {
                macroCount -= (macros[macroNumber].Count + 1);
                macros[macroNumber].Clear();
            }
        }

        /// <summary>
        /// Creates a read or non-readable string from the Macro[macroNumber].
        /// Readable Macros used for the ListView controls while non-readable used for file saving.
        /// </summary>
        /// <param name="macroNumber">Macro to create the string from.</param>
        /// <param name="Readable">Compile the string into readable text or non-readable hex</param>
        /// <returns>Macro[macroNumber] as a string</returns>
        public string MacroString(int macroNumber, bool Readable)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte item in macros[macroNumber])
            {
                if (Readable)
                {
                    if (item >= 128)
                    {
                        sb.Append(macroString[item - 128]);
                    }
                    else
                    {
                        sb.Append(KeyClass.KeyText(item));
                    }
                    sb.Append(',');
                }
                else
                {
                    // Two hex digits per byte with no separator, so the string length is always
                    // twice the macro length.
                    sb.Append(item.ToString("X2"));
                }
            }
            if (sb.Length > 0)
            {
                if (Readable)
                {
                    // Each readable entry is followed by a comma, so exactly one trailing comma is
                    // removed.
                    sb.Remove(sb.Length - 1, 1);  //remove last comma.
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Loads the config from the device. This setting loads both the macros and the settings.
        /// </summary>
        public byte[] DataLoad
        {
            set
            {
                // The same 4-byte array is passed to every pin, and entry 3 is the plug index.
                byte[] temp = new byte[4];
                int index = 0;      //for adding the byte offset for each port
                int pin = 0;
                int tempIndex = -1;
                // The device block holds three 50-byte tables at offsets 4, 54 and 104, so value
                // must be at least 256 bytes long. Settings follow from offset 154.
                for (int i = 4; i < 54; i++)
                {
                    temp[0] = value[i];
                    temp[1] = value[i + 50];
                    temp[2] = value[i + 100];
                    // A device position with no entry in outputArray is skipped. Otherwise
                    // position / 8 is the plug and position % 8 + 3 is the pin, so position 10
                    // gives plug 1, pin 5.
                    tempIndex = Array.IndexOf(U_HID.Plug.outputArray, i + 1);  //+1 to reset the first bit
                    if (tempIndex != -1)                           //array doesn't find an index
                    {
                        index = tempIndex / 8;
                        temp[3] = (byte)index;                              //Place Operation Port into data array
                        pin = (tempIndex % 8) + 3;                          //Add 3 for the LED pins
                        Plugs[index].Pin(pin).programingData = temp;
                        if (Plugs[index].Pin(pin).Function == (int)pinFunction.LED)
                        {
                            // ledCount is never reset here, so the caller has to zero LEDs before
                            // loading or counts pile up.
                            ledCount++;
                        }
                    }
                }
                //********* configuration *************
                byte[] fileLoadData = new byte[103];
                // Rebuilds the 103-byte file layout. Bytes 154-169 become calibration 0-15, byte 3
                // becomes the quad delay at 16, and bytes 170-255 become macro data 17-102.
                for (int i = 0; i < 16; i++)
                {
                    fileLoadData[i] = value[i + 154]; //Macros and Calibration
                }
                fileLoadData[16] = value[3];              //Quad Timing has to come from Controls
                for (int i = 16; i < 102; i++)
                {
                    fileLoadData[i + 1] = value[i + 154];  //returns back after 254
                }
                // Calibration, delay and macros are parsed through the FileData setter, so a
                // device load runs the same validation as a file load.
                FileData = fileLoadData;
            }
        }

        /// <summary>
        /// Returns the class as a byte array for saving to file. Macros are written in a single string format.
        /// </summary>
        public byte[] FileData
        {
            get
            {
                // Layout: 0-7 axis offsets, 8-15 axis scales, 16 quad delay, then macros from 17.
                // Bytes left unwritten stay 0, which the setter reads as end of data.
                byte[] temp = new byte[103];  //first 16 are calibration, 17th the quad delay, plus 6 x 14 byte macros (14 chars) + 1 addional for terminator.
                int counter = 0;
                for (int i = 0; i < 8; i++)
                {
                    temp[i] = calibration[i, 0];
                    temp[i + 8] = calibration[i, 1];
                }
                temp[16] = (byte)quadBtnDelay;
                counter = 16;
                for (byte i = 0; i < maxMacros; i++)
                {
                    if (macros[i].Count != 0)
                    {
                        // Each non-empty macro starts with a marker byte of 0xE0 plus its number,
                        // so macro 2 starts with 0xE2. Macro bytes must stay below 0xE0 or they
                        // would be read back as markers. Empty macros are left out.
                        temp[++counter] = (byte)(i + 224);  //0xE0 begin macro editor operator
                        foreach (byte item in macros[i])
                        {
                            temp[++counter] = item;
                        }
                    }
                }
                return temp;
            }
            set
            {
                int counter;
                for (counter = 0; counter < 8; counter++)
                {
                    // Going through SetScale means a stored scale of 0 or over 32 is ignored and
                    // the previous scale stays.
                    SetOffset(counter + 1, value[counter]);
                    SetScale(counter + 1, value[counter + 8]);
                }
                // A delay outside 1..32 is ignored by the property, and the current delay is kept.
                QuadButtonDelay = value[16];
                counter = 0;
                // All macros, including temp, are emptied and macroCount restarted before parsing.
                for (counter = 0; counter < macros.Length; counter++)
                {
                    macros[counter].Clear();
                }
                macroCount = 0;

                counter = 0;
                bool inMacro = false;
                ArrayList tempList = new ArrayList();
                for (int i = 17; i < value.Length; i++)
                {
                    // A marker byte closes the macro being built and selects the next macro
                    // number. Bytes before the first marker are dropped.
                    if (value[i] >= 0xE0)
                    {
                        if (tempList.Count > 0)
                        {
                            MacroSet(counter, tempList);
                        }
                        inMacro = true;
                        tempList.Clear();
                        counter = value[i] - 0xE0;
                    }
                    else if (value[i] == 0)
                    {
                        if (inMacro)
                        {
                            MacroSet(counter, tempList);
                            inMacro = false;
                            break;
                        }
                        else
                        {
                            break;
                        }

                    }
                    else
                    {
                        if (inMacro)
                        {
                            tempList.Add(value[i]);
                        }
                    }
                }
                // Stores the last macro when data ran to the end of the array without a zero byte.
                if (inMacro)
                {
                    MacroSet(counter, tempList);     //set end of data byte
                }
                // On failure the fields have already been overwritten with the loaded values.
                if (!Valid())
                {
                    throw new Exception("File load failed validation");
                }
            }
        }


        /// <summary>
        /// Gets the offset an analog axis. Only applies to devices with 6 or more analog axis.
        /// </summary>
        /// <param name="Axis">The Axis to manipulate.</param>
        /// <returns>The zero offset.</returns>
        public byte GetOffset(int Axis)
        {
            if (Axis < 1 || Axis > 8)
            {
                throw new Exception("Axis requested outside of range");
            }
            return calibration[Axis - 1, 0];
        }

        /// <summary>
        /// Gets the resolution an analog axis. Only applies to devices with 6 or more analog axis.
        /// </summary>
        /// <param name="Axis">The Axis to manipulate.</param>
        /// <returns>The axis sensitivity/resolution.</returns>
        public byte GetScale(int Axis)
        {
            if (Axis < 1 || Axis > 8)
            {
                throw new Exception("Axis requested outside of range");
            }
            return calibration[Axis - 1, 1];
        }

        /// <summary>
        /// Sets the offset of an analog axis. Only applies to devices with 6 or more analog axis.
        /// </summary>
        /// <param name="Axis">The Axis to manipulate</param>
        /// <param name="Value">Zero is default</param>
        public void SetOffset(int Axis, byte Value)
        {
            if (Axis < 1 || Axis > 8)
            {
                throw new Exception("Axis requested outside of range");
            }
            calibration[Axis - 1, 0] = Value;
        }

        /// <summary>
        /// Sets the scaling of an analog axis. Only applies to devices with 6 or more analog axis. Factory Calibration = 32
        /// </summary>
        /// <param name="Axis">The Axis to manipulate</param>
        /// <param name="Value">32 is normal</param>
        public void SetScale(int Axis, byte Value)
        {
            if (Axis < 1 || Axis > 8)
            {
                throw new Exception("Axis requested outside of range");
            }
            // Values outside 1..32 are ignored with no error, so the previous scale remains.
            // Valid() relies on this same range.
            if (Value > 0 && Value <= 32)
            {
                calibration[Axis - 1, 1] = Value;
            }
        }

        /// <summary>
        /// Checks the values on the board to make sure they validate.
        /// </summary>
        /// <returns>True if board variables validate.</returns>
        public bool Valid()
        {
            bool valid = true;
            Pin pin = null;
            for (int i = 0; i < 7; i++)
            {
                // Pins 3 to 10 are the programmable pins checked on each of the seven plugs.
                for (int ii = 3; ii < 11; ii++)
                {
                    pin = plugs[i].Pin(ii);
                    switch (pin.Function)
                    {
                        case (int)pinFunction.Quadrature:
                            if (ii % 2 == 1) //check for odd pins only and the next one if is less than 11, it gets added below
                            {
                                // An odd quadrature pin needs the next pin to be quadrature too,
                                // with a different QuadPin and the same MouseAxis.
                                valid = (pin.QuadPin != plugs[i].Pin(ii + 1).QuadPin) && (plugs[i].Pin(ii + 1).Function == (int)pinFunction.Quadrature) && (pin.MouseAxis == plugs[i].Pin(ii + 1).MouseAxis);
                            }
                            else valid = false;  //an even pin reached here has no odd partner
                            if (!valid)
                            {
                                Pin.errorHandler(string.Format("Quadrature assignment to Plug {0} Pins {1} and {2}, failed validation.", i + 1, ii, ii + 1));
                            }
                            // The partner pin is skipped because the pair was already checked
                            // together.
                            ii++;  //skip next pin as it has to follow Quad pairs, unless the pin is 11.
                            break;
                        case (int)pinFunction.LED:
                            int ledIndex = 0;
                            int ledPin = 0;
                            if (pin.Secondary != 0)
                            {
                                // Secondary is a device position. It is mapped back to plug and
                                // pin the same way DataLoad does.
                                ledIndex = Array.IndexOf(U_HID.Plug.outputArray, pin.Secondary);
                                ledPin = (ledIndex % 8) + 3;
                                ledIndex /= 8;
                                valid = (plugs[ledIndex].Pin(ledPin).Function >= (int)pinFunction.DigitalInput) && (plugs[ledIndex].Pin(ledPin).Function <= (int)pinFunction.Analog);  //must be a input pin.
                                // This is a side effect of validation: the target input pin's
                                // HasLed flag is updated here.
                                plugs[ledIndex].Pin(ledPin).HasLed = valid;
                            }
                            if (!valid)
                            {
                                Pin.errorHandler(string.Format("LED assigned to Plug {0} Pin {1}, failed switch validation.", i + 1, ii));
                            }
                            break;
                    }
                    if (!valid)
                    {
                        return false;
                    }
                }
            }
            for (int i = 0; i < 8; i++)
            {
                // Every scale must be within 1..32, the same range SetScale accepts.
                valid = (calibration[i, 1] > 0) && (calibration[i, 1] <= 32);
                if (!valid)
                {
                    return false;
                }
            }
            return valid;
        }
    }
}
