using System;

namespace U_HID
{
    /// <summary>
    /// Names of the keyboard keys, indexed by their USB HID key code. Codes 0 to 3 and 51 have no
    /// name, and the modifiers "L Ctrl" to "R Win" follow "Num =" (103) from 104, so every key code
    /// stays below 128.
    /// </summary>
    static class KeyClass
    {
        private static string[] keyString = { "", "", "", "",
                                          "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
                                          "1", "2", "3", "4", "5", "6", "7", "8", "9", "0",
                                          "Enter", "Esc", "Back", "Tab", "Space", "Minus", "Equal", "[", "]", "\\", "Non US #", "", "Apostrophe", "Grave", ",", ".", "/", "Caps Lock",
                                          "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12",
                                          "Print Screen", "Scroll Lock", "Pause", "Insert", "Home", "Page Up", "Del", "End", "Page Down", "Right", "Left", "Down", "Up",
                                          "Num Lock", "Num /", "Num *", "Num -", "Num +", "Num Enter", "Num 1", "Num 2", "Num 3", "Num 4", "Num 5", "Num 6", "Num 7", "Num 8", "Num 9", "Num 0", "Num Del",
                                          "Non US \\", "Application", "Power", "Num =",
                                          "L Ctrl", "L Shift", "L Alt", "L Win", "R Ctrl", "R Shift", "R Alt", "R Win"};

        public static int KeyCount
        {
            get
            {
                return keyString.Length;
            }
        }

        public static string KeyText(int KeyCode)
        {
            return keyString[KeyCode];
        }

        /// <summary>
        /// Maps a key name to its key code. An unknown name, or "" for no key, gives 0.
        /// </summary>
        public static int KeyValue(string KeyText)
        {
            return Math.Max(Array.IndexOf(keyString, KeyText), 0);
        }
    }
}
