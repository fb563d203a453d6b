namespace ControlsExDevice
{
/// <summary>
/// Holds the library's version, which every DLLversion property returns.
/// </summary>
public class DateTimePicker
{
public static double version=1.0;
}
}
