/*
 * Drives Form1 the way a user does, through its controls, its menus and mouse events on the board
 * panel, and checks both the stored Board array and what the simulated boards received. Each test
 * opens the form inside a BoardFolder whose arguments are the board IDs present at start, so the
 * form's device reads and writes reach that folder's boards. Ui reaches private controls and
 * fields by name, presses buttons, clicks menu items, and answers the dialogs or file pickers a
 * step raises, returning the texts those dialogs showed. Edits follow the form's own order: choose
 * a pin, pick its function, fill in the details, then Apply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace U_HID.Tests
{
    /// <summary>
    /// What a user does: Form1 shown, its controls set and its menus clicked.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Reads a private member of the form by its name, such as a designer control or a field.
        /// </summary>
        private static T Control<T>(Form1 form, string name)
        {
            return Ui.Get<T>(form, name);
        }

        /// <summary>
        /// The boards array is indexed by board ID from 1 to 8, and slot 0 is unused.
        /// </summary>
        private static Board Stored(Form1 form, int board)
        {
            return Ui.Get<Board[]>(form, "boards")[board];
        }

        private static string Status(Form1 form, string label)
        {
            return Control<ToolStripStatusLabel>(form, label).Text;
        }

        /// <summary>
        /// Picks the pin and its function radio, as the user does before filling in the details.
        /// </summary>
        private static void Choose(Form1 form, string pin, string function)
        {
            Control<ComboBox>(form, "comboPin").Text = pin;
            Control<RadioButton>(form, function).Checked = true;
        }

        /// <summary>
        /// Sets a pin up as a keyboard switch with down action index 1 and up action index 0, which
        /// the Apply test later reads back as DownAction 1.
        /// </summary>
        private static void KeySwitch(Form1 form, string pin, string key)
        {
            Choose(form, pin, "radioSwitch");
            Control<RadioButton>(form, "radioKey").Checked = true;
            Control<ComboBox>(form, "primaryText").Text = key;
            Control<ComboBox>(form, "swDownAction").SelectedIndex = 1;
            Control<ComboBox>(form, "swUpAction").SelectedIndex = 0;
        }

        [Fact]
        public void StartsWithNoBoardAttached()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                // With no board files present, the status names no board, there are no LEDs, and
                // the pin combo starts on Plug 1 Pin 3.
                Assert.Equal("Boards available: None.", Status(form, "boardsAvail"));
                Assert.Equal("LED Count = 0", Status(form, "ledCount"));
                Assert.Equal("Plug 1 Pin 3", Control<ComboBox>(form, "comboPin").Text);
            }
        }

        [Fact]
        public void StartReadsEachAttachedBoardIntoItsSlot()
        {
            using (BoardFolder boards = new BoardFolder(1, 3))
            {
                Board[] setup = Setups.Blank();
                setup[1] = Setups.Rich();
                setup[3].Plug(6).Pin(7).Function = 8;
                // Both board memories are written before the form opens, so the form's start-up
                // read is what fills slots 1 and 3.
                File.WriteAllBytes(boards.Board(1), Setups.Raw(setup, 1));
                File.WriteAllBytes(boards.Board(3), Setups.Raw(setup, 3));

                using (Form1 form = Ui.Open())
                {
                    Assert.Equal("Boards available: 1, 3. ", Status(form, "boardsAvail"));
                    // The count of 2 comes from the rich setup on board 1, the board shown at
                    // start.
                    Assert.Equal("LED Count = 2", Status(form, "ledCount"));
                    Setups.AssertSame(setup[1], Stored(form, 1));
                    Assert.Equal(8, Stored(form, 3).Plug(6).Pin(7).Function);
                }
            }
        }

        [Fact]
        public void CommandLineProgramsEveryAttachedBoardFromTheFileThenCloses()
        {
            using (BoardFolder boards = new BoardFolder(2, 5))
            {
                // The setup file is first written through Save As in a separate editor form, so
                // the command-line run reads the same format that the menu saves.
                string file = Path.Combine(boards.Folder, "setup.hid");
                Board[] setup = Setups.Blank();
                setup[5] = Setups.Rich();
                using (Form1 editor = Ui.Open())
                {
                    Ui.Set(editor, "boards", setup);
                    Ui.Answering(() => Ui.Click(editor, "mnuFileSaveAs"), file);
                }

                // Constructing the form with a file argument programs the attached boards at once,
                // before the form is shown: board 2 gets its blank setup and board 5 gets the rich
                // one.
                Form1 form = new Form1(new string[] { file });

                Setups.AssertSame(setup[5], Setups.Read(boards.Memory(5)));
                Assert.Equal(Setups.Raw(setup, 2), boards.Memory(2));
                // In this mode the form closes itself on its first activation, so raising
                // OnActivated is enough to dispose it.
                Ui.Raise(form, "OnActivated", EventArgs.Empty);
                Assert.True(form.IsDisposed);
            }
        }

        /// <summary>
        /// Samples one screen pixel of the panel after pending paints have been handled, so the
        /// form must be visible and uncovered for the colour checks to hold.
        /// </summary>
        private static Color Pixel(Control panel, int x, int y)
        {
            Application.DoEvents();
            using (Bitmap bitmap = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(panel.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
                }
                return bitmap.GetPixel(0, 0);
            }
        }

        [Fact]
        public void BoardViewNamesSelectsDescribesAndLightsPins()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                Panel panel = Control<Panel>(form, "uhidPanel");
                Pin pin = Stored(form, 1).Plug(1).Pin(5);
                pin.Nickname = "Fire";

                // Panel point 80,275 lies on Plug 1 Pin 5, and hovering there reports that pin in
                // the status bar.
                Ui.Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 80, 275, 0));
                Assert.Equal("Plug 1 Pin 5", Status(form, "plugIDDisplay"));
                // A left click selects the pin for editing and highlights it.
                Ui.Raise(panel, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 80, 275, 0));
                Assert.Equal("Plug 1 Pin 5", Control<ComboBox>(form, "comboPin").Text);
                Assert.True(pin.Highlighted);
                // A right click sets the panel tooltip to the pin's name, its function and its
                // nickname, one per line.
                Ui.Raise(panel, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 80, 275, 0));
                Assert.Equal("Plug 1 Pin 5\nDisabled\nFire", Control<ToolTip>(form, "toolTip").GetToolTip(panel));

                // Plug 7 Pin 3 is fixed like pin 1 of every plug, so it is white.
                Assert.Equal(Color.White.ToArgb(), Pixel(panel, 286, 71).ToArgb());
                // Plug 4 allows quadrature, plug 1 does not.
                Assert.Equal(Color.LightGray.ToArgb(), Pixel(panel, 336, 275).ToArgb());
                // Holding the left button at 215,160 lights the plugs that allow quadrature in
                // Azure while plug 1 stays gray, and releasing the button restores the gray.
                Ui.Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 215, 160, 0));
                Assert.Equal(Color.Azure.ToArgb(), Pixel(panel, 336, 275).ToArgb());
                Assert.Equal(Color.LightGray.ToArgb(), Pixel(panel, 62, 275).ToArgb());
                Ui.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 215, 160, 0));
                Assert.Equal(Color.LightGray.ToArgb(), Pixel(panel, 336, 275).ToArgb());
            }
        }

        [Fact]
        public void ApplyStoresTheEditAndProgramsTheBoard()
        {
            using (BoardFolder boards = new BoardFolder(1))
            using (Form1 form = Ui.Open())
            {
                // Board 1 is attached, so Apply both stores the pin and programs the board's
                // memory.
                KeySwitch(form, "Plug 2 Pin 6", "B");
                Ui.Press(form, "btnApply");

                Pin stored = Stored(form, 1).Plug(2).Pin(6);
                Assert.Equal(2, stored.Function);
                Assert.Equal(KeyClass.KeyValue("B"), stored.Primary);
                Assert.Equal(1, stored.DownAction);
                // Decoding the board's memory must give an equal pin, and Apply is then disabled
                // until the next edit.
                Assert.True(Setups.Read(boards.Memory(1)).Plug(2).Pin(6) == stored);
                Assert.False(Control<Button>(form, "btnApply").Enabled);
            }
        }

        [Fact]
        public void ApplyRefusesIncompleteInput()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                Choose(form, "Plug 1 Pin 3", "radioSwitch");
                // Each Answering call clicks OK on the dialogs raised. The first Apply fails
                // because no actions are chosen, and the second fails because the primary key is
                // empty.
                List<string> messages = Ui.Answering(() => Ui.Press(form, "btnApply"), DialogResult.OK);
                Control<RadioButton>(form, "radioKey").Checked = true;
                Control<ComboBox>(form, "swDownAction").SelectedIndex = 1;
                Control<ComboBox>(form, "swUpAction").SelectedIndex = 0;
                messages.AddRange(Ui.Answering(() => Ui.Press(form, "btnApply"), DialogResult.OK));
                // Moving to another pin while an edit is pending asks whether to store it, and
                // answering No drops the switch edit.
                messages.AddRange(Ui.Answering(() => Choose(form, "Plug 1 Pin 4", "radioLed"), DialogResult.No));
                // PC index 0 with no internal switch still counts as nothing selected, so the LED
                // Apply is refused.
                Control<ComboBox>(form, "ledPC").SelectedIndex = 0;
                messages.AddRange(Ui.Answering(() => Ui.Press(form, "btnApply"), DialogResult.OK));

                Assert.Equal(new string[] { "Both up and down actions must be selected.", "You must enter a primary key.",
                    "Store pin configuration change?", "You must select an internal switch and/or a PC number." }, messages);
                // Neither pin was stored, so both keep function 0.
                Assert.Equal(0, Stored(form, 1).Plug(1).Pin(3).Function);
                Assert.Equal(0, Stored(form, 1).Plug(1).Pin(4).Function);
            }
        }

        [Fact]
        public void QuadratureIsStoredOnBothPinsOfThePair()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                // Choosing plug 4 pin 6 with the Y axis and checkPin1 ticked stores the quadrature
                // function and axis 2 on pin 5, and marks only pin 6 as the pair's quad pin.
                Choose(form, "Plug 4 Pin 6", "radioQuadMouse");
                Control<RadioButton>(form, "quadYBtn").Checked = true;
                Control<CheckBox>(form, "checkPin1").Checked = true;
                Ui.Press(form, "btnApply");

                Board board = Stored(form, 1);
                Assert.Equal(4, board.Plug(4).Pin(5).Function);
                Assert.Equal(2, board.Plug(4).Pin(5).MouseAxis);
                Assert.True(board.Plug(4).Pin(6).QuadPin);
                Assert.False(board.Plug(4).Pin(5).QuadPin);
                Assert.True(board.Valid());

                // Giving pin 5 another function also clears its partner, so pin 6 returns to
                // function 0.
                Choose(form, "Plug 4 Pin 5", "radioAnalogAxis");
                Ui.Press(form, "btnApply");
                Assert.Equal(5, board.Plug(4).Pin(5).Function);
                Assert.Equal(0, board.Plug(4).Pin(6).Function);
            }
        }

        [Fact]
        public void LedLinksItsSwitchWhichCannotThenStopBeingOne()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                KeySwitch(form, "Plug 2 Pin 6", "C");
                Ui.Press(form, "btnApply");
                Choose(form, "Plug 1 Pin 4", "radioLed");
                // The internal switch is named by header and pin, and here J2 Pin 6 selects the
                // switch on plug 2 pin 6.
                Control<ComboBox>(form, "ledInternal").Text = "J2 Pin 6";
                Control<ComboBox>(form, "ledPC").SelectedIndex = 17;
                Ui.Press(form, "btnApply");

                Board board = Stored(form, 1);
                // The link is stored as the switch pin's OutputOrder in the LED's Secondary, and
                // the switch is flagged HasLed.
                Assert.Equal(board.Plug(2).Pin(6).OutputOrder, board.Plug(1).Pin(4).Secondary);
                Assert.Equal(17, board.Plug(1).Pin(4).PcLED);
                Assert.True(board.Plug(2).Pin(6).HasLed);
                Assert.Equal("LED Count = 1", Status(form, "ledCount"));

                Choose(form, "Plug 2 Pin 6", "radioDisabled");
                // Disabling a pin that lights an LED is refused with a message, and the pin keeps
                // its switch function 2.
                List<string> messages = Ui.Answering(() => Ui.Press(form, "btnApply"), DialogResult.OK);
                Assert.Equal(new string[] { "This pin has an LED associated with it.\n\nYou must remove the association \n before changing from a switch." }, messages);
                Assert.Equal(2, board.Plug(2).Pin(6).Function);
            }
        }

        [Fact]
        public void NicknameStaysWithItsPin()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                // Typing a nickname stores it on the selected pin straight away, and moving to
                // another pin shows that pin's own empty nickname.
                Control<ComboBox>(form, "comboPin").Text = "Plug 3 Pin 8";
                Control<TextBox>(form, "NickName").Text = "Throttle";
                Control<ComboBox>(form, "comboPin").Text = "Plug 3 Pin 9";
                Assert.Equal("", Control<TextBox>(form, "NickName").Text);
                Control<ComboBox>(form, "comboPin").Text = "Plug 3 Pin 8";

                Assert.Equal("Throttle", Control<TextBox>(form, "NickName").Text);
                Assert.Equal("Throttle", Stored(form, 1).Plug(3).Pin(8).Nickname);
            }
        }

        [Fact]
        public void BoardSelectorSwitchesTheBoardShownAndEdited()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                // Board 2's plug 1 pin 3 is changed directly, so selecting board 2 must reload the
                // pin editor from that board, where function 8 shows as the Gnd radio.
                Stored(form, 2).Plug(1).Pin(3).Function = 8;
                Control<NumericUpDown>(form, "boardSelector").Value = 2;
                Assert.True(Control<RadioButton>(form, "radioGnd").Checked);

                KeySwitch(form, "Plug 1 Pin 4", "D");
                Ui.Press(form, "btnApply");

                Assert.Equal(2, Stored(form, 2).Plug(1).Pin(4).Function);
                Assert.Equal(0, Stored(form, 1).Plug(1).Pin(4).Function);

                // An edit pending when the board changes is stored on the board it was made on.
                KeySwitch(form, "Plug 1 Pin 5", "G");
                // Answering Yes stores the pending pin on board 2 before board 1 is shown.
                List<string> messages = Ui.Answering(() => Control<NumericUpDown>(form, "boardSelector").Value = 1, DialogResult.Yes);
                Assert.Equal(new string[] { "Store pin configuration change?" }, messages);
                Assert.Equal(2, Stored(form, 2).Plug(1).Pin(5).Function);
                Assert.Equal(0, Stored(form, 1).Plug(1).Pin(5).Function);
            }
        }

        [Fact]
        public void CalibrationAppliesToTheBoardAndDefaultRestores()
        {
            using (BoardFolder boards = new BoardFolder(1))
            using (Form1 form = Ui.Open())
            {
                // Tab 1 holds the axis calibration controls, and each bar follows its up-down box.
                Control<TabControl>(form, "tabControl").SelectedIndex = 1;
                Control<NumericUpDown>(form, "axisCalibrationID").Value = 3;
                Control<TrackBar>(form, "offsetBar").Value = 100;
                Control<NumericUpDown>(form, "scaleUpDown").Value = 20;
                Control<NumericUpDown>(form, "quadDelayUpDown").Value = 7;
                Assert.Equal(100, Control<NumericUpDown>(form, "offsetUpDown").Value);
                Assert.Equal(20, Control<TrackBar>(form, "scaleBar").Value);
                // Apply programs the attached board and also stores the values in the form's own
                // board.
                Ui.Press(form, "calibrationApplyBtn");

                Board programmed = Setups.Read(boards.Memory(1));
                Assert.Equal(100, programmed.GetOffset(3));
                Assert.Equal(20, programmed.GetScale(3));
                Assert.Equal(7, programmed.QuadButtonDelay);
                Assert.Equal(100, Stored(form, 1).GetOffset(3));

                // Default resets the controls to offset 128, scale 16 and quad delay 4 without
                // storing them, and leaves Apply enabled.
                Ui.Press(form, "calibrationDefaultBtn");
                Assert.Equal(128, Control<NumericUpDown>(form, "offsetUpDown").Value);
                Assert.Equal(16, Control<TrackBar>(form, "scaleBar").Value);
                Assert.Equal(4, Control<NumericUpDown>(form, "quadDelayUpDown").Value);
                Assert.True(Control<Button>(form, "calibrationApplyBtn").Enabled);

                // Cancel on the prompt keeps the axis whose edit is pending.
                List<string> messages = Ui.Answering(() => Control<NumericUpDown>(form, "axisCalibrationID").Value = 4, DialogResult.Cancel);
                Assert.Equal(new string[] { "Changes for this axis have not been saved, continue?" }, messages);
                // Cancel leaves the selector on axis 3, so the next Apply writes the default
                // offset to axis 3.
                Assert.Equal(3, Control<NumericUpDown>(form, "axisCalibrationID").Value);
                Ui.Press(form, "calibrationApplyBtn");
                Assert.Equal(128, Stored(form, 1).GetOffset(3));
            }
        }

        private static void AddEntry(Form1 form, string entry)
        {
            // Sets the entry combo's text and presses addEntry to append that entry to the macro
            // being composed.
            Control<ComboBox>(form, "addMacroListBox").Text = entry;
            Ui.Press(form, "addEntry");
        }

        [Fact]
        public void MacroIsComposedAddedCancelledAndDeleted()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                Control<TabControl>(form, "tabControl").SelectedIndex = 2;
                ListView list = Control<ListView>(form, "macroList");
                // clearEntry drops the last entry: first Esc is removed and later R Mouse, which
                // leaves L Ctrl,A,Gamepad 3.
                Ui.Press(form, "btnNewMacro");
                AddEntry(form, "Esc");
                Ui.Press(form, "clearEntry");
                // Nothing is stored on the board until btnAddMacro is pressed.
                Assert.Equal(0, Stored(form, 1).MacrosTotal);
                AddEntry(form, "L Ctrl");
                AddEntry(form, "R Mouse");
                Ui.Press(form, "clearEntry");
                AddEntry(form, "A");
                AddEntry(form, "Gamepad 3");
                Assert.Equal("L Ctrl,A,Gamepad 3", Control<TextBox>(form, "macroText").Text);
                Ui.Press(form, "btnAddMacro");

                Assert.Equal("L Ctrl,A,Gamepad 3", Stored(form, 1).MacroString(0, true));
                Assert.Equal("L Ctrl,A,Gamepad 3", list.Items[0].SubItems[1].Text);

                // The second macro is abandoned: clearAll empties the text and btnCancel discards
                // Tab, so macro 1 stays empty.
                Ui.Press(form, "btnNewMacro");
                AddEntry(form, "Esc");
                Ui.Press(form, "clearAll");
                Assert.Equal("", Control<TextBox>(form, "macroText").Text);
                AddEntry(form, "Tab");
                Ui.Press(form, "btnCancel");
                Assert.Equal(0, Stored(form, 1).MacroCount(1));
                Assert.Equal(4, Stored(form, 1).MacrosTotal);

                // Deleting the selected row clears macro 0 on the board and removes the row from
                // the list.
                list.Items[0].Selected = true;
                Ui.Press(form, "btnDeleteMacro");
                Assert.Equal(0, Stored(form, 1).MacroCount(0));
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void NewResetsAllBoards()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                // Every slot from 1 to 8 gets the rich setup and a file name is set, so New has
                // state to reset.
                Ui.Set(form, "boards", new Board[] { null, Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich() });
                Ui.Set(form, "configFileName", "old.hid");
                Control<TabControl>(form, "tabControl").SelectedIndex = 2;
                // Switching to board 2 and back makes the form redisplay board 1's rich data,
                // which gives the LED count of 2 and fills the macro list.
                Control<NumericUpDown>(form, "boardSelector").Value = 2;
                Control<NumericUpDown>(form, "boardSelector").Value = 1;
                Assert.Equal("LED Count = 2", Status(form, "ledCount"));
                Ui.Click(form, "mnuFileNew");

                Assert.Empty(Control<ListView>(form, "macroList").Items);
                Assert.Equal("LED Count = 0", Status(form, "ledCount"));
                Assert.Equal(4, Control<NumericUpDown>(form, "quadDelayUpDown").Value);

                // Every board must equal a fresh Board built with Form1.maxMacros.
                for (int i = 1; i < 9; i++)
                {
                    Setups.AssertSame(new Board(Form1.maxMacros), Stored(form, i));
                }
                Assert.Equal("", Ui.Get<string>(form, "configFileName"));
            }
        }

        [Fact]
        public void SaveAsThenSaveWriteTheFileThatOpenLoads()
        {
            using (BoardFolder boards = new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                string file = Path.Combine(boards.Folder, "saved.hid");
                Board rich = Setups.Rich();
                // A twenty-character nickname checks that the full name survives the file.
                rich.Plug(1).Pin(3).Nickname = "Twenty characters...";
                Board[] setup = Setups.Blank();
                setup[4] = rich;
                Ui.Set(form, "boards", setup);
                // Save As records the file name, which then shows in the title after the fixed
                // caption.
                Ui.Answering(() => Ui.Click(form, "mnuFileSaveAs"), file);
                Assert.Equal("U_HID Configuration Utility   " + file, form.Text);

                KeySwitch(form, "Plug 6 Pin 10", "E");
                Ui.Press(form, "btnApply");
                // Save writes to the same file without a picker, so the file holds the edit on
                // board 1 that New then clears and Open reloads.
                Ui.Click(form, "mnuFileSave");
                Ui.Click(form, "mnuFileNew");
                Ui.Answering(() => Ui.Click(form, "mnuFileOpen"), file);

                Assert.Equal("File successfully loaded.", Status(form, "messages"));
                Setups.AssertSame(rich, Stored(form, 4));
                Assert.Equal("Twenty characters...", Stored(form, 4).Plug(1).Pin(3).Nickname);
                Assert.Equal(2, Stored(form, 1).Plug(6).Pin(10).Function);
            }
        }

        [Fact]
        public void ImportRefusesInvalidDataWithAMessage()
        {
            using (BoardFolder boards = new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                string file = Path.Combine(boards.Folder, "faulty.csv");
                // Pin 11 is out of range, so the whole import is refused.
                File.WriteAllText(file, "3,4,11,210,0,0,0,0,0,Quadrature\n");

                // Answering gives the file name to the picker and OK to the dialogs, and the
                // second text shown is the error message.
                List<string> messages = Ui.Answering(() => Ui.Click(form, "mnuFileImport"), file, DialogResult.OK);

                Assert.Equal("Invalid data, see error log for details.", messages[1]);
                Assert.Contains("Pin 11 outside of range.", File.ReadAllText(Pin.ErrorLogFile));
                // After the refused import the editor still takes edits, so a new function choice
                // enables Apply.
                Control<RadioButton>(form, "radioGnd").Checked = true;
                Assert.True(Control<Button>(form, "btnApply").Enabled);
            }
        }

        [Fact]
        public void ProgramWritesEveryAttachedBoard()
        {
            using (BoardFolder boards = new BoardFolder(2, 7))
            using (Form1 form = Ui.Open())
            {
                // All slots get data, but only boards 2 and 7 are attached, and Program must write
                // both, including board 7's extra pin.
                Ui.Set(form, "boards", new Board[] { null, Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich(), Setups.Rich() });
                Stored(form, 7).Plug(5).Pin(9).Function = 8;
                Stored(form, 7).Plug(5).Pin(9).Primary = 208;
                Ui.Click(form, "mnuFileProgram");

                Assert.Equal("Boards successfully programed.", Status(form, "messages"));
                Setups.AssertSame(Stored(form, 2), Setups.Read(boards.Memory(2)));
                Setups.AssertSame(Stored(form, 7), Setups.Read(boards.Memory(7)));
            }
        }

        [Fact]
        public void AssignIdRenumbersOnlyASingleBoard()
        {
            using (BoardFolder boards = new BoardFolder(1))
            using (Form1 form = Ui.Open())
            {
                // With one board attached, the Assign 6 menu renumbers it and the status then
                // lists only board 6.
                Ui.Click(form, "mnuFileAssign6");

                Assert.Equal("Boards available: 6. ", Status(form, "boardsAvail"));
                Assert.Equal("Programming complete.", Status(form, "messages"));

                // Once a second board is attached, assignment is refused and no board 3 file
                // appears.
                boards.Attach(2);
                Assert.True(WaitFor(form, "Boards available: 2, 6. "));
                List<string> messages = Ui.Answering(() => Ui.Click(form, "mnuFileAssign3"), DialogResult.OK);
                Assert.Equal(new string[] { "Can assign ID only when a single device is attached." }, messages);
                Assert.False(File.Exists(boards.Board(3)));
            }
        }

        [Fact]
        public void UpgradeGoesOnlyToASingleBoardWithIdOne()
        {
            using (BoardFolder boards = new BoardFolder(2))
            using (Form1 form = Ui.Open())
            {
                // The only board has ID 2, so the upgrade is refused, and the second dialog
                // explains why.
                List<string> messages = Ui.Answering(() => Ui.Click(form, "mnuFileUpgrade"), DialogResult.OK, DialogResult.OK);
                Assert.Equal("Can not upgrade the firmware, board ID is not set to 1.", messages[1]);

                // After this direct write to board 2, the upgrade is accepted with a single dialog
                // and completes.
                Ui.Get<DeviceManager>(form, "deviceManager").WriteToDevice(2, new byte[] { 0x51, 0xdd, 0, 0 });
                messages = Ui.Answering(() => Ui.Click(form, "mnuFileUpgrade"), DialogResult.OK);
                Assert.Single(messages);
                Assert.Equal("Upgrade complete.", Status(form, "messages"));
            }
        }

        [Fact]
        public void ViewSwitchShowsTheShiftOption()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                Choose(form, "Plug 1 Pin 3", "radioSwitch");
                // The swap option stays hidden until the View Switch menu is clicked, which shows
                // and enables it.
                Assert.False(Control<CheckBox>(form, "swopKey").Visible);
                Ui.Click(form, "mnuViewSwitch");
                Assert.True(Control<CheckBox>(form, "swopKey").Visible);
                Assert.True(Control<CheckBox>(form, "swopKey").Enabled);
            }
        }

        [Fact]
        public void HelpAboutOpensTheAboutBox()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                List<string> titles = Ui.Answering(() => Ui.Click(form, "aboutUHIDConfigurationUtilityToolStripMenuItem"), DialogResult.OK);
                Assert.Equal(new string[] { "About U_HID Configuration Utility" }, titles);
            }
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksToSave()
        {
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                KeySwitch(form, "Plug 1 Pin 3", "F");
                Ui.Press(form, "btnApply");

                // Cancel on the save prompt keeps the form open, and No then closes it without
                // saving.
                List<string> messages = Ui.Answering(() => form.Close(), DialogResult.Cancel);
                Assert.Equal(new string[] { "Do you want to save changes?" }, messages);
                Assert.False(form.IsDisposed);
                Ui.Answering(() => form.Close(), DialogResult.No);
                Assert.True(form.IsDisposed);
            }
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                // A nickname loaded with its pin is no change; one typed in is.
                Stored(form, 1).Plug(1).Pin(4).Nickname = "Loaded";
                Control<ComboBox>(form, "comboPin").Text = "Plug 1 Pin 4";
                // Loading a nickname with its pin leaves dataAvailable false, but typing one sets
                // it, so closing asks to save.
                Assert.False(Ui.Get<bool>(form, "dataAvailable"));
                Control<TextBox>(form, "NickName").Text = "Typed";
                Assert.Equal(new string[] { "Do you want to save changes?" }, Ui.Answering(() => form.Close(), DialogResult.Cancel));
            }
            using (new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                // A macro set directly on the board and then deleted through the list also counts
                // as an unsaved change.
                Stored(form, 1).MacroSet(0, new byte[] { (byte)KeyClass.KeyValue("B") });
                Control<TabControl>(form, "tabControl").SelectedIndex = 2;
                Control<ListView>(form, "macroList").Items[0].Selected = true;
                Ui.Press(form, "btnDeleteMacro");
                Assert.Equal(new string[] { "Do you want to save changes?" }, Ui.Answering(() => form.Close(), DialogResult.Cancel));
            }
        }

        [Fact]
        public void BoardsPluggedInAndOutUpdateTheStatusBar()
        {
            using (BoardFolder boards = new BoardFolder())
            using (Form1 form = Ui.Open())
            {
                // The form notices boards arriving and leaving without any user action, and
                // WaitFor polls until the status shows it.
                boards.Attach(4);
                Assert.True(WaitFor(form, "Boards available: 4. "));
                File.Delete(boards.Board(4));
                Assert.True(WaitFor(form, "Boards available: None."));
            }
        }

        /// <summary>
        /// Pumps the message loop every 20 ms for up to ten seconds until the boards label shows
        /// the given status, and returns whether it did.
        /// </summary>
        private static bool WaitFor(Form1 form, string status)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (Status(form, "boardsAvail") != status && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return Status(form, "boardsAvail") == status;
        }
    }
}
