/*
 * Reads and writes configurations for eight boards, each held as a Board slot 1 to 8 of a
 * nine-slot array whose slot 0 stays unused. LoadFile reads a fixed-size binary image. FileExport
 * writes the boards as CSV, XML or hex text. FileImport rebuilds boards from CSV or XML into fresh
 * Board objects, then reports success. Import and export share one layout: plugs 1 to 7, pins 3 to
 * 10, only pins 9 and 10 on plug 7, eight axes and eight macros. FileImport uses the static
 * Pin.ErrorCount and Pin.errorHandler to collect faults, so nothing else should reset that counter
 * while an import runs.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Xml;
using System.Text;
namespace U_HID
{
    class FileDataHandling
    {
        /// <summary>
        /// Loads raw data from file.
        /// </summary>
        /// <param name="FileName">File name to be loaded.</param>
        /// <param name="tempBoards">Output board array.</param>
        /// <returns>Function success.</returns>
        public static bool LoadFile(string FileName, out Board[] tempBoards)
        {
            // Slot 0 is left null; every loop in this class runs from board 1 to 8, so callers
            // must never index slot 0.
            tempBoards = new Board[9];
            for (int i = 1; i < 9; i++) tempBoards[i] = new Board(Form1.maxMacros);
            // FileMode.Open throws if the file is missing, and nothing here catches it, so the
            // exception reaches the caller and no boards are returned.
            using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                BinaryReader br = new BinaryReader(fs);
                // Each board takes 7 plugs × 8 pins × 28 bytes = 1568 bytes, plus 103 board bytes,
                // so 1671 bytes. Eight boards need 13368 bytes in this exact order: all pins of a
                // board, then its board block.
                for (int brd = 1; brd < 9; brd++)
                {
                    for (int plg = 1; plg < 8; plg++)
                    {
                        for (int pn = 3; pn < 11; pn++)
                        {
                            // BinaryReader.ReadBytes returns a shorter array, not an exception,
                            // when the stream ends early. So a truncated file still reaches the
                            // return below.
                            tempBoards[brd].Plug(plg).Pin(pn).FileData = br.ReadBytes(28);
                            // LEDs is counted from the Function value the pin reports after its
                            // bytes are assigned, so the count reflects what was loaded.
                            if (tempBoards[brd].Plug(plg).Pin(pn).Function == (int)pinFunction.LED) tempBoards[brd].LEDs++;
                        }
                    }
                    tempBoards[brd].FileData = br.ReadBytes(103);
                }
                br.Close();
                fs.Close();
            }
            // The result is true whenever the method returns; a failure can only show up as an
            // exception.
            return true;
        }
        /// <summary>
        /// Export board configuration to file.
        /// </summary>
        /// <param name="fileName">Name of file to be exported to.</param>
        /// <param name="boards">Boards to be exported.</param>
        /// <param name="fileType">Format of the export.</param>
        public static void FileExport(string fileName, Board[] boards, FileType fileType)
        {
            // Every format writes boards 1 to 8 in order. RAW goes through DeviceManager instead
            // of reading the boards' fields directly.
            switch (fileType)
            {
                // ########### All board configurations ###########
                case FileType.CSV:
                    // FileMode.Create overwrites an existing file of the same name.
                    using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        StringBuilder sb = null;
                        StreamWriter sw = new StreamWriter(fs);
                        for (int brd = 1; brd < 9; brd++)
                        {
                            sb = new StringBuilder();
                            // The leading newline puts a blank line before each board's section
                            // header. Import skips such lines because their first field is not a
                            // number.
                            sb.Append("\nBoard,Plug,Pin,Byte One,Byte Two,Byte Three,Byte Four,Swop,LED,Function\n");
                            for (int plg = 1; plg < 8; plg++)
                            {
                                for (int pn = 3; pn < 11; pn++)
                                {
                                    // A pin with Function 0 is not written, so after import it
                                    // keeps whatever value a new Board gives it.
                                    if (boards[brd].Plug(plg).Pin(pn).Function != 0)
                                    {
                                        // On plug 7 only pins 9 and 10 are written; FileImport
                                        // rejects plug 7 pins below 9 for the same reason.
                                        if (plg < 7 || (plg == 7 && pn > 8))
                                        {
                                            //export the board data
                                            sb.Append(string.Format("{0},{1},{2}"
                                                    , brd, plg, boards[brd].Plug(plg).Pin(pn).CsvFileData));
                                        }
                                    }
                                }
                            }
                            // Axis rows carry 0 in the plug column. Import's case 0 treats the
                            // third field as the axis number 1 to 8 and reads Scale and Offset
                            // from the fourth and fifth fields.
                            sb.Append("\nBoard,,Axis,Scale,Offset\n");
                            // ************** axis configurations ************** 
                            for (int ax = 1; ax < 9; ax++) sb.Append(string.Format("{0},0,{1},{2},{3}\n", brd, ax, boards[brd].GetScale(ax), boards[brd].GetOffset(ax)));

                            sb.Append("\nBoard,,Macro,Values\n");
                            // ************** Macro configuration ***************
                            for (int mac = 0; mac < 8; mac++) if (boards[brd].MacroCount(mac) != 0) sb.Append(string.Format("{0},9,{1},{2}\n", brd, mac + 1, boards[brd].MacroString(mac, false)));
                            // ************** Quad button delay configuration *********************
                            sb.Append("\nBoard,,Delay\n");
                            // The delay row carries 10 in the plug column and the delay itself in
                            // the pin column. Import reads it from there and accepts only 1 to 32.
                            sb.Append(string.Format("{0},10,{1}\n", brd, boards[brd].QuadButtonDelay));
                            sw.Write(sb.ToString());
                        }
                        sw.Close();
                    }
                    break;
                case FileType.XML:
                    // ASCII encoding with standalone="yes". The writer is not in a using block, so
                    // an exception before Close leaves the file open.
                    XmlTextWriter writer = new XmlTextWriter(fileName, System.Text.Encoding.ASCII);
                    writer.Formatting = System.Xml.Formatting.Indented;
                    writer.WriteStartDocument(true);
                    writer.WriteStartElement("Boards");

                    for (int brd = 1; brd < 9; brd++)
                    {
                        // Element names hold the number as text, such as board3. Import reads it
                        // back from a fixed character position.
                        writer.WriteStartElement(string.Format("board{0}", brd));
                        // The delay comes first in each board element. Import reads it with
                        // ReadElementContentAsInt, which moves past the element itself.
                        writer.WriteElementString("delay", boards[brd].QuadButtonDelay.ToString());
                        for (int plg = 1; plg < 8; plg++)
                        {
                            writer.WriteStartElement(string.Format("plug{0}", plg));

                            for (int pn = 3; pn < 11; pn++)
                            {
                                if (boards[brd].Plug(plg).Pin(pn).Function != 0)
                                {
                                    if (plg < 7 || (plg == 7 && pn > 8))
                                    {
                                        //export the board data
                                        string[] parse = boards[brd].Plug(plg).Pin(pn).CsvFileData.Split(',');
                                        writer.WriteStartElement(string.Format("pin{0}", pn));
                                        writer.WriteAttributeString("ByteOne", parse[1]);
                                        writer.WriteAttributeString("ByteTwo", parse[2]);
                                        writer.WriteAttributeString("ByteThree", parse[3]);
                                        writer.WriteAttributeString("ByteFour", parse[4]);
                                        writer.WriteAttributeString("SwopKey", parse[5]);
                                        writer.WriteAttributeString("HasLED", parse[6]);
                                        writer.WriteAttributeString("Function", parse[7]);
                                        // A pin element has attributes only, so it is written as
                                        // an empty element with no end tag. The import's "pi"
                                        // branch relies on this, since it does not test
                                        // IsStartElement.
                                        writer.WriteEndElement();
                                    }
                                }
                            }
                            writer.WriteEndElement();
                        }

                        for (int ax = 1; ax < 9; ax++)
                        {
                            // AxisN and MacroN are matched on import by their first two letters,
                            // "ax" and "ma", then by one digit after the prefix.
                            writer.WriteStartElement(string.Format("Axis{0}", ax));
                            writer.WriteAttributeString("Scale", boards[brd].GetScale(ax).ToString());
                            writer.WriteAttributeString("Offset", boards[brd].GetOffset(ax).ToString());
                            writer.WriteEndElement();
                        }

                        for (int mac = 0; mac < 8; mac++)
                        {
                            if (boards[brd].MacroCount(mac) != 0)
                            {
                                writer.WriteStartElement(string.Format("Macro{0}", mac + 1));
                                // The macro value is the same hex text the CSV format writes,
                                // decoded on import two characters per byte.
                                writer.WriteAttributeString("Value", boards[brd].MacroString(mac, false));
                                writer.WriteEndElement();
                            }
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.Close();
                    break;
                case FileType.RAW:
                    // GetRawData fills bArray with a board's raw image. The loop below reads
                    // indexes 0 to 255, so fewer than 256 bytes would throw.
                    DeviceManager manager = new DeviceManager();
                    List<string> data = new List<string>();
                    for (int i = 1; i < 9; i++)
                    {
                        byte[] bArray = null;
                        string textData = null;
                        // Lines starting with # label each board's block in the text file.
                        data.Add(string.Format("# ************ Board {0} ************", i));
                        manager.GetRawData(i, boards, out bArray);
                        // Each byte becomes lowercase "0x" plus two hex digits. Every eighth byte
                        // ends a line and the rest are followed by a comma. For example, j = 7
                        // gives (7+1) % 8 = 0, so a line break; j = 6 gives a comma. The result is
                        // 32 lines of 8 bytes.
                        for (int j = 0; j < 256; j++)
                        {
                            textData = textData + string.Format("0x{0:x2}", bArray[j]);
                            if ((j + 1) % 8 == 0)
                            {
                                textData = textData + Environment.NewLine;
                            }
                            else textData = textData + ',';
                        }
                        // The whole block goes in as one entry that already ends in a line break.
                        // WriteAllLines adds another, leaving a blank line after each board.
                        data.Add(textData);
                    }
                    File.WriteAllLines(fileName, data.ToArray());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Import a specified configuration file.
        /// </summary>
        /// <param name="fileName">Path of file to import.</param>
        /// <param name="boards">The configuration of boards.</param>
        /// <param name="fileType">Type of file selected.</param>
        public static bool FileImport(string fileName, out Board[] boards, FileType fileType)
        {
            // The error count is static and shared. It is reset here so that the check at the end
            // counts only faults from this import.
            Pin.ErrorCount = 0;
            Board[] tempBoards = new Board[9];
            // Parsed values go into fresh boards, so a failed import never touches the caller's
            // boards. Unwritten fields keep the Board constructor's values.
            for (int i = 1; i < 9; i++) tempBoards[i] = new Board(Form1.maxMacros);
            switch (fileType)
            {
                case FileType.CSV:
                    // The try wraps the whole read loop. The first exception, such as a short row
                    // or a value byte.Parse rejects, ends the import at that line and is counted
                    // once.
                    try
                    {
                        using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            using (StreamReader sr = new StreamReader(fs))
                            {
                                string s = null;

                                while ((s = sr.ReadLine()) != null)
                                {
                                    string[] data = s.Split(',');
                                    // Lines whose first field is not an integer, such as headers
                                    // and blank lines, are skipped without counting an error.
                                    if (int.TryParse(data[0], out int brd))
                                    {
                                        if (brd >= 1 && brd <= 8)
                                        {
                                            if (int.TryParse(data[1], out int plg))
                                            {
                                                // Plug column values 0 to 10 pass this check. 8 then
                                                // reaches the default case and is ignored silently,
                                                // while 0, 9 and 10 mark axis, macro and delay rows.
                                                if (plg >= 0 && plg <= 10)
                                                {
                                                    if (int.TryParse(data[2], out int pn))
                                                    {
                                                        switch (plg)
                                                        {
                                                            case 0:
                                                                if (pn >= 1 && pn <= 8)
                                                                {
                                                                    tempBoards[brd].SetScale(pn, byte.Parse(data[3]));
                                                                    tempBoards[brd].SetOffset(pn, byte.Parse(data[4]));
                                                                }
                                                                else Pin.errorHandler("Axis outside of range.");
                                                                break;
                                                            case 1:
                                                            case 2:
                                                            case 3:
                                                            case 4:
                                                            case 5:
                                                            case 6:
                                                            case 7:
                                                                if (pn >= 3 && pn <= 10)
                                                                {
                                                                    // On plug 7 only pins 9 and 10 exist, matching what
                                                                    // the export writes.
                                                                    if (plg == 7 && pn < 9)
                                                                        Pin.errorHandler($"Pin {pn} outside of range.");
                                                                    else
                                                                    {
                                                                        // The whole line, board and plug included, is handed
                                                                        // to the pin's CsvFileData. The pin's fields, and so
                                                                        // its Function, come from that setter.
                                                                        tempBoards[brd].Plug(plg).Pin(pn).CsvFileData = s;
                                                                        if (tempBoards[brd].Plug(plg).Pin(pn).Function == (int)pinFunction.LED) tempBoards[brd].LEDs++;
                                                                    }
                                                                }
                                                                else Pin.errorHandler($"Pin {pn} outside of range.");
                                                                break;
                                                            case 9:
                                                                if (pn >= 1 && pn <= 8)
                                                                {
                                                                    // The hex text is decoded in pairs: "0A1B" gives
                                                                    // 0x0A and 0x1B. An odd trailing character is
                                                                    // dropped by the integer division; a pair that is
                                                                    // not hex throws.
                                                                    byte[] bArray = new byte[data[3].Length / 2];
                                                                    for (int i = 0; i < bArray.Length; i++) bArray[i] = byte.Parse(data[3].Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                                                                    tempBoards[brd].MacroSet(pn - 1, bArray);
                                                                }
                                                                else Pin.errorHandler("Macro outside of range.");
                                                                break;
                                                            case 10:
                                                                if (pn >= 1 && pn <= 32)
                                                                {
                                                                    // The delay is taken from the pin column, matching
                                                                    // the row FileExport writes.
                                                                    tempBoards[brd].QuadButtonDelay = (byte)pn;
                                                                }
                                                                else Pin.errorHandler("Quadrature button delay outside of range.");
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                    else Pin.errorHandler("Pin invalid.");
                                                }
                                                else Pin.errorHandler($"Plug {plg} outside of range.");
                                            }
                                            else Pin.errorHandler("Plug invalid.");
                                        }
                                        else Pin.errorHandler("Board outside of range.");
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A value that does not parse throws; the fault is counted and logged like the others.
                        Pin.errorHandler(ex.Message);
                    }
                    break;
                case FileType.XML:
                    // boardCurrent starts at 0, a slot that holds no Board, so a pin, axis, delay
                    // or macro element before any board element throws and is counted by the
                    // catch.
                    int boardCurrent = 0;
                    int macroCurrent = 1;
                    int axisCurrent = 1;
                    int plugCurrent = 1;
                    int pinCurrent = 3;

                    bool breakOut = false;

                    XmlTextReader reader = new XmlTextReader(fileName);
                    try
                    {
                        reader.WhitespaceHandling = WhitespaceHandling.None;
                        // MoveToContent stops on the root Boards element and Read moves to its
                        // first child, so the root's start tag never reaches the switch. Its end
                        // tag does, but fails IsStartElement.
                        reader.MoveToContent();
                        reader.Read();

                        while (!reader.EOF)
                        {
                            // Elements are recognised by their first two letters only. Any name
                            // shorter than two characters makes Substring throw.
                            switch (reader.LocalName.ToLower().Substring(0, 2))
                            {
                                case "bo":
                                    // End tags such as </board1> also start with "bo".
                                    // IsStartElement filters them out, so they do not change the
                                    // current board.
                                    if (reader.IsStartElement())
                                    {
                                        // "board3" yields "3" at index 5, so only single-digit
                                        // board numbers can be read. Out-of-range values are
                                        // counted but boardCurrent keeps them.
                                        if (int.TryParse(reader.LocalName.ToLower().Substring(5, 1), out boardCurrent))
                                        {
                                            if (boardCurrent < 1 || boardCurrent > 8)
                                            {
                                                Pin.errorHandler("Board outside of range.");
                                            }
                                        }
                                        else Pin.errorHandler("Board invalid.");
                                    }
                                    break;
                                case "pl":
                                    if (reader.IsStartElement())
                                    {
                                        if (int.TryParse(reader.LocalName.ToLower().Substring(4, 1), out plugCurrent))
                                        {
                                            if (plugCurrent < 1 || plugCurrent > 7)
                                            {
                                                Pin.errorHandler("Plug outside of range");
                                            }
                                        }
                                        else Pin.errorHandler("Plug invalid.");
                                    }
                                    break;
                                case "pi":
                                    // Pin numbers may have two digits: "pin10" minus its
                                    // three-letter prefix gives "10".
                                    if (int.TryParse(reader.LocalName.ToLower().Substring(3, reader.LocalName.Length - 3), out pinCurrent))
                                    {
                                        if (pinCurrent >= 3 && pinCurrent <= 10)
                                        {
                                            if (plugCurrent != 7 || pinCurrent >= 9)
                                            {
                                                // This rebuilds the CSV row layout: board, plug,
                                                // pin, then the seven attributes in the order
                                                // FileExport writes them. Attributes are read by
                                                // position, not name, so the pin's setter gets the
                                                // same text either way.
                                                string tempString =
                                                   $"{boardCurrent},{plugCurrent},{pinCurrent},{reader.GetAttribute(0)},{reader.GetAttribute(1)},{reader.GetAttribute(2)},{reader.GetAttribute(3)},{reader.GetAttribute(4)},{reader.GetAttribute(5)},{reader.GetAttribute(6)}";
                                                tempBoards[boardCurrent].Plug(plugCurrent).Pin(pinCurrent).CsvFileData = tempString;
                                                if (tempBoards[boardCurrent].Plug(plugCurrent).Pin(pinCurrent).Function == (int)pinFunction.LED) tempBoards[boardCurrent].LEDs++;
                                            }
                                            else Pin.errorHandler("Pin outside of range.");
                                        }
                                        else Pin.errorHandler("Pin outside of range.");
                                    }
                                    else Pin.errorHandler("Pin invalid.");
                                    break;
                                case "ax":
                                    // Axis and macro numbers are taken from one digit with no range
                                    // check. A name that does not parse throws, and an invalid
                                    // attribute value throws from byte.Parse; the catch below counts
                                    // either through Pin.errorHandler.
                                    axisCurrent = int.Parse(reader.LocalName.ToLower().Substring(4, 1));
                                    tempBoards[boardCurrent].SetScale(axisCurrent, byte.Parse(reader.GetAttribute(0)));
                                    tempBoards[boardCurrent].SetOffset(axisCurrent, byte.Parse(reader.GetAttribute(1)));
                                    break;
                                case "de":
                                    // ReadElementContentAsInt consumes the whole delay element and
                                    // leaves the reader on the next node. breakOut stops the extra
                                    // Read below, which would otherwise skip that node.
                                    tempBoards[boardCurrent].QuadButtonDelay = (byte)reader.ReadElementContentAsInt();
                                    breakOut = true;
                                    break;
                                case "ma":
                                    // "Macro3" gives 3 at index 5, stored as macro index 2, which
                                    // reverses the +1 applied on export.
                                    macroCurrent = int.Parse(reader.LocalName.ToLower().Substring(5, 1)) - 1;
                                    byte[] bArray = new byte[reader.GetAttribute(0).Length / 2];
                                    for (int i = 0; i < bArray.Length; i++)
                                        bArray[i] = byte.Parse(reader.GetAttribute(0).Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                                    tempBoards[boardCurrent].MacroSet(macroCurrent, bArray);
                                    break;
                                default:
                                    break;
                            }
                            // Every other branch leaves the reader on the element it handled, so
                            // one Read moves on to the next node.
                            if (!breakOut) reader.Read();
                            else breakOut = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception, such as malformed XML, a missing attribute or a bad
                        // number, ends XML parsing and is counted.
                        Pin.errorHandler(ex.Message);
                    }
                    finally
                    {
                        // The reader is closed in finally, whether parsing ends normally or
                        // through the catch.
                        reader.Close();
                    }
                    break;
                case FileType.RAW:
                    // RAW has no import, so the boards stay as constructed and only the validation
                    // below decides the result.
                    break;
                default:
                    break;
            }

            bool returnValue = true;
            // Valid() is checked only when parsing raised no errors. It stops at the first board
            // that fails, so the result is true only if all eight pass.
            if (Pin.ErrorCount == 0)
            {
                for (int i = 1; i < 9; i++)
                {
                    returnValue = tempBoards[i].Valid();
                    if (!returnValue) break;
                }
            }
            else returnValue = false;
            // The parsed boards go back to the caller even when the result is false. The caller
            // must check the return value before using them.
            boards = tempBoards;
            return returnValue;
        }
    }
}
