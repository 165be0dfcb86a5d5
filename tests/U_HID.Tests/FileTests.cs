/*
 * Tests FileDataHandling import and export, and the Board rules they rely on, each in its own
 * temporary folder that is created per test and deleted on Dispose. A CSV or XML export must
 * import back to the same eight boards. A RAW export must hold each board's 256-byte device block.
 * Faulty import lines must be counted in Pin.ErrorCount and logged in Pin.ErrorLogFile, while the
 * good lines still load. LED validation and the round trip of macro bytes through FileData are
 * checked on a single Board.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace U_HID.Tests
{
    /// <summary>
    /// FileDataHandling's formats and the board rules they rest on.
    /// </summary>
    public class FileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own random folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FileTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Boards 1 and 8 are filled so the round trips cover both ends of the 1 to 8 range, and
        /// board 8 also gets a changed pin on plug 6 so it differs from board 1.
        /// </summary>
        private static Board[] RichBoards()
        {
            Board[] boards = Setups.Blank();
            boards[1] = Setups.Rich();
            boards[8] = Setups.Rich();
            boards[8].Plug(6).Pin(10).Function = 8;
            boards[8].Plug(6).Pin(10).Primary = 208;
            return boards;
        }

        [Theory]
        [InlineData(FileType.CSV, "boards.csv")]
        [InlineData(FileType.XML, "boards.xml")]
        public void ExportThenImportGivesTheSameBoards(FileType type, string name)
        {
            Board[] boards = RichBoards();
            string file = Path.Combine(folder, name);

            FileDataHandling.FileExport(file, boards, type);
            Board[] imported;
            Assert.True(FileDataHandling.FileImport(file, out imported, type));

            // Slot 0 is not compared, because only slots 1 to 8 hold boards.
            for (int i = 1; i < 9; i++)
            {
                Setups.AssertSame(boards[i], imported[i]);
            }
        }

        [Fact]
        public void RawExportHoldsEachBoardsDeviceBlock()
        {
            Board[] boards = RichBoards();
            string file = Path.Combine(folder, "boards.raw");

            FileDataHandling.FileExport(file, boards, FileType.RAW);

            // Only lines starting with 0x carry byte values, so other lines are skipped, and each
            // value line may hold several comma-separated bytes.
            string[] values = File.ReadAllLines(file).Where(line => line.StartsWith("0x")).SelectMany(line => line.Split(',')).ToArray();
            // Eight boards of 256 bytes each gives 2048 values.
            Assert.Equal(8 * 256, values.Length);
            for (int i = 1; i < 9; i++)
            {
                // Board i's bytes start at (i - 1) * 256, so board 3's block is values 512 to 767.
                Assert.Equal(Setups.Raw(boards, i), values.Skip((i - 1) * 256).Take(256).Select(value => Convert.ToByte(value, 16)));
            }
        }

        [Fact]
        public void ImportCountsAndLogsEachFault()
        {
            string file = Path.Combine(folder, "faulty.csv");
            // There are two bad pin lines, one with x as a byte and one with plug 12. There are
            // also two plug 0 lines giving board 2 a scale and offset for axes 3 and 4, and the
            // second of them has a scale of zz.
            File.WriteAllText(file, "Board,Plug,Pin,Byte One,Byte Two,Byte Three,Byte Four,Swop,LED,Function\n" +
                "1,1,3,x,0,9,5,0,0,Key Switch\n" +
                "1,12,3,4,0,9,5,0,0,Key Switch\n" +
                "2,0,3,16,128\n" +
                "2,0,4,zz,128\n");
            // Removing the log first means the asserts below see only this import's entries.
            File.Delete(Pin.ErrorLogFile);

            Board[] imported;
            Assert.False(FileDataHandling.FileImport(file, out imported, FileType.CSV));

            // The three faults are x as a byte, plug 12 and zz as a scale, and the good axis line
            // is not counted.
            Assert.Equal(3, Pin.ErrorCount);
            string log = File.ReadAllText(Pin.ErrorLogFile);
            Assert.Contains("Invalid pin data: 1,1,3,x,0,9,5,0,0,Key Switch", log);
            Assert.Contains("Plug 12 outside of range.", log);
            // Despite the faults, the valid axis line is still applied and sets axis 3 of board 2
            // to scale 16.
            Assert.Equal(16, imported[2].GetScale(3));

            // XML: the pin line names its own board and function; a scale that does not parse is a fault too.
            file = Path.Combine(folder, "faulty.xml");
            File.WriteAllText(file, "<Boards><board1><plug1>" +
                "<pin3 ByteOne=\"x\" ByteTwo=\"0\" ByteThree=\"9\" ByteFour=\"5\" SwopKey=\"0\" HasLED=\"0\" Function=\"Key Switch\" />" +
                "</plug1><Axis1 Scale=\"zz\" Offset=\"128\" /></board1></Boards>");

            Assert.False(FileDataHandling.FileImport(file, out imported, FileType.XML));

            // The test expects 2 here rather than 5, so each import counts its own faults: the bad
            // pin byte and the bad axis scale.
            Assert.Equal(2, Pin.ErrorCount);
            // Only the log text added after the CSV run is searched. The XML pin is reported in
            // the same comma form as a CSV line, with board and plug taken from its enclosing
            // elements.
            Assert.Contains("Invalid pin data: 1,1,3,x,0,9,5,0,0,Key Switch", File.ReadAllText(Pin.ErrorLogFile).Substring(log.Length));
            // Opening with FileShare.None throws if the import left the file open, so this checks
            // that the reader was closed.
            new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void LedMustBeLitByAnInput()
        {
            Board board = new Board(Form1.maxMacros);
            board.Plug(1).Pin(4).Function = 6;
            // The LED's Secondary points at plug 2 pin 3 through that pin's OutputOrder, but that
            // pin is not yet a switch.
            board.Plug(1).Pin(4).Secondary = board.Plug(2).Pin(3).OutputOrder;

            Assert.False(board.Valid());
            Assert.Contains("LED assigned to Plug 1 Pin 4, failed switch validation.", File.ReadAllText(Pin.ErrorLogFile));

            // Once the target pin is made a switch the board validates, and validation marks that
            // switch as having an LED.
            Setups.Switch(board.Plug(2).Pin(3), 2, KeyClass.KeyValue("A"), 0, 0, 1);
            Assert.True(board.Valid());
            Assert.True(board.Plug(2).Pin(3).HasLed);
        }

        [Fact]
        public void MacroOfKeysAndGamepadKeepsItsBytesThroughFileData()
        {
            Board board = new Board(Form1.maxMacros);
            board.MacroAdd(4, (byte)KeyClass.KeyValue("L Ctrl"));
            board.MacroAdd(4, (byte)KeyClass.KeyValue("A"));
            board.MacroAdd(4, (byte)Board.KeyValue("Gamepad 3"));

            Board loaded = new Board(Form1.maxMacros);
            // Copying FileData to a fresh board must carry the macro bytes, including the gamepad
            // entry encoded by Board.KeyValue rather than KeyClass.KeyValue.
            loaded.FileData = board.FileData;

            Assert.Equal("L Ctrl,A,Gamepad 3", loaded.MacroString(4, true));
            // An empty key name maps to 0.
            Assert.Equal(0, KeyClass.KeyValue(""));
        }
    }
}
