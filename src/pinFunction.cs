namespace U_HID
{
    /// <summary>
    /// Pin functions by the numbers Form1 gives them: 1 to 3 are the switches, and 1 to 5 the inputs.
    /// </summary>
    enum pinFunction
    {
        DigitalInput = 1,
        Quadrature = 4,
        Analog = 5,
        LED = 6
    }
}
