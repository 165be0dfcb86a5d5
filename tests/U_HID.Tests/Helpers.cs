/*
 * Test helpers that drive the U_HID form without real devices. BoardFolder makes a temporary
 * folder of empty files, one per board ID, and points the UHID_BOARDS environment variable at it.
 * Ui reaches Form1's private controls by reflection and answers its modal dialogs from a timer.
 * Setups builds board configurations, turns them into raw memory through DeviceManager and back
 * through DataLoad, and compares two boards. A test typically opens a BoardFolder, opens the form,
 * presses buttons inside Answering, then reads a board file with Memory and checks it through
 * Setups.Read and AssertSame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace U_HID.Tests
{
    /// <summary>
    /// A temporary UHID_BOARDS folder with simulated boards attached under the given IDs.
    /// </summary>
    class BoardFolder : IDisposable
    {
        /// <summary>
        /// A random name under the temp path keeps repeated or concurrent runs from sharing board
        /// files.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public BoardFolder(params int[] ids)
        {
            Directory.CreateDirectory(Folder);
            foreach (int id in ids)
            {
                Attach(id);
            }
            // The variable is process-wide, so Dispose clears it; otherwise later tests would
            // still see this deleted folder.
            Environment.SetEnvironmentVariable("UHID_BOARDS", Folder);
        }

        public string Board(int id)
        {
            return Path.Combine(Folder, id.ToString());
        }

        public void Attach(int id)
        {
            // Writes an empty file, so attaching an ID that already exists truncates that board's
            // memory to zero bytes.
            File.WriteAllBytes(Board(id), new byte[0]);
        }

        public byte[] Memory(int id)
        {
            return File.ReadAllBytes(Board(id));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("UHID_BOARDS", null);
            // Recursive delete removes the board files along with the folder.
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Reaches Form1's controls and handlers, and answers the dialogs it opens.
    /// </summary>
    static class Ui
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static FieldInfo Field(object target, string name)
        {
            FieldInfo field = null;
            // GetField with DeclaredOnly finds only fields declared on that exact type, so the
            // loop climbs base types until one declares the field; a name no type declares ends in
            // an exception once BaseType passes object and becomes null.
            for (Type type = target.GetType(); field == null; type = type.BaseType)
            {
                field = type.GetField(name, Private | BindingFlags.DeclaredOnly);
            }
            return field;
        }

        public static T Get<T>(object target, string name)
        {
            // The field's value must be a T, or the cast throws.
            return (T)Field(target, name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        /// <summary>
        /// Form1 started with no argument, and shown.
        /// </summary>
        public static Form1 Open()
        {
            // An empty argument array is the "no argument" start.
            Form1 form = new Form1(new string[0]);
            form.Show();
            // Pumps pending messages so the form's show-time handling has run before the test
            // touches its controls.
            Application.DoEvents();
            return form;
        }

        public static void Press(Form1 form, string button)
        {
            Button control = Get<Button>(form, button);
            // PerformClick does nothing on a disabled button, so this assertion makes that case
            // fail the test instead of passing silently.
            Xunit.Assert.True(control.Enabled, button + " is disabled");
            control.PerformClick();
        }

        /// <summary>
        /// Raises an event the way a user's action does, through the control's protected On... method.
        /// </summary>
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            MethodInfo method = null;
            // Same base-type walk as Field, since protected On... methods are usually declared on
            // Control, not on the control's own type.
            for (Type type = control.GetType(); method == null; type = type.BaseType)
            {
                method = type.GetMethod(onEvent, Private | BindingFlags.DeclaredOnly);
            }
            method.Invoke(control, new object[] { e });
        }

        public static void Click(Form1 form, string menuItem)
        {
            Get<ToolStripMenuItem>(form, menuItem).PerformClick();
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens gets the next answer, and the dialog's message
        /// (or title) is returned in order. A DialogResult closes the dialog with it; a file dialog is
        /// answered with a path, as if typed in and confirmed.
        /// </summary>
        public static List<string> Answering(Action action, params object[] answers)
        {
            List<string> texts = new List<string>();
            // This WinForms timer ticks through the message loop, and a modal dialog runs its own
            // loop, so ticks keep arriving while ShowDialog blocks the action.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    if (dialog.Modal && dialog.Visible)
                    {
                        // A dialog with a private msgbox_text field reports that text; any other
                        // dialog reports its title.
                        FieldInfo message = dialog.GetType().GetField("msgbox_text", Private);
                        texts.Add(message != null ? (string)message.GetValue(dialog) : dialog.Text);
                        // Answers are used in order; with two answers, a third dialog gets Cancel.
                        object answer = texts.Count <= answers.Length ? answers[texts.Count - 1] : DialogResult.Cancel;
                        if (answer is string)
                        {
                            // The file dialog's form holds its FileDialog in an owner field; the
                            // path is typed into the name box and the open/save button is clicked.
                            FileDialog files = Get<FileDialog>(dialog, "owner");
                            Get<ComboBox>(files, "fileNameComboBox").Text = (string)answer;
                            Get<Button>(files, "openSaveButton").PerformClick();
                        }
                        else
                        {
                            // Setting DialogResult on a modal form closes it with that result.
                            dialog.DialogResult = (DialogResult)answer;
                        }
                        // Only one dialog is answered per tick; a dialog it opens is handled on a
                        // later tick.
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposed in finally so the timer stops even if the action throws.
                timer.Dispose();
            }
            return texts;
        }
    }

    /// <summary>
    /// Board setups built and compared through the project's own classes.
    /// </summary>
    static class Setups
    {
        public static Board[] Blank()
        {
            // Index 0 stays null so that boards are indexed by their IDs 1 to 8.
            Board[] boards = new Board[9];
            for (int i = 1; i < 9; i++)
            {
                boards[i] = new Board(Form1.maxMacros);
            }
            return boards;
        }

        /// <summary>
        /// Arguments map in order to Function, Primary, Secondary, UpAction and DownAction.
        /// </summary>
        public static void Switch(Pin pin, int function, int primary, int secondary, int up, int down)
        {
            pin.Function = function;
            pin.Primary = primary;
            pin.Secondary = secondary;
            pin.UpAction = up;
            pin.DownAction = down;
        }

        /// <summary>
        /// A board holding every function, shift, both quadrature modes, calibration, delay and macros.
        /// </summary>
        public static Board Rich()
        {
            Board board = new Board(Form1.maxMacros);
            Switch(board.Plug(1).Pin(3), 1, 32, 2, 4, 1);
            Switch(board.Plug(1).Pin(4), 2, KeyClass.KeyValue("R Win"), KeyClass.KeyValue("A"), 3, -1);
            board.Plug(1).Pin(4).SwopKey = true;
            Switch(board.Plug(1).Pin(5), 3, 3, -1, 0, 2);
            Switch(board.Plug(1).Pin(6), 3, 0, 1, 1, 1);
            Switch(board.Plug(7).Pin(10), 2, KeyClass.KeyValue("Num ="), 0, 2, 2);
            // Each pass sets one pin of two pairs: Plug 4 pins 5 and 6, and Plug 5 pins 3 and 4.
            // For pin 5, Plug 4 Pin 5 gets QuadPin true and Plug 5 Pin 3 false; for pin 6 the
            // flags flip, so the two pairs mark opposite pins.
            foreach (int pin in new int[] { 5, 6 })
            {
                board.Plug(4).Pin(pin).Function = 4;
                board.Plug(4).Pin(pin).MouseAxis = 18;
                board.Plug(4).Pin(pin).QuadPin = pin == 5;
                board.Plug(5).Pin(pin - 2).Function = 4;
                board.Plug(5).Pin(pin - 2).MouseAxis = 4;
                board.Plug(5).Pin(pin - 2).QuadPin = pin == 6;
            }
            board.Plug(2).Pin(3).Function = 5;
            board.Plug(2).Pin(3).AxisNumber = 8;
            board.Plug(2).Pin(4).Function = 6;
            // Secondary takes Plug 1 Pin 3's OutputOrder, so it must be set after that pin is
            // configured above.
            board.Plug(2).Pin(4).Secondary = board.Plug(1).Pin(3).OutputOrder;
            board.Plug(2).Pin(4).PcLED = 19;
            board.Plug(2).Pin(5).Function = 6;
            board.Plug(2).Pin(5).PcLED = 1;
            board.LEDs = 2;
            board.Plug(3).Pin(3).Function = 7;
            board.Plug(3).Pin(3).Primary = 209;
            board.Plug(3).Pin(4).Function = 8;
            board.Plug(3).Pin(4).Primary = 208;
            board.SetOffset(3, 100);
            board.SetScale(3, 20);
            board.QuadButtonDelay = 9;
            board.MacroSet(0, new byte[] { (byte)KeyClass.KeyValue("L Shift"), (byte)KeyClass.KeyValue("B") });
            board.MacroSet(3, new byte[] { (byte)Board.KeyValue("Gamepad 32"), (byte)Board.KeyValue("L Mouse") });
            return board;
        }

        public static byte[] Raw(Board[] boards, int id)
        {
            byte[] raw;
            // The raw memory image for the board with this ID comes back through the out
            // parameter.
            new DeviceManager().GetRawData(id, boards, out raw);
            return raw;
        }

        public static Board Read(byte[] memory)
        {
            Board board = new Board(Form1.maxMacros);
            // Assigning DataLoad loads the board from the given memory bytes.
            board.DataLoad = memory;
            return board;
        }

        public static void AssertSame(Board expected, Board actual)
        {
            // Compares plugs 1 to 7 and pins 3 to 10 with Pin's == operator; each failure names
            // the plug and pin.
            for (int plug = 1; plug < 8; plug++)
            {
                for (int pin = 3; pin < 11; pin++)
                {
                    Xunit.Assert.True(expected.Plug(plug).Pin(pin) == actual.Plug(plug).Pin(pin), string.Format("Plug {0} Pin {1}", plug, pin));
                }
            }
            // Calibration, quad button delay and macros
            Xunit.Assert.Equal(expected.FileData, actual.FileData);
            // LEDs is compared on its own, after the FileData check.
            Xunit.Assert.Equal(expected.LEDs, actual.LEDs);
        }
    }
}
