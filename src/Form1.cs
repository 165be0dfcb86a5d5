/*
 * Edits the settings of up to eight boards, held as Board objects in boards[1..8], and writes them
 * to attached devices and to files. Choosing a pin, through comboPin or a left click on the panel,
 * rebuilds the working copy pinData from the stored pin. Highlight and EnableBoxes then load the
 * controls from it. Each control handler writes into pinData through ValidateData, whose
 * comparison with the stored pin enables Apply. btnApply_Click checks the edit, writes it into
 * boards, and reprograms the board if one with that ID is attached. The updating flag is set while
 * code itself changes controls, so their change handlers do not write back into pinData.
 */
using System;

using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace U_HID
{
    public partial class Form1 : Form
    {
        #region Data Members

        /// <summary>
        /// Caption for every message box; mnuFileNew_Click also restores the window title to it.
        /// </summary>
        private const string applicationName = "U_HID Configuration Utility";

        /// <summary>
        /// ID of the board shown, 1 to 8, taken from boardSelector and used as the index into
        /// boards.
        /// </summary>
        private int boardNumber = 1;

        /// <summary>
        /// Nine slots so that a board ID can be used as the index directly. The constructor and
        /// mnuFileNew_Click fill only slots 1 to 8.
        /// </summary>
        private Board[] boards = new Board[9];

        /// <summary>
        /// lastPlug and lastPin name the pin that Highlight last marked. Highlight copies thisPlug
        /// and thisPin into them, so after a selection they name the current pin, which
        /// btnApply_Click writes to.
        /// </summary>
        private int lastPlug = 1;

        private int lastPin = 3;

        /// <summary>
        /// Number of stored macro slots per board. The index maxMacros itself is used as a scratch
        /// slot for the macro being built in the editor.
        /// </summary>
        public const int maxMacros = 30;

        /// <summary>
        /// Working copy of the selected pin. Edits go here, and the stored pin changes only in
        /// btnApply_Click.
        /// </summary>
        private Pin pinData;

        /// <summary>
        /// Key codes for a key switch, taken from the key combos through KeyClass.KeyValue. 0 means
        /// no key, and Apply rejects a key switch whose primary code is 0.
        /// </summary>
        private int primaryKeyCode;

        private int secondaryKeyCode;

        /// <summary>
        /// Plug and pin parsed from comboPin's text. The stored pin they name is what pinData is
        /// compared against.
        /// </summary>
        private int thisPlug = 1;

        private int thisPin = 3;

        /// <summary>
        /// Empty until a file is opened or saved. Save stays disabled while it is empty, so the
        /// first save has to go through Save As.
        /// </summary>
        private string configFileName = "";

        /// <summary>
        /// Set by every change to stored data and cleared by a successful save. Form1_FormClosing
        /// asks about saving only when it is set.
        /// </summary>
        private bool dataAvailable;

        /// <summary>
        /// The axis whose calibration the offset and scale boxes hold.
        /// </summary>
        private decimal calibrationAxis = 1;

        /// <summary>
        /// Lets Form1_Activated reselect the first pin once, on the first activation only.
        /// </summary>
        private bool startUp = true;

        /// <summary>
        /// While true, the control handlers leave pinData and the Apply button alone. Methods that
        /// set it also clear it before they return, and comboPin_SelectedIndexChanged always ends
        /// with it false.
        /// </summary>
        private bool updating;

        /// <summary>
        /// Set when the program is started with a file argument. The first activation then closes
        /// the form.
        /// </summary>
        private bool shutdown;

        #endregion


        #region Construction


        /// <summary>
        /// A file argument gives a batch run: the file is loaded, every attached board is
        /// programmed from it, and the form closes on activation. Without an argument, every
        /// attached board's current configuration is read into its Board slot.
        /// </summary>
        public Form1(string[] args)
        {
            InitializeComponent();
            // Key codes from 4 up are offered, and codes whose text is empty are skipped. A list
            // position is therefore not a key code, and the code is recovered from the text with
            // KeyClass.KeyValue.
            for (int i = 4; i < KeyClass.KeyCount; i++)
            {
                if (KeyClass.KeyText(i) != "")
                {
                    primaryText.Items.Add(KeyClass.KeyText(i));
                    secondaryText.Items.Add(KeyClass.KeyText(i));
                }
            }
            try
            {
                // Slot 0 is never filled here.
                for (int i = 1; i < 9; i++)
                {
                    boards[i] = new Board(maxMacros);
                }
                comboPin.SelectedIndex = 0;
                quadratureButtonList.SelectedIndex = 0;

                deviceManager = new DeviceManager();
                // Device arrival and removal only refresh the status-bar list. They do not reload
                // any Board.
                deviceManager.OnDeviceAdded += new DeviceManager.DeviceEventDelegate(OnDeviceAdded);
                deviceManager.OnDeviceRemoved += new DeviceManager.DeviceEventDelegate(OnDeviceRemoved);
                deviceManager.Initialize();
                DisplayHids();
                // IDs 1 to 8 that answered FindTheHid, in ascending order.
                ArrayList ids = FindHids();
                if (args.Length != 0)
                {
                    if (File.Exists(args[0]))
                    {
                        // The bool that LoadFile returns is not checked here. Every attached board
                        // is programmed from whatever boards holds afterwards.
                        FileDataHandling.LoadFile(args[0], out boards);
                        if (ids.Count > 0)
                        {
                            foreach (int id in ids)
                            {
                                ProgramDevice(id);
                            }
                        }
                    }
                    // Set whether or not the file existed, so a run with an argument always ends
                    // at the first activation.
                    shutdown = true;
                }
                else
                {
                    foreach (int id in ids)
                    {
                        if (deviceManager.ReadConfiguration(id))
                        {
                            // A board whose read fails keeps the empty configuration created
                            // above.
                            boards[id].DataLoad = deviceManager.InputReportBuffer;
                        }
                    }
                    // Shows board 1's count, since boardNumber starts at 1.
                    ledCount.Text = "LED Count = " + boards[boardNumber].LEDs.ToString();
                }
            }
            catch
            {
                // Any exception in the block ends startup reading here, and the only sign of it is
                // this status text.
                messages.Text = "Failed to configure/read boards";

            }
        }

        private void OnDeviceRemoved() { DisplayHids(); }

        private void OnDeviceAdded() { DisplayHids(); }

        private DeviceManager deviceManager;

        #endregion


        /// <summary>
        /// Writes the IDs of attached boards to the status bar, for example "Boards available: 1,
        /// 3." or "Boards available: None.".
        /// </summary>
        private void DisplayHids()
        {
            ArrayList detectedIDs = FindHids();
            System.Text.StringBuilder s = new System.Text.StringBuilder("Boards available: ");
            if (detectedIDs.Count > 0)
            {
                foreach (int id in detectedIDs)
                {
                    if (id == -1)
                    {
                        s.Append("unassigend, ");
                    }
                    else
                    {
                        s.Append(id.ToString() + ", ");
                    }
                }
                // Turns the trailing ", " into ". ". For "Boards available: 1, 3, " the index
                // Length - 2 is the final comma, which gives "Boards available: 1, 3. ".
                s.Replace(',', '.', s.Length - 2, 1);
            }
            else
            {
                s.Append("None.");
            }
            boardsAvail.Text = s.ToString();
        }

        /// <summary>
        /// Probes each possible ID 1 to 8 through FindTheHid and collects the ones that answer, as
        /// boxed ints.
        /// </summary>
        private ArrayList FindHids()
        {
            ArrayList devs = new ArrayList(8);
            for (int i = 1; i < 9; i++)
            {
                if (deviceManager.FindTheHid(i))
                    {
                    devs.Add(i);
                }
            }
            return devs;
        }

        /// <summary>
        /// Builds the raw image for one board from boards, writes it, reads the configuration back
        /// and compares the two. Returns true only if the write and read succeed and every compared
        /// byte matches. IDs outside 1 to 8 return false without any device call.
        /// </summary>
        private bool ProgramDevice(int device)
        {
            byte[] rawData = null;
            bool result = false;
            if (device > 0 && device < 9)
            {
                deviceManager.GetRawData(device, boards, out rawData);
                if (deviceManager.WriteToDevice(device, rawData))
                {
                    result = deviceManager.ReadConfiguration(device);
                    if (result)
                    {
                        // Only bytes 4 through 191 are compared, and the first mismatch stops the
                        // loop with result false.
                        for (int i = 4; i < 192; i++)
                        {
                            result = rawData[i] == deviceManager.InputReportBuffer[i];
                            if (!result)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // The status text is cleared in every outcome, so callers set their own status after
            // the call.
            messages.Text = "";
            return result;
        }

        /// <summary>
        /// Check if any cnages have been made to the current pin's configuration
        /// </summary>
        private bool ValidateData()
        {
            // Functions 1 to 3 are the three switch kinds, and only they keep the shift-key flag.
            // With the shift key, the actions are forced to up = 3 and down = -1, the same values
            // that swopKey_CheckedChanged puts in the combos. For function 0, SwopKey ends false
            // and the actions are copied from the combos.
            if (pinData.Function < 4)
            {
                pinData.SwopKey = (pinData.Function > 0 && pinData.Function < 4) ? swopKey.Checked : false;
                pinData.UpAction = (pinData.SwopKey ? 3 : swUpAction.SelectedIndex);
                pinData.DownAction = (pinData.SwopKey ? -1 : swDownAction.SelectedIndex);
            }
            // Copies the controls belonging to the chosen function into pinData. Quadrature sets
            // only QuadPin here, because MouseAxis is written by the quadrature radio and list
            // handlers.
            switch (pinData.Function)
            {
                case 0://disabled
                    pinData.disable();
                    break;
                case 1:// gamepad switch
                    pinData.Primary = (int)primaryNumeric.Value;
                    pinData.Secondary = (int)secondaryNumeric.Value;
                    break;
                case 2:
                    pinData.Primary = primaryKeyCode;
                    pinData.Secondary = secondaryKeyCode;
                    break;
                case 3:// mouse switch
                    pinData.Primary = primaryCombo.SelectedIndex;
                    pinData.Secondary = secondaryCombo.SelectedIndex;
                    break;
                case 4:// mouse quad
                    if (quadratureMouseRadio.Checked)
                    {
                        pinData.QuadPin = checkPin1.Checked;
                    }
                    break;
                case 5:// analog axis
                    pinData.Secondary = 0;
                    pinData.AxisNumber = Convert.ToByte(axisNumber.Value);
                    break;
                case 6:// led
                    if (ledInternal.SelectedIndex != 0)
                    {
                        // Parses an item of the form "J{plug} Pin {pin}". Character 1 is the plug
                        // digit and the text from index 7 is the pin. "J2 Pin 10" gives plug 2 and
                        // pin 10, which become 1 and 7, so Secondary takes outputArray[1 * 8 + 7],
                        // entry 15.
                        int plug = byte.Parse(ledInternal.Text.Substring(1, 1)), pin = byte.Parse(ledInternal.Text.Substring(7, ledInternal.Text.Length - 7));
                        plug--;
                        pin -= 3;
                        pinData.Secondary = Plug.outputArray[plug * 8 + pin];
                    }
                    else
                    {
                        pinData.Secondary = 0;
                    }
                    // SelectedIndex -1 means nothing is chosen, and PcLED keeps its earlier value.
                    if (ledPC.SelectedIndex != -1)
                    {
                        pinData.PcLED = (byte)ledPC.SelectedIndex;
                    }
                    break;
                case 7:// 5 volts
                    pinData.Secondary = 0;
                    // The +5V and ground functions store fixed codes in Primary, 209 and 208, and
                    // clear Secondary.
                    pinData.Primary = 209;
                    break;
                case 8:// ground
                    pinData.Secondary = 0;
                    pinData.Primary = 208;
                    break;
            }

            // Every caller assigns this result to btnApply.Enabled.
            return (boards[boardNumber].Plug(thisPlug).Pin(thisPin) != pinData);
        }

        /// <summary>
        /// Loads the controls for pinData. Each function radio is enabled by one bit of Option: 1,
        /// 2, 8, 16, 32, 64 or 128, with bit 4 unused. For example, Option 3 enables only Disabled
        /// and Switch. Values are read from the stored pin unless the function was just changed.
        /// </summary>
        private void EnableBoxes()
        {
            radioDisabled.Enabled = (pinData.Option & 1) == 1;
            radioSwitch.Enabled = (pinData.Option & 2) == 2;
            radioQuadMouse.Enabled = (pinData.Option & 8) == 8;
            radioAnalogAxis.Enabled = (pinData.Option & 16) == 16;
            radioLed.Enabled = (pinData.Option & 32) == 32;
            radio5Volts.Enabled = (pinData.Option & 64) == 64;
            radioGnd.Enabled = (pinData.Option & 128) == 128;
            // True when the user has switched function. The stored values belong to the old
            // function, so defaults are shown instead.
            bool newPin = (boards[boardNumber].Plug(thisPlug).Pin(thisPin).Function != pinData.Function);
            ShowSwop(pinData.SwopKey, false);
            // Setting the text raises NickName_TextChanged. That handler writes the same name back
            // into the stored pin and, when updating is set, does not count it as a change.
            NickName.Text = boards[boardNumber].Plug(thisPlug).Pin(thisPin).Nickname;

            switch (pinData.Function)
            {
                case 0://disabled
                    radioDisabled.Checked = true;
                    fcnAxis.Enabled = false;
                    fcnLED.Enabled = false;
                    fcnMouse.Enabled = false;
                    fcnSwitch.Enabled = false;
                    break;
                case 1:// gamepad switch
                case 2://key switch
                case 3:// mouse switch
                    if (pinData.Function == 1)//gamepad
                    {
                        radioGamepad.Checked = true;
                        // The defaults 1 and 0 are the minimum values of the two numeric boxes.
                        primaryNumeric.Value = newPin ? 1 : boards[boardNumber].Plug(thisPlug).Pin(thisPin).Primary;
                        secondaryNumeric.Value = newPin ? 0 : boards[boardNumber].Plug(thisPlug).Pin(thisPin).Secondary;
                    }
                    else if (pinData.Function == 2)//key
                    {
                        radioKey.Checked = true;
                        primaryKeyCode = newPin ? 0 : boards[boardNumber].Plug(thisPlug).Pin(thisPin).Primary;
                        secondaryKeyCode = newPin ? 0 : boards[boardNumber].Plug(thisPlug).Pin(thisPin).Secondary;
                        if (primaryKeyCode == 0)
                        {
                            primaryText.SelectedIndex = -1;
                        }
                        else
                        {
                            // Setting Text selects the matching entry, and
                            // primaryText_SelectedIndexChanged then sets primaryKeyCode again from
                            // that text.
                            primaryText.Text = KeyClass.KeyText(primaryKeyCode);
                        }
                        if (secondaryKeyCode == 0)
                        {
                            secondaryText.SelectedIndex = -1;
                        }
                        else
                        {
                            secondaryText.Text = KeyClass.KeyText(secondaryKeyCode);
                        }
                    }
                    else//mouse
                    {
                        radioMouse.Checked = true;
                        // A stored mouse value is used directly as the index into the four-entry
                        // button list.
                        primaryCombo.SelectedIndex = newPin ? -1 : boards[boardNumber].Plug(thisPlug).Pin(thisPin).Primary;
                        secondaryCombo.SelectedIndex = newPin ? -1 : boards[boardNumber].Plug(thisPlug).Pin(thisPin).Secondary;
                    }
                    swopKey.Checked = pinData.SwopKey;
                    // After a function change both actions are left blank, so Apply refuses until
                    // the user picks both.
                    swUpAction.SelectedIndex = (newPin ? -1 : pinData.UpAction);
                    swDownAction.SelectedIndex = (newPin ? -1 : pinData.DownAction);
                    radioSwitch.Checked = true;
                    fcnAxis.Enabled = false;
                    fcnLED.Enabled = false;
                    fcnMouse.Enabled = false;
                    fcnSwitch.Enabled = true;
                    break;
                case 4:// mouse quadrature
                    // Values of 16 and up are button-pair mode, stored as 16 plus the pair's list
                    // index. For example, 18 selects " 5 - 6". Lower values select the X, Y or Z
                    // axis as 0, 2 or 4, which match those radios' tags.
                    if (pinData.MouseAxis > 15)
                    {
                        quadratureButtonRadio.Checked = true;
                        quadratureButtonList.SelectedIndex = pinData.MouseAxis - 16;
                    }
                    else
                    {
                        // All three are cleared first, so a value other than 0, 2 or 4 leaves no
                        // axis checked.
                        quadXBtn.Checked = false;
                        quadYBtn.Checked = false;
                        quadZBtn.Checked = false;
                        quadratureMouseRadio.Checked = true;
                        switch (pinData.MouseAxis)
                        {
                            case 0://x
                                quadXBtn.Checked = true;
                                break;
                            case 2://y
                            quadYBtn.Checked = true;
                            break;
                            case 4://z
                            quadZBtn.Checked = true;
                            break;
                        }
                        checkPin1.Checked = pinData.QuadPin;
                    }
                    radioQuadMouse.Checked = true;
                    fcnAxis.Enabled = false;
                    fcnLED.Enabled = false;
                    fcnMouse.Enabled = true;
                    fcnSwitch.Enabled = false;
                    break;
                case 5:// analog axis
                    axisNumber.Value = boards[boardNumber].Plug(thisPlug).Pin(thisPin).AxisNumber;
                    radioAnalogAxis.Checked = true;
                    fcnAxis.Enabled = true;
                    fcnLED.Enabled = false;
                    fcnMouse.Enabled = false;
                    fcnSwitch.Enabled = false;
                    break;
                case 6:// led
                    // The switch list is rebuilt before selecting, because it depends on which
                    // pins are currently switches.
                    PopulateLED();
                    if (boards[boardNumber].Plug(thisPlug).Pin(thisPin).Secondary != 0)
                    {
                        // Reverses the mapping in ValidateData: index modulo 8 plus 3 gives the
                        // pin, and index divided by 8 plus 1 gives the plug. Index 15 gives plug
                        // 2, pin 10, which is "J2 Pin 10".
                        int pin = Array.IndexOf(Plug.outputArray, boards[boardNumber].Plug(thisPlug).Pin(thisPin).Secondary);
                        int LEDpin = pin % 8 + 3;
                        int LEDplug = pin / 8 + 1;
                        ledInternal.Text = string.Format("J{0} Pin {1}", LEDplug, LEDpin);
                    }
                    else
                    {
                        ledInternal.SelectedIndex = 0;
                    }
                    // ledPC's entries are ordered so that the index equals the stored PcLED value.
                    // Index 0 is "No".
                    ledPC.SelectedIndex = boards[boardNumber].Plug(thisPlug).Pin(thisPin).PcLED;
                    radioLed.Checked = true;
                    fcnAxis.Enabled = false;
                    fcnLED.Enabled = true;
                    fcnMouse.Enabled = false;
                    fcnSwitch.Enabled = false;
                    break;
                case 7:// 5 volts
                    radio5Volts.Checked = true;
                    fcnAxis.Enabled = false;
                    fcnLED.Enabled = false;
                    fcnMouse.Enabled = false;
                    fcnSwitch.Enabled = false;
                    break;
                case 8:// ground
                    radioGnd.Checked = true;
                    fcnAxis.Enabled = false;
                    fcnLED.Enabled = false;
                    fcnMouse.Enabled = false;
                    fcnSwitch.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Offers "No" and then, in plug order, every pin on plugs 1 to 7, pins 3 to 10, whose
        /// function is a switch kind (1 to 3). An LED can only be tied to a switch pin.
        /// </summary>
        private void PopulateLED()
        {
            ledInternal.Items.Clear();
            ledInternal.Items.Add("No");
            ledInternal.SelectedIndex = 0;
            for (int plug = 1; plug < 8; plug++)
            {
                for (int pin = 3; pin < 11; pin++)
                {
                    if (boards[boardNumber].Plug(plug).Pin(pin).Function > 0 && boards[boardNumber].Plug(plug).Pin(pin).Function < 4)
                    {
                        ledInternal.Items.Add(string.Format("J{0} Pin {1}", plug, pin));
                    }
                }
            }
        }
        #region Event Handlers

        /// <summary>
        /// Moves the highlight from the previous pin to the current one, reloads the controls, and
        /// then records the current pin as last. EnableBoxes reads thisPlug and thisPin, so the
        /// order does not change what it loads.
        /// </summary>
        private void Highlight()
        {
            boards[boardNumber].Plug(lastPlug).Pin(lastPin).Highlighted = false;
            boards[boardNumber].Plug(lastPlug).Pin(lastPin).PaintPin(uhidPanel, true);
            boards[boardNumber].Plug(thisPlug).Pin(thisPin).Highlighted = true;
            boards[boardNumber].Plug(thisPlug).Pin(thisPin).PaintPin(uhidPanel, false);
            EnableBoxes();
            lastPlug = thisPlug;
            lastPin = thisPin;
        }

        /// <summary>
        /// Right-clicking on a pin shows a tooltip made of the status text set by MouseMove plus
        /// the pin's own tooltip. Left-clicking a different pin selects it by giving comboPin the
        /// same "Plug n Pin m" text. The selection then goes through comboPin_SelectedIndexChanged
        /// like a choice made in the list.
        /// </summary>
        private void u_HIDImage_MouseClick(object sender, MouseEventArgs e)
        {
            messages.Text = "";
            foreach (Plug plug in boards[boardNumber].Plugs)
            {
                if (plug.Contains(e.X, e.Y))
                {
                    // PinNumber is read from the plug that Contains matched. Values of 1 or less
                    // get no tooltip.
                    if (e.Button == MouseButtons.Right && plug.PinNumber > 1)
                    {
                        string tip = plugIDDisplay.Text + plug.Pin(plug.PinNumber).ToolTip;
                        toolTip.SetToolTip(uhidPanel, tip);
                    }
                    if (lastPlug != plug.PlugNumber || lastPin != plug.PinNumber)
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            comboPin.Text = plugIDDisplay.Text;
                            return;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the pin under the cursor in the status bar, or clears it. toolTip_Popup uses an
        /// empty text to block tooltips.
        /// </summary>
        private void u_HIDImage_MouseMove(object sender, MouseEventArgs e)
        {
            plugIDDisplay.Text = "";
            foreach (Plug plug in boards[boardNumber].Plugs)
            {
                if (plug.Contains(e.X, e.Y))
                {
                    plugIDDisplay.Text = string.Format("Plug {0} Pin {1}", plug.PlugNumberChar, plug.PinNumber);
                    break;
                }
            }
        }

        /// <summary>
        /// Runs with updating set, so the control changes made while loading the new pin do not
        /// count as edits. Index -1 skips the body. Callers set -1 and then 0 to force a reload
        /// even when index 0 was already selected.
        /// </summary>
        private void comboPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            updating = true;
            if (comboPin.SelectedIndex != -1)
            {
                if (btnApply.Enabled)
                {
                    // btnApply_Click does nothing while updating is set, so the flag is dropped
                    // just for that call and set again afterwards.
                    if (System.Windows.Forms.MessageBox.Show("Store pin configuration change?", applicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        updating = false;
                        btnApply_Click(sender, new EventArgs());
                        updating = true;
                    }
                }
                if (mnuViewSwitch.Checked)
                {
                    // Unticking runs mnuViewSwitch_CheckedChanged, which lays out the shift option
                    // for the pin being left.
                    mnuViewSwitch.Checked = false;
                }
                btnApply.Enabled = false;
                // Fixed positions in the item text: in "Plug 3 Pin 10", character 5 is '3' and the
                // text from index 11 is "10".
                thisPlug = int.Parse(comboPin.Text[5].ToString());
                thisPin = int.Parse(comboPin.Text.Substring(11, comboPin.Text.Length - 11));
                // pinData is rebuilt from the stored pin each time a pin is chosen, so any edit
                // not applied above is dropped here.
                pinData = new Pin(boards[boardNumber].Plug(thisPlug).Pin(thisPin));
                Highlight();
            }
            updating = false;
        }

        /// <summary>
        /// Shared by every function radio and, through radioGamepad_CheckedChanged, by the three
        /// switch-kind radios. Each radio's Tag is its function number. Unchecking also raises the
        /// event, so only the newly checked radio is acted on.
        /// </summary>
        private void radioDisabled_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton r = (RadioButton)sender;
            if (r.Checked && !updating)
            {
                updating = true;
                pinData.Function = Convert.ToByte(r.Tag);
                EnableBoxes();
                btnApply.Enabled = ValidateData();
                updating = false;
            }
        }

        /// <summary>
        /// Repaints only the pins whose area meets the clip rectangle. It then draws the colour
        /// legend: nine 14-pixel swatches 16 pixels apart starting at (210, 94), each labelled in
        /// white 20 pixels to the right, and a tenth, hatched swatch for the shift key.
        /// </summary>
        private void u_HIDImage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            for (int i = 1; i < 8; i++)
            {
                for (int j = 1; j < 11; j++)
                {
                    if (e.ClipRectangle.IntersectsWith(boards[boardNumber].Plug(i).Pin(j).PinCoordinates))
                    {
                        boards[boardNumber].Plug(i).Pin(j).PaintPin(uhidPanel, true);
                    }
                }
            }
            // The legend is drawn on a Graphics obtained from CreateGraphics, not on e.Graphics.
            // It and the brush are disposed at the end of the method.
            System.Drawing.Graphics graphics = uhidPanel.CreateGraphics();
            System.Drawing.SolidBrush brush = new SolidBrush(Color.White);
            System.Drawing.Rectangle r = new Rectangle(210, 94, 140, 198);

            if (e.ClipRectangle.IntersectsWith(r))
            {
                r.Width = 14; r.Height = 14;
                string msg = "Disabled";
                Font fnt = new Font("Arial", 11);

                for (int i = 0; i < 9; i++)
                {
                    switch (i)
                    {
                        case 0:// disabled
                            brush.Color = Color.LightGray;
                            break;
                        case 1:// gamepad switch
                            brush.Color = Color.Aquamarine;
                            msg = "Game Pad Switch";
                            break;
                        case 2:
                            brush.Color = Color.PaleGreen;
                            msg = "Key Switch";
                            break;
                        case 3:
                            brush.Color = Color.PeachPuff;
                            msg = "Mouse Button";
                            break;
                        case 4:
                            brush.Color = Color.Yellow;
                            msg = "Quadrature";
                            break;
                        case 5:
                            brush.Color = Color.Violet;
                            msg = "Analog Axis";
                            break;
                        case 6:
                            brush.Color = Color.BlueViolet;
                            msg = "LED";
                            break;
                        case 7:
                            brush.Color = Color.Orange;
                            msg = "5 Volts";
                            break;
                        case 8:// ground
                            brush.Color = Color.RoyalBlue;
                            msg = "Ground";
                            break;
                    }
                    graphics.FillRectangle(brush, r);
                    // Each swatch uses the function's colour, and the label after it is drawn in
                    // white.
                    brush.Color = Color.White;
                    graphics.DrawString(msg, fnt, brush, r.X + 20, r.Y - 1);
                    r.Y += 16;
                }
                // After the nine rows, r.Y is 94 + 9 × 16 = 238, the tenth row.
                System.Drawing.Drawing2D.HatchBrush hbrush = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.Trellis, Color.White);
                graphics.FillRectangle(hbrush, r);
                brush.Color = Color.White;
                graphics.DrawString("UHID Shift Key", fnt, brush, r.X + 20, r.Y);
                hbrush.Dispose();
                fnt.Dispose();
            }
            brush.Dispose();
            graphics.Dispose();

        }

        #endregion

        #region Calibration Controls

        /// <summary>
        /// Each pair of bar and number box keeps the other in step. Setting the other's Value
        /// raises its handler once, which writes back the same value, and that raises no further
        /// event. ValidateCalibration therefore runs twice for a single change.
        /// </summary>
        private void scaleUpDown_ValueChanged(object sender, EventArgs e)
        {
            scaleBar.Value = Convert.ToInt32(scaleUpDown.Value);
            ValidateCalibration();
        }

        private void scaleBar_ValueChanged(object sender, EventArgs e)
        {
            scaleUpDown.Value = scaleBar.Value;
            ValidateCalibration();
        }

        private void offsetUpDown_ValueChanged(object sender, EventArgs e)
        {
            offsetBar.Value = Convert.ToInt32(offsetUpDown.Value);
            ValidateCalibration();
        }

        private void offsetBar_ValueChanged(object sender, EventArgs e)
        {
            offsetUpDown.Value = offsetBar.Value;
            ValidateCalibration();
        }

        /// <summary>
        /// Stores the offset and scale for the selected axis and the board-wide pulse length. It
        /// then marks the data unsaved and programs the board if one with this ID is attached.
        /// </summary>
        private void calibrationApplyBtn_Click(object sender, EventArgs e)
        {
            byte id = Convert.ToByte(axisCalibrationID.Value);
            boards[boardNumber].SetOffset(id, Convert.ToByte(offsetUpDown.Value));
            boards[boardNumber].SetScale(id, Convert.ToByte(scaleUpDown.Value));
            boards[boardNumber].QuadButtonDelay = (int)quadDelayUpDown.Value;
            dataAvailable=true;
            // Save stays disabled until a file name exists.
            mnuFileSave.Enabled = configFileName.Length != 0;
            if (deviceManager.FindTheHid(boardNumber))
            {
                ProgramDevice(boardNumber);
            }
            calibrationApplyBtn.Enabled = false;
        }

        /// <summary>
        /// Setting the three values raises their handlers, and the Apply button is then enabled
        /// whether or not anything changed.
        /// </summary>
        private void calibrationDefaultBtn_Click(object sender, EventArgs e)
        {
            offsetUpDown.Value = 128;
            scaleUpDown.Value = 16;
            quadDelayUpDown.Value = 4;
            calibrationApplyBtn.Enabled = true;
        }

        /// <summary>
        /// Loads the stored calibration for the newly chosen axis. When unsaved changes exist and
        /// the user cancels, the control steps back to the axis whose values the boxes keep, and
        /// that step returns here without asking again.
        /// </summary>
        private void axisCalibrationID_ValueChanged(object sender, EventArgs e)
        {
            // updating is set when tabControl_SelectedIndexChanged calls this method. The prompt
            // is then skipped and the stored values are reloaded.
            if (!updating && calibrationApplyBtn.Enabled)
            {
                // For example: the boxes hold axis 2 with unsaved edits and the user picks 3.
                // Cancel sets the control back to 2. That change re-enters this method, where
                // Value equals calibrationAxis, so it returns at once. OK goes on and loads axis
                // 3, dropping the edits.
                if (axisCalibrationID.Value == calibrationAxis || System.Windows.Forms.MessageBox.Show("Changes for this axis have not been saved, continue?", applicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    axisCalibrationID.Value = calibrationAxis;
                    return;
                }
            }

            // Recorded before the boxes are loaded. The boxes' change handlers compare against the
            // stored values of this axis, and Apply is cleared explicitly afterwards.
            calibrationAxis = axisCalibrationID.Value;
            byte id = Convert.ToByte(axisCalibrationID.Value);
            offsetUpDown.Value = boards[boardNumber].GetOffset(id);
            scaleUpDown.Value = boards[boardNumber].GetScale(id);
            calibrationApplyBtn.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Shared change handler for most of the detail controls. It recomputes the Apply state
        /// unless the code itself is loading the controls.
        /// </summary>
        private void gamepadNumber_ValueChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                btnApply.Enabled = ValidateData();
            }
        }

        private void reverseAxis_CheckedChanged(object sender, EventArgs e)
        {
            calibrationApplyBtn.Enabled = true;
        }

        private void boardSelector_ValueChanged(object sender, EventArgs e)
        {
            // Offers a pending pin edit while boardNumber still names the board it was made on.
            comboPin_SelectedIndexChanged(sender, e);
            // Set for the repaint and LED-count work. The forced comboPin reselect below clears it
            // again.
            updating = true;
            int prevBoard = boardNumber;
            boardNumber = (int)boardSelector.Value;
            // if any buttons are highlighted for previous board, change them to the new board
            for (int plug = 1; plug < 8; plug++)
            {
                for (int pin = 3; pin < 11; pin++)
                {

                    // A highlight left on the old board is removed, and that pin is redrawn from
                    // the new board. Other pins are redrawn only where the two boards' colours
                    // differ.
                    if (boards[prevBoard].Plug(plug).Pin(pin).Highlighted)
                    {
                        boards[prevBoard].Plug(plug).Pin(pin).Highlighted = false;
                        boards[boardNumber].Plug(plug).Pin(pin).PaintPin(uhidPanel, true);
                    }
                    // repaint the pins whose colour differs on the new board
                    else if (boards[prevBoard].Plug(plug).Pin(pin).BackColour != boards[boardNumber].Plug(plug).Pin(pin).BackColour)
                    {
                        boards[boardNumber].Plug(plug).Pin(pin).PaintPin(uhidPanel, true);
                    }
                }
            }
            // Counts above 16 are shown in red.
            if (boards[boardNumber].LEDs > 16)
            {
                ledCount.ForeColor = Color.Red;
            }
            else
            {
                ledCount.ForeColor = Color.Black;
            }
            ledCount.Text = "LED Count = " + boards[boardNumber].LEDs.ToString();
            quadDelayUpDown.Value = boards[boardNumber].QuadButtonDelay;
            // Going through -1 forces comboPin's handler to run even when index 0 was already
            // selected, so pinData is reloaded from the new board.
            comboPin.SelectedIndex = -1;
            comboPin.SelectedIndex = 0;
            // Refreshes the macro list and calibration boxes for the new board.
            tabControl_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Programs each attached board in ID order, processing window messages so that the status
        /// text shows between boards. The first failure stops the run.
        /// </summary>
        private void mnuFileProgram_Click(object sender, EventArgs e)
        {
            DisplayHids();
            ArrayList detectedIDs = FindHids();
            if (detectedIDs.Count > 0)
            {
                System.Text.StringBuilder s = new System.Text.StringBuilder(24);
                foreach (int id in detectedIDs)
                {
                    messages.Text = string.Format("Programming  board {0}.", id);
                    System.Windows.Forms.Application.DoEvents();
                    if (!ProgramDevice(id))
                    {
                        // Because of the break, s holds a single ID. With ID 3 the status becomes
                        // "Board 3 failed to program.". s.Length == 1 holds for any single-digit
                        // ID.
                        s.Append(s.Length==0? id.ToString(): ", "+id.ToString());
                        break;
                    }
                }
                if (s.Length == 0)
                {
                    // One board gives "Board successfully programed.", and several give "Boards
                    // ...".
                    messages.Text = string.Format("Board{0} successfully programed.", (detectedIDs.Count == 1 ? "" : "s"));
                }
                else
                {
                    messages.Text = string.Format("Board{0} {1} failed to program.", (s.Length == 1 ? "" : "s"), s.ToString());
                }
            }
        }

        #region File menu

        /// <summary>
        /// Does nothing unless the file already exists. For each board 1 to 8 it writes 28 bytes
        /// for each pin 3 to 10 on plugs 1 to 7, which is 56 × 28 = 1568 bytes, followed by the
        /// board's own FileData. mnuFileSaveAs_Click writes the same layout.
        /// </summary>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            if (File.Exists(configFileName))
            {
                using (FileStream fs = new FileStream(configFileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    for (int i = 1; i < 9; i++)
                    {
                        for (int plug = 1; plug < 8; plug++)
                        {
                            for (int pin = 3; pin < 11; pin++)
                            {
                                fs.Write(boards[i].Plug(plug).Pin(pin).FileData, 0, 28);
                            }
                        }
                        fs.Write(boards[i].FileData, 0, boards[i].FileData.Length);
                    }
                    fs.Close();
                    dataAvailable = false;
                    mnuFileSave.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Takes the new name before writing, so later saves go to this file and the window title
        /// shows it.
        /// </summary>
        private void mnuFileSaveAs_Click(object sender, EventArgs e)
        {
            saveFileDialog.Title = "Save As";
            saveFileDialog.Filter = "U_HID files (*.hid) | *.hid";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                configFileName = saveFileDialog.FileName;
                this.Text = "U_HID Configuration Utility   " + configFileName;
                using (FileStream fs = new FileStream(configFileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    for (int i = 1; i < 9; i++)
                    {
                        for (int plug = 1; plug < 8; plug++)
                        {
                            for (int pin = 3; pin < 11; pin++)
                            {
                                fs.Write(boards[i].Plug(plug).Pin(pin).FileData, 0, 28);
                            }
                        }
                        fs.Write(boards[i].FileData, 0, boards[i].FileData.Length);
                    }
                    fs.Close();
                    dataAvailable = false;
                    mnuFileSave.Enabled = false;
                }
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs with updating set throughout. If LoadFile reports failure, boards and the file name
        /// are left unchanged, but the view is still reset to board 1 and its first pin.
        /// </summary>
        private void mnuFileOpen_Click(object sender, EventArgs e)
        {
            updating = true;
            openFileDialog.Title = "Open";
            openFileDialog.Filter = "U_HID Files(*.hid)|*.hid";

            try
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    btnApply.Enabled = false;
                    Board[] b;
                    if (FileDataHandling.LoadFile(openFileDialog.FileName, out b))
                    {
                        boards = b;
                        messages.Text = "File successfully loaded.";
                        configFileName = openFileDialog.FileName;
                        this.Text = "U_HID Configuration Utility   " + configFileName;
                    }
                    boardSelector.Value = 1;
                    // Called directly because setting Value raises no event when board 1 is
                    // already selected. When it does change, the handler runs twice.
                    boardSelector_ValueChanged(sender, e);
                    comboPin.SelectedIndex = -1;
                    comboPin.SelectedIndex = 0;
                    uhidPanel.Invalidate();
                }
            }
            catch (Exception ex)
            {
                // An exception from the dialog or the load is shown only in the status bar.
                messages.Text = ex.Message;
            }
            updating = false;
        }

        #endregion

        /// <summary>
        /// Shift-key mode fixes the up action at index 3, "Pulse Primary", and clears and locks the
        /// down action. These are the same values ValidateData forces. Unticking restores the
        /// stored actions of the current pin, and the down action is restored only if it is blank.
        /// </summary>
        private void swopKey_CheckedChanged(object sender, EventArgs e)
        {
            if (swopKey.Checked)
            {
                swDownAction.SelectedIndex = -1;
                swDownAction.Enabled = false;
                swDownLabel.Enabled = false;
                swUpAction.SelectedIndex = 3;
                swUpAction.Enabled = false;
                swUpLabel.Enabled = false;
            }
            else
            {
                if (swDownAction.SelectedIndex == -1)
                {
                    swDownAction.SelectedIndex = boards[boardNumber].Plug(lastPlug).Pin(lastPin).DownAction;
                }
                swDownAction.Enabled = true;
                swDownLabel.Enabled = true;
                swUpAction.SelectedIndex = boards[boardNumber].Plug(lastPlug).Pin(lastPin).UpAction;
                swUpAction.Enabled = true;
                swUpLabel.Enabled = true;
            }
            gamepadNumber_ValueChanged(sender, e);
        }

        /// <summary>
        /// The value controls of the three kinds share the same positions, so exactly one pair is
        /// made visible. Focus moves only on a user change. Both the unchecked and the newly
        /// checked radio raise this event, so the layout follows whichever is checked, not the
        /// sender.
        /// </summary>
        private void radioGamepad_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioGamepad.Checked)
            {
                this.primaryNumeric.Visible = true;
                this.secondaryNumeric.Visible = true;
                this.primaryText.Visible = false;
                this.secondaryText.Visible = false;
                this.primaryCombo.Visible = false;
                this.secondaryCombo.Visible = false;
                if (!updating)
                {
                    this.primaryNumeric.Focus();
                }
            }
            else if (this.radioKey.Checked)
            {
                this.primaryNumeric.Visible = false;
                this.secondaryNumeric.Visible = false;
                this.primaryText.Visible = true;
                this.secondaryText.Visible = true;
                this.primaryCombo.Visible = false;
                this.secondaryCombo.Visible = false;
                if (!updating)
                {
                    this.primaryText.Focus();
                }
            }
            else
            {
                this.primaryNumeric.Visible = false;
                this.secondaryNumeric.Visible = false;
                this.primaryText.Visible = false;
                this.secondaryText.Visible = false;
                this.primaryCombo.Visible = true;
                this.secondaryCombo.Visible = true;
                if (!updating)
                {
                    this.primaryCombo.Focus();
                }
            }
            // Passes the radio on, so its Tag of 1, 2 or 3 becomes pinData.Function.
            this.radioDisabled_CheckedChanged(sender, e);
        }

        private void toolTip_Popup(object sender, PopupEventArgs e)
        {
            // Blocks the tooltip when the cursor is not over a pin.
            e.Cancel = plugIDDisplay.Text.Length == 0;
        }

        /// <summary>
        /// Replaces all eight boards with empty ones and forgets the file name. updating ends false
        /// because the comboPin reselect at the end clears it.
        /// </summary>
        private void mnuFileNew_Click(object sender, EventArgs e)
        {
            updating = true;
            this.Text = applicationName;
            configFileName = "";
            for (int i = 1; i < 9; i++)
            {
                boards[i] = new Board(maxMacros);
            }
            primaryKeyCode = 0;
            secondaryKeyCode = 0;
            // boardSelector's event is raised only if the value really changes, so the handler is
            // called directly for the case where board 1 was already selected, and the repaint
            // below covers the pins.
            boardSelector.Value = 1;
            boardSelector_ValueChanged(sender, e);
            for (int i = 1; i < 8; i++)
            {
                for (int j = 3; j < 11; j++)
                {
                    boards[boardNumber].Plug(i).Pin(j).PaintPin(uhidPanel, true);
                }
            }
            comboPin.SelectedIndex = -1;
            comboPin.SelectedIndex = 0;

        }

        #region Combo box color drawing routines

        /// <summary>
        /// Owner-drawn item. Entries after "No" are parsed as "J{plug} Pin {pin}", and a switch
        /// that already drives an LED is drawn in bold. Items are drawn in dim grey when the combo
        /// is disabled.
        /// </summary>
        private void ledInternal_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                Font f = e.Font;
                SolidBrush aBrush = null;
                String s = (String)ledInternal.Items[e.Index];
                if (ledInternal.Enabled)
                {
                    aBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                }
                else
                {
                    aBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromKnownColor(KnownColor.DimGray));
                }
                if (e.Index > 0)
                {
                    int plug = int.Parse(s[1].ToString());
                    int pin = int.Parse(s.Substring(7, s.Length - 7));
                    if (boards[boardNumber].Plug(plug).Pin(pin).HasLed)
                    {
                        f = new Font(e.Font, System.Drawing.FontStyle.Bold);
                    }
                }
                e.Graphics.DrawString(s, f, aBrush, e.Bounds);
                aBrush.Dispose();
                // Only a font created here is disposed. The event's own font is not.
                if (f != e.Font) f.Dispose();
            }
        }

        /// <summary>
        /// Every entry except "No" is drawn in bold when the last highlighted pin already has a
        /// PcLED value above 0.
        /// </summary>
        private void ledPC_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                Font f = e.Font;
                String s = (String)ledPC.Items[e.Index];
                SolidBrush aBrush = new SolidBrush(Color.Black);
                if (e.Index > 0 && boards[boardNumber].Plug(lastPlug).Pin(lastPin).PcLED > 0)
                {
                    f = new Font(e.Font, System.Drawing.FontStyle.Bold);
                }
                e.Graphics.DrawString(s, f, aBrush, e.Bounds);
                aBrush.Dispose();
                if (f != e.Font) f.Dispose();
            }

        }

        #endregion

        /// <summary>
        /// Attached to each function group box. Leaving one recomputes the Apply state.
        /// </summary>
        private void fcnSwitch_Validating(object sender, CancelEventArgs e)
        {
            if (!updating)
            {
                btnApply.Enabled = ValidateData();
            }
        }

        /// <summary>
        /// Resets whichever secondary input is visible. secondaryKeyCode is zeroed in every case,
        /// since the key combo's own handler may not run.
        /// </summary>
        private void swSecondaryClear_Click(object sender, EventArgs e)
        {
            if (secondaryNumeric.Visible)
            {
                secondaryNumeric.Value = 0;
            }
            if (secondaryCombo.Visible)
            {
                secondaryCombo.SelectedIndex = -1;
            }
            if (secondaryText.Visible)
            {
                secondaryText.Text = "";
            }
            secondaryKeyCode = 0;
            gamepadNumber_ValueChanged(sender, e);
        }

        /// <summary>
        /// Switches between two layouts of the switch group. With Show set, the rows move up to
        /// make room for the shift-key box at 140. Otherwise the box is hidden and the rows return
        /// to their designer positions. Enabled applies only when showing.
        /// </summary>
        private void ShowSwop(bool Show, bool Enabled)
        {
            if (Show)
            {
                radioGamepad.Top = 10;
                radioKey.Top = 10;
                radioMouse.Top = 10;

                primaryLabel.Top = 37;
                primaryNumeric.Top = 34;
                primaryText.Top = 34;
                primaryCombo.Top = 33;

                secondaryLabel.Top = 63;
                secondaryNumeric.Top = 60;
                secondaryText.Top = 60;
                secondaryCombo.Top = 59;
                swSecondaryClear.Top = 60;

                swDownLabel.Top = 88;
                swDownAction.Top = 85;

                swUpLabel.Top = 116;
                swUpAction.Top = 113;

                swopKey.Top = 140;
                swopKey.Visible = true;
                swopKey.Enabled = Enabled;
            }
            else
            {
                swopKey.Visible = false;

                swUpAction.Top = 127;
                swUpLabel.Top = 130;

                swDownAction.Top = 97;
                swDownLabel.Top = 100;

                swSecondaryClear.Top = 70;
                secondaryCombo.Top = 69;
                secondaryText.Top = 70;
                secondaryNumeric.Top = 70;
                secondaryLabel.Top = 73;

                primaryCombo.Top = 41;
                primaryText.Top = 42;
                primaryNumeric.Top = 42;
                primaryLabel.Top = 45;

                radioMouse.Top = 16;
                radioKey.Top = 16;
                radioGamepad.Top = 16;

            }
        }

        /// <summary>
        /// A tick shows the shift option and makes it editable. Removing the tick shows it only if
        /// the current pin already uses it, and then read-only.
        /// </summary>
        private void mnuViewSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (mnuViewSwitch.Checked)
            {
                ShowSwop(mnuViewSwitch.Checked, true);
            }
            else
            {
                ShowSwop(pinData.SwopKey, false);
            }
        }

        /// <summary>
        /// The dialog's FilterIndex, 1 for CSV and 2 for XML in this filter, is cast to FileType.
        /// The import error count is reset before the load. On failure, boards keep their current
        /// data.
        /// </summary>
        private void mnuFileImport_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = "Import";
            openFileDialog.Filter = "CSV Files (*.csv)|*.csv|XML Files (*.xml)|*.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Pin.ErrorCount = 0;
                updating = true;

                Board[] b;
                if (FileDataHandling.FileImport(openFileDialog.FileName, out b, (FileType)openFileDialog.FilterIndex))
                {
                    boards = b;
                    boardNumber = 1;
                    // boardNumber is set first, so if this raises boardSelector_ValueChanged, that
                    // handler treats board 1 of the new data as the previous board.
                    boardSelector.Value = 1;
                    for (int plug = 1; plug < 7; plug++)
                    {
                        for (int pin = 3; pin < 11; pin++)
                        {
                            boards[boardNumber].Plug(plug).Pin(pin).PaintPin(uhidPanel, true);
                        }
                    }
                    if (boards[boardNumber].LEDs > 16)
                    {
                        ledCount.ForeColor = Color.Red;
                    }
                    else
                    {
                        ledCount.ForeColor = Color.Black;
                    }
                    ledCount.Text = "LED Count = " + boards[boardNumber].LEDs.ToString();
                    comboPin.SelectedIndex = -1;
                    comboPin.SelectedIndex = 0;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Invalid data, see error log for details.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                updating = false;
            }
        }

        /// <summary>
        /// FilterIndex 1 to 3 follows the order CSV, XML, RAW in this filter and is cast to
        /// FileType. The pin is reselected afterwards to reload the controls.
        /// </summary>
        private void mnuFileExport_Click(object sender, EventArgs e)
        {
            saveFileDialog.Title = "Export";
            saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|XML Files (*.xml)|*.xml|RAW Files (*.raw)|*.raw";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileDataHandling.FileExport(saveFileDialog.FileName, boards, (FileType)saveFileDialog.FilterIndex);
                comboPin.SelectedIndex = -1;
                comboPin.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shared by all eight ID items, whose Tags are "1" to "8". This works only with exactly
        /// one board attached. The command is four bytes: the Tag plus 0x50 (ID 3 sends 0x53), then
        /// 0xdd, then two zeros. The write result is not checked; the status list is refreshed
        /// afterwards.
        /// </summary>
        private void mnuFileAssign1_Click(object sender, EventArgs e)
        {
            updating = true;
            DisplayHids();
            ArrayList detectedIDs = FindHids();
            if (detectedIDs.Count == 1)
            {
                ToolStripMenuItem m = (ToolStripMenuItem)sender;
                byte[] buffer = new byte[4];
                buffer[0] = (byte)(Convert.ToByte(m.Tag) + 0x50);
                buffer[1] = 0xdd;
                buffer[2] = 0x00;
                buffer[3] = 0x00;
                messages.Text = "Assigning ID.";
                System.Windows.Forms.Application.DoEvents();
                deviceManager.WriteToDevice((int)detectedIDs[0], buffer);
                DisplayHids();
                messages.Text = "Programming complete.";
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Can assign ID only when a single device is attached.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            updating = false;

        }

        /// <summary>
        /// Converts the chosen text back into a key code, because list positions are not key codes.
        /// </summary>
        private void primaryText_SelectedIndexChanged(object sender, EventArgs e)
        {
            primaryKeyCode = KeyClass.KeyValue(primaryText.Text);
            gamepadNumber_ValueChanged(sender, e);
        }

        private void secondaryText_SelectedIndexChanged(object sender, EventArgs e)
        {
            secondaryKeyCode = KeyClass.KeyValue(secondaryText.Text);
            gamepadNumber_ValueChanged(sender, e);
        }

        private void NickName_TextChanged(object sender, EventArgs e)
        {
            // Written straight into the stored pin, with no Apply step. It also fires while
            // EnableBoxes loads a pin's nickname, which is no change.
            boards[boardNumber].Plug(thisPlug).Pin(thisPin).Nickname = NickName.Text;
            // A change made while loading a pin is not counted as unsaved.
            if (!updating)
            {
                dataAvailable = true;
                mnuFileSave.Enabled = configFileName.Length != 0;
            }
        }

        /// <summary>
        /// Selects the whole name on entry, so typing replaces it.
        /// </summary>
        private void NickName_Enter(object sender, EventArgs e)
        {
            NickName.SelectAll();
        }

        /// <summary>
        /// Requires confirmation, with Cancel as the default button, and then exactly one attached
        /// board whose ID is 1. It sends the four-byte command 0xff, 0xdd, 0, 0 and resets the view
        /// to board 1 and its first pin.
        /// </summary>
        private void mnuFileUpgrade_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Before upgrading the firmware, please ensure only one board is connected \nand the board ID is set to #1. The board will be reset and a driver installation \nwill be required. \n\nThe driver is located in the U-HID Configuration Utility install folder.\nAfter the driver has installed, run the UHID_Firmware_Upgrade program.\n\nAre you sure you wish to upgrade the firmware?", applicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                updating = true;
                ArrayList detectedIDs = FindHids();
                if (detectedIDs.Count == 1)
                {
                    int id=(int)detectedIDs[0];
                    if (id == 1)
                    {
                        messages.Text = "Upgrading firmware.";
                        System.Windows.Forms.Application.DoEvents();
                        byte[] buffer = new byte[4];
                        buffer[0] = 0xff;
                        buffer[1] = 0xdd;
                        buffer[2] = 0x00;
                        buffer[3] = 0x00;
                        deviceManager.WriteToDevice(id, buffer);
                        messages.Text = "Upgrade complete.";
                        boardSelector.Value = 1;
                        comboPin.SelectedIndex = -1;
                        comboPin.SelectedIndex = 0;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Can not upgrade the firmware, board ID is not set to 1.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can only upgrade the firmware if a single board is attached.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Cleared even when the user cancels, though it was not set in that case.
            updating = false;
        }

        /// <summary>
        /// While the mouse is pressed on the legend, pins that allow that function are painted
        /// azure. The hit area covers the eight swatches from "Game Pad Switch" at y 110 down. Rows
        /// 0 to 2, the three switch kinds, all test Option bit 2; rows 3 to 7 test bits 8, 16, 32,
        /// 64 and 128.
        /// </summary>
        private void uhidPanel_MouseDown(object sender, MouseEventArgs e)
        {
            Rectangle r = new Rectangle(210, 110, 14, 126);
            if (r.Contains(e.X, e.Y))
            {
                int i = 0;
                bool set = false;
                r.Height = 14;
                for (int row = 0; row < 8; row++)
                {
                    // For example, a press at y 150 lies in 142 to 156, which is row 2, Key
                    // Switch. A press in the 2-pixel gap between swatches matches no row and
                    // leaves i at 0.
                    if (r.Contains(e.X, e.Y))
                    {
                        i = row;
                        break;
                    }
                    r.Y += 16;
                }
                for (int plug = 1; plug < 8; plug++)
                {
                    for (int pin = 1; pin < 11; pin++)
                    {
                        switch (i)
                        {
                            case 0:
                            case 1:
                            case 2:
                                set = (boards[boardNumber].Plug(plug).Pin(pin).Option & 2) == 2;
                                break;
                            case 3:
                                set = (boards[boardNumber].Plug(plug).Pin(pin).Option & 8) == 8;
                                break;
                            case 4:
                                set = (boards[boardNumber].Plug(plug).Pin(pin).Option & 16) == 16;
                                break;
                            case 5:
                                set = (boards[boardNumber].Plug(plug).Pin(pin).Option & 32) == 32;
                                break;
                            case 6:
                                set = (boards[boardNumber].Plug(plug).Pin(pin).Option & 64) == 64;
                                break;
                            case 7:
                                set = (boards[boardNumber].Plug(plug).Pin(pin).Option & 128) == 128;
                                break;
                        }
                        if (set)
                        {
                            boards[boardNumber].Plug(plug).Pin(pin).PaintPin(uhidPanel, true, Color.Azure);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores the normal colours of all pins, but only when the button is released inside
        /// this area.
        /// </summary>
        private void uhidPanel_MouseUp(object sender, MouseEventArgs e)
        {
            Rectangle r = new Rectangle(10, 94, 514, 224);
            if (r.Contains(e.X, e.Y))
            {
                for (int plug = 1; plug < 8; plug++)
                {
                    for (int pin = 1; pin < 11; pin++)
                    {
                        boards[boardNumber].Plug(plug).Pin(pin).PaintPin(uhidPanel, true);
                    }
                }
            }
        }

        private void aboutUHIDConfigurationUtilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
        }

        /// <summary>
        /// Asks only when there are unsaved changes. Yes goes to Save As when there is no file name
        /// yet, and otherwise to Save. Cancel keeps the form open.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dataAvailable)
            {
                switch (MessageBox.Show("Do you want to save changes?", applicationName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    case System.Windows.Forms.DialogResult.Yes:
                        if (configFileName.Length == 0)
                        {
                            mnuFileSaveAs_Click(sender, new EventArgs());
                        }
                        else
                        {
                            mnuFileSave_Click(sender, new EventArgs());
                        }
                        break;
                    case System.Windows.Forms.DialogResult.No:
                        break;
                    case System.Windows.Forms.DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs a set of checks, each of which shows a message and returns. It then keeps the LED
        /// links and count in step, writes the edit (or a quadrature pair) into boards, reloads
        /// pinData, marks the data unsaved, and programs the attached board with this ID.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                if (pinData.Function > 0 && pinData.Function < 4 && !pinData.SwopKey)
                {
                    // -1 means no action is selected. A shift-key pin is exempt because its
                    // actions are fixed.
                    if (pinData.DownAction == -1 || pinData.UpAction == -1)
                    {
                        System.Windows.Forms.MessageBox.Show("Both up and down actions must be selected.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        updating = false;
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                        return;
                    }
                }
                // A pin that is a switch now and would stop being one may not be changed while an
                // LED is tied to it.
                if (boards[boardNumber].Plug(thisPlug).Pin(thisPin).Function > 0 && boards[boardNumber].Plug(thisPlug).Pin(thisPin).Function < 4)
                {
                    if (pinData.Function == 0 || pinData.Function > 3)
                    {
                        if (pinData.HasLed)
                        {
                            System.Windows.Forms.MessageBox.Show("This pin has an LED associated with it.\n\nYou must remove the association \n before changing from a switch.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            updating = false;
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                            return;
                        }
                    }
                }
                switch (pinData.Function)
                {
                    case 2:// key switch
                        if (primaryKeyCode == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("You must enter a primary key.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            updating = false;
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                            return;
                        }
                        break;
                    case 3:// mouse switch
                        if (primaryCombo.SelectedIndex == -1)
                        {
                            System.Windows.Forms.MessageBox.Show("You must select a primary mouse button action.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            updating = false;
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                            return;
                        }
                        break;
                    case 6:// led
                        // Index 0 is "No" in both lists, so at least one link must be chosen.
                        if (ledInternal.SelectedIndex == 0 && ledPC.SelectedIndex == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("You must select an internal switch and/or a PC number.", applicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            updating = false;
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                            return;
                        }
                        int ledPlug, ledPin;
                        if (ledInternal.SelectedIndex != 0)
                        {
                            ledPlug = byte.Parse(ledInternal.Text.Substring(1, 1));
                            ledPin = byte.Parse(ledInternal.Text.Substring(7, ledInternal.Text.Length - 7));
                            // Marks the chosen switch as driving an LED, using the same item-text
                            // parse as ValidateData.
                            boards[boardNumber].Plug(ledPlug).Pin(ledPin).HasLed = true;
                        }
                        if (pinData.Secondary != boards[boardNumber].Plug(thisPlug).Pin(thisPin).Secondary)
                        {
                            // Finds the switch the LED used before. When the old Secondary was 0,
                            // IndexOf gives -1, which maps to plug 1 pin 2 (-1 % 8 + 3 = 2, -1 / 8
                            // + 1 = 1). That pin's HasLed is cleared only if its OutputOrder
                            // equals 0.
                            int index = Array.IndexOf(Plug.outputArray, boards[boardNumber].Plug(thisPlug).Pin(thisPin).Secondary);
                            ledPin = index % 8 + 3;
                            ledPlug = index / 8 + 1;
                            if (boards[boardNumber].Plug(thisPlug).Pin(thisPin).Secondary == boards[boardNumber].Plug(ledPlug).Pin(ledPin).OutputOrder)
                            {
                                boards[boardNumber].Plug(ledPlug).Pin(ledPin).HasLed = false;
                            }
                        }
                        // The count rises only when the pin was not already an LED.
                        if (boards[boardNumber].Plug(thisPlug).Pin(thisPin).Function != (int)pinFunction.LED)
                        {
                            boards[boardNumber].LEDs += 1;
                        }
                        break;
                }
                // lastPlug and lastPin name the selected pin here. A pin leaving the LED function
                // lowers the count and frees its switch.
                if (boards[boardNumber].Plug(lastPlug).Pin(lastPin).Function == (int)pinFunction.LED && pinData.Function != (int)pinFunction.LED)
                {
                    boards[boardNumber].LEDs -= 1;
                    if (boards[boardNumber].Plug(lastPlug).Pin(lastPin).Secondary > 0)
                    {
                        int switchIndex = Array.IndexOf(Plug.outputArray, boards[boardNumber].Plug(lastPlug).Pin(lastPin).Secondary);
                        int switchPin = switchIndex % 8 + 3;
                        int switchPlug = switchIndex / 8 + 1;
                        boards[boardNumber].Plug(switchPlug).Pin(switchPin).HasLed = false;
                    }
                }
                // Quadrature uses pin pairs 3-4, 5-6, 7-8 and 9-10. The defaults cover a selected
                // pin of 3 or 4, and for example pin 8 gives the pair 7 and 8.
                if (pinData.Function == (int)pinFunction.Quadrature || boards[boardNumber].Plug(lastPlug).Pin(lastPin).Function == (int)pinFunction.Quadrature)
                {
                    // quadrature inputs use a pair of adjacent pins
                    byte firstPin = 3;
                    byte secondPin = 4;
                    switch (lastPin)
                    {
                        case 5:
                        case 6:
                            firstPin = 5;
                            secondPin = 6;
                            break;
                        case 7:
                        case 8:
                            firstPin = 7;
                            secondPin = 8;
                            break;
                        case 9:
                        case 10:
                            firstPin = 9;
                            secondPin = 10;
                            break;
                    }
                    if (pinData.Function == (int)pinFunction.Quadrature)
                    {
                        // The selected pin takes the Reverse state and its partner the opposite.
                        // With pin 8 selected and Reverse ticked, pin 7 gets false and pin 8 gets
                        // true.
                        pinData.QuadPin = firstPin == lastPin ? checkPin1.Checked : !checkPin1.Checked;
                        boards[boardNumber].Plug(lastPlug).Pin(firstPin).Update(pinData);
                        pinData.QuadPin = secondPin == lastPin ? checkPin1.Checked : !checkPin1.Checked;
                        boards[boardNumber].Plug(lastPlug).Pin(secondPin).Update(pinData);
                    }
                    else
                    {
                        // Leaving quadrature disables both pins of the pair, and the new setting
                        // is then written to the selected pin only.
                        boards[boardNumber].Plug(lastPlug).Pin(firstPin).disable();
                        boards[boardNumber].Plug(lastPlug).Pin(secondPin).disable();
                        boards[boardNumber].Plug(lastPlug).Pin(lastPin).Update(pinData);
                    }
                    boards[boardNumber].Plug(lastPlug).Pin(firstPin).Highlighted = firstPin == lastPin;
                    boards[boardNumber].Plug(lastPlug).Pin(firstPin).PaintPin(uhidPanel, true);
                    boards[boardNumber].Plug(lastPlug).Pin(secondPin).Highlighted = secondPin == lastPin;
                    boards[boardNumber].Plug(lastPlug).Pin(secondPin).PaintPin(uhidPanel, true);
                }
                else
                {
                    boards[boardNumber].Plug(lastPlug).Pin(lastPin).Update(pinData);
                }
                // Rebuilt from the stored pin so that the next ValidateData sees no difference.
                pinData = new Pin(boards[boardNumber].Plug(lastPlug).Pin(lastPin));
                boards[boardNumber].Plug(lastPlug).Pin(lastPin).PaintPin(uhidPanel, true);
                dataAvailable = true;
                mnuFileSave.Enabled = configFileName.Length != 0;
                // Programs only when a board with this ID is attached. The result is not shown,
                // and ProgramDevice clears the status text.
                if (deviceManager.FindTheHid(boardNumber))
                {
                    ProgramDevice(boardNumber);
                }
                if (boards[boardNumber].LEDs > 16)
                {
                    ledCount.ForeColor = Color.Red;
                }
                else
                {
                    ledCount.ForeColor = Color.Black;
                }
                ledCount.Text = "LED Count = " + boards[boardNumber].LEDs.ToString();
                updating = false;
                btnApply.Enabled = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// In a batch run, the first activation closes the form. Otherwise the first activation
        /// forces the first pin to load once the form is shown.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            if (shutdown)
            {
                this.Close();
                return;
            }
            if (startUp)
            {
                comboPin.SelectedIndex = -1;
                comboPin.SelectedIndex = 0;
                startUp = false;
            }
        }

        /// <summary>
        /// Index 2 is the Macros page, whose list is rebuilt from slots 0 to 29 with non-empty
        /// macros only. The pulse length and axis calibration boxes are reloaded on every tab
        /// change, with updating set so the axis handler skips its prompt.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            updating = true;
            if (tabControl.SelectedIndex == 2)
            {
                macroList.Items.Clear();
                for (int i = 0; i < maxMacros; i++)
                {
                    if (boards[boardNumber].MacroCount(i) != 0)
                    {
                        // Numbered from "01". btnDeleteMacro_Click parses this text back into a
                        // slot, and the zero padding keeps the list's ascending text sort in
                        // numeric order.
                        ListViewItem item = new ListViewItem((i + 1).ToString("00"));
                        item.SubItems.Add(boards[boardNumber].MacroString(i, true));
                        macroList.Items.Add(item);
                    }
                }
            }
            quadDelayUpDown.Value = boards[boardNumber].QuadButtonDelay;
            axisCalibrationID_ValueChanged(sender, e);
            updating = false;
        }

        #region Macro Selection

        /// <summary>
        /// The New button. It empties the scratch slot at index maxMacros, opens the editor and
        /// locks the list until Add Macro or Cancel.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            boards[boardNumber].MacroClear(maxMacros);
            macroText.Text = "";
            btnNewMacro.Enabled = false;
            macroList.Enabled = false;
            addMacroBox.Visible = true;
            macroText.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            boards[boardNumber].MacroClear(maxMacros);
            addMacroBox.Visible = false;
            macroList.Enabled = true;
            // New stays enabled while the board's macro total is below 85.
            btnNewMacro.Enabled = boards[boardNumber].MacrosTotal < 85;
        }

        /// <summary>
        /// Copies the scratch macro into the first empty slot and lists it. When all 30 slots are
        /// used, the loop ends without storing anything, and the lines after it still run.
        /// </summary>
        private void btnAdd_Click_1(object sender, EventArgs e)
        {
            for (int i = 0; i < maxMacros; i++)
            {
                if (boards[boardNumber].MacroCount(i) == 0)
                {
                    boards[boardNumber].MacroCopyTemp(i);
                    ListViewItem item = new ListViewItem((i+1).ToString("00"));
                    item.SubItems.Add(boards[boardNumber].MacroString(i, true));
                    macroList.Items.Add(item);
                    btnNewMacro.Enabled = boards[boardNumber].MacrosTotal < 85;
                    break;
                }
            }
            dataAvailable = true;
            mnuFileSave.Enabled = configFileName.Length != 0;
            macroList.Enabled = true;
            addMacroBox.Visible = false;
        }

        private void macroList_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnDeleteMacro.Enabled = macroList.SelectedItems.Count > 0;
        }


        private void btnDeleteMacro_Click(object sender, EventArgs e)
        {
            // The slot is the two-digit number minus 1, so "07" is slot 6.
            int itemIndex = Convert.ToInt32(macroList.SelectedItems[0].Text)-1;
            boards[boardNumber].MacroClear(itemIndex);
            macroList.Items.RemoveAt(macroList.SelectedItems[0].Index);
            btnNewMacro.Enabled = boards[boardNumber].MacrosTotal < 85;
            dataAvailable = true;
            mnuFileSave.Enabled = configFileName.Length != 0;
        }

        private void macroText_TextChanged(object sender, EventArgs e)
        {
            btnAddMacro.Enabled = macroText.Text.Length > 0;
            // Add Entry uses a limit of 86 on the macro total.
            addEntry.Enabled = boards[boardNumber].MacrosTotal < 86;
            clearEntry.Enabled = btnAddMacro.Enabled;
            clearAll.Enabled = btnAddMacro.Enabled;
        }

        private void addMacroListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            addEntry.Enabled = addMacroListBox.SelectedIndex >= 0;

        }

        private void clearAll_Click(object sender, EventArgs e)
        {
            boards[boardNumber].MacroClear(maxMacros);
            macroText.Text = "";
        }

        private void addEntry_Click(object sender, EventArgs e)
        {
            // List entries after index 106, "R Win", are the mouse and gamepad items from "L Mouse
            // Dble" on. Their codes come from Board.KeyValue, while keyboard entries use
            // KeyClass.KeyValue.
            if (addMacroListBox.SelectedIndex > 106)
            {
                boards[boardNumber].MacroAdd(maxMacros, (byte)Board.KeyValue((string)addMacroListBox.SelectedItem));
            }
            else
            {
                boards[boardNumber].MacroAdd(maxMacros, (byte)KeyClass.KeyValue((string)addMacroListBox.SelectedItem));
            }

            macroText.Text = boards[boardNumber].MacroString(maxMacros, true);

        }

        /// <summary>
        /// Removes an entry from the scratch macro and redisplays what remains.
        /// </summary>
        private void clearEntry_Click(object sender, EventArgs e)
        {
            boards[boardNumber].MacroClearEntry();
            macroText.Text = boards[boardNumber].MacroString(maxMacros, true);
        }

        #endregion

        /// <summary>
        /// Runs when focus leaves the axis box. Cancel only skips reloading the stored values;
        /// e.Cancel is not set, so focus still leaves.
        /// </summary>
        private void axisCalibrationID_Validating(object sender, CancelEventArgs e)
        {
            if (calibrationApplyBtn.Enabled)
            {
                if (System.Windows.Forms.MessageBox.Show("Changes for this axis have not been saved, continue?", applicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    return;
                }
            }
            byte id = Convert.ToByte(axisCalibrationID.Value);
            offsetUpDown.Value = boards[boardNumber].GetOffset(id);
            scaleUpDown.Value = boards[boardNumber].GetScale(id);
            calibrationApplyBtn.Enabled = false;
        }

        /// <summary>
        /// Shared by the X, Y and Z radios, whose Tags 0, 2 and 4 become MouseAxis. Only the newly
        /// checked radio is acted on.
        /// </summary>
        private void quadXBtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdoAxis = (RadioButton)sender;
            if (rdoAxis.Checked && !updating)
            {
                updating = true;
                pinData.MouseAxis = Convert.ToByte(rdoAxis.Tag);
                EnableBoxes();
                btnApply.Enabled = ValidateData();
                updating = false;
            }
        }

        /// <summary>
        /// Fires on both checking and unchecking the Mouse radio, and swaps which box is shown.
        /// Button mode stores 16 plus the pair index, so " 5 - 6" (index 2) gives 18. Mouse mode
        /// stores the checked axis's code.
        /// </summary>
        private void quadratureMouseRadio_CheckedChanged(object sender, EventArgs e)
        {
            quadratureButtonBox.Visible = !quadratureMouseRadio.Checked;
            quadratureMouseBox.Visible = quadratureMouseRadio.Checked;
            if (!updating)
            {
                updating = true;
                if (quadratureButtonBox.Visible)
                {
                    pinData.MouseAxis = (byte)(16 + quadratureButtonList.SelectedIndex);
                }
                else if (quadXBtn.Checked)
                {
                    pinData.MouseAxis = 0;
                }
                else if (quadYBtn.Checked)
                {
                    pinData.MouseAxis = 2;
                }
                else if (quadZBtn.Checked)
                {
                    pinData.MouseAxis = 4;
                }
                btnApply.Enabled = ValidateData();
                updating = false;
            }
        }

        private void quadratureButtonList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!updating)
            {
                updating = true;
                // Same encoding as above: 16 plus the pair's list index.
                pinData.MouseAxis = (byte)(16 + quadratureButtonList.SelectedIndex);
                btnApply.Enabled = ValidateData();
                updating = false;
            }
        }

        /// <summary>
        /// Enables calibration Apply when the pulse length, or the selected axis's offset or scale,
        /// differs from what the board stores.
        /// </summary>
        private void ValidateCalibration()
        {
            byte id = Convert.ToByte(axisCalibrationID.Value);
            calibrationApplyBtn.Enabled = ((int)quadDelayUpDown.Value != boards[boardNumber].QuadButtonDelay) ||
                ((boards[boardNumber].GetOffset(id) != (byte)offsetUpDown.Value)) ||
                ((boards[boardNumber].GetScale(id) != (byte)scaleUpDown.Value));

        }

        private void quadDelayUpDown_ValueChanged(object sender, EventArgs e)
        {
            ValidateCalibration();
        }

    }

}
