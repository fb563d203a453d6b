#region Imports

using Microsoft.WindowsCE.Forms;

#endregion Imports

namespace ControlsExDevice
{
/// <summary>
/// Rotates the device screen. Orientation is in degrees: 0, 90, 180 or 270.
/// </summary>
public class Display
{
    public int Orientation
    {
    get{return (int)SystemSettings.ScreenOrientation;}
    set{SystemSettings.ScreenOrientation=(ScreenOrientation)value;}
    }
    
    public double DLLversion
    {
    get{return (ControlsExDevice.DateTimePicker.version);}
    }
}
}
