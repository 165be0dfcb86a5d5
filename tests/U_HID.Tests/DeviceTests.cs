/*
 * Exercises DeviceManager against simulated boards held in a temporary BoardFolder: a full program
 * and read-back round trip, lookup and reassignment of a board ID, failure on a removed board, and
 * the Debugging helper. Test parallelization is turned off for the whole test assembly, so tests
 * that share the static Pin.ErrorLogFile and Pin.ErrorCount run one at a time.
 */
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace U_HID.Tests
{
    /// <summary>
    /// DeviceManager with the simulated boards of stubs/CyUSB.
    /// </summary>
    public class DeviceTests
    {
        [Fact]
        public void ProgrammedBoardReadsBackEveryFunction()
        {
            using (new BoardFolder(2))
            {
                Board[] boards = Setups.Blank();
                boards[2] = Setups.Rich();
                DeviceManager manager = new DeviceManager();
                manager.Initialize();
                byte[] raw;
                // GetRawData fills raw with board 2's device block built from the boards array,
                // and the write below sends exactly these bytes.
                manager.GetRawData(2, boards, out raw);

                Assert.True(manager.WriteToDevice(2, raw));
                Assert.True(manager.ReadConfiguration(2));

                // Reading back must return the same bytes that were written, and decoding them
                // must give back the board that was programmed.
                Assert.Equal(raw, manager.InputReportBuffer);
                Setups.AssertSame(boards[2], Setups.Read(manager.InputReportBuffer));
            }
        }

        [Fact]
        public void BoardsAreFoundByIdAndAssignIdMovesOne()
        {
            using (BoardFolder boards = new BoardFolder(1))
            {
                DeviceManager manager = new DeviceManager();
                manager.Initialize();
                Assert.True(manager.FindTheHid(1));
                Assert.False(manager.FindTheHid(2));

                // After this write, the asserts below expect the board to answer only to ID 5, and
                // board 5's file to exist.
                Assert.True(manager.WriteToDevice(1, new byte[] { 0x55, 0xdd, 0, 0 }));

                Assert.True(manager.FindTheHid(5));
                Assert.False(manager.FindTheHid(1));
                Assert.True(File.Exists(boards.Board(5)));
            }
        }

        [Fact]
        public void AnUnpluggedBoardFailsToWriteAndRead()
        {
            using (BoardFolder boards = new BoardFolder(1))
            {
                DeviceManager manager = new DeviceManager();
                manager.Initialize();
                // Deleting the board's file after Initialize has run simulates unplugging the
                // board.
                File.Delete(boards.Board(1));

                Assert.False(manager.WriteToDevice(1, new byte[] { 0x59, 0xdd, 0, 0 }));
                Assert.False(manager.ReadFromDevice(1));
            }
        }

        [Fact]
        public void DebuggingSwallowsAFailedApiCall()
        {
            // Off Windows kernel32 is missing: the failure is swallowed and the buffer returned as built.
            Assert.Equal(new string('\0', 129), new Debugging().ResultOfAPICall("FormatMessage"));
        }
    }
}
