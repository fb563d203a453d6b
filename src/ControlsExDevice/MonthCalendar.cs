/*
 * Wraps a Windows Forms MonthCalendar created at a given position on a parent, and exposes dates
 * as DateTime tick counts held in doubles. The control's DateChanged, GotFocus and LostFocus are
 * raised again as this class's events. The sender is an object array holding this wrapper and the
 * event name, and the arguments are null. Dispose detaches those handlers and leaves the control
 * on its parent.
 */
#region Imports

using System;
using System.Windows.Forms;

using System.Drawing.Imaging;

#endregion Imports

namespace ControlsExDevice
{
    public class MonthCalendar : IDisposable
    {
    public static object B4P_AutoScale;
    private System.Windows.Forms.MonthCalendar box;
    private object[] DateChangedEventObject;
    private object[] GotFocusEventObject;
    private object[] LostFocusEventObject;
    private double[] boldticks;
    private System.DateTime[] bolddates;
    public event System.EventHandler DateChanged;
    public event System.EventHandler GotFocus;
    public event System.EventHandler LostFocus;
        
    public MonthCalendar(System.Windows.Forms.Control parent,int left,int top)
    {
    box=new System.Windows.Forms.MonthCalendar();
    DateChangedEventObject=new object[]{this,"DateChanged"};
    GotFocusEventObject=new object[]{this,"GotFocus"};
    LostFocusEventObject=new object[]{this,"LostFocus"};
    box.DateChanged+=new DateRangeEventHandler(DateChangedEvent);
    box.GotFocus+=new EventHandler(GotFocusEvent);
    box.LostFocus+=new EventHandler(LostFocusEvent);
    box.Top=top;
    box.Left=left;
    parent.Controls.Add(box);
    }
    
    /// <summary>
    /// Declared with EventArgs yet attached as a DateRangeEventHandler, which parameter
    /// contravariance allows. The selected range is not passed on, so handlers read SelectionStart
    /// and SelectionEnd instead.
    /// </summary>
    private void DateChangedEvent(Object sender, EventArgs e)
    {
    if (DateChanged!=null)
    {
        DateChanged(DateChangedEventObject,null);
    }
    }
    
    private void GotFocusEvent(Object sender, EventArgs e)
    {
    if (GotFocus!=null)
    {
        GotFocus(GotFocusEventObject,null);
    }
    }
    
    private void LostFocusEvent(Object sender, EventArgs e)
    {
    if (LostFocus!=null)
    {
        LostFocus(LostFocusEventObject,null);
    }
    }
        
        /// <summary>
        /// The getter returns the array last assigned, not the dates the control holds.
        /// </summary>
        public double[] BoldedDates
        {
        get{return boldticks;}
        // Each double is converted through long into DateTime ticks, and the whole array goes to
        // the control. A null value throws at Length.
        set{boldticks=value;bolddates=new System.DateTime[boldticks.Length];for (int i=0;i<boldticks.Length;i++){bolddates[i]=new System.DateTime((long)boldticks[i]);}
        box.BoldedDates=bolddates;}
        }
        
        public System.Windows.Forms.MonthCalendar ControlRef
        {
        get{return box;}
        }
    
    public double DLLversion
    {
    get{return (ControlsExDevice.DateTimePicker.version);}
    }
    
    public bool Enabled
    {
    get{return box.Enabled;}
    set{box.Enabled=value;}
    }
    
        public int FirstDayOfWeek
        {
        get{return (int)box.FirstDayOfWeek;}
        set{box.FirstDayOfWeek=(System.Windows.Forms.Day)value;}
        }
        
    /// <summary>
    /// Height and Width have no setters here, so the calendar's size can only be read.
    /// </summary>
    public int Height
    {
    get{return box.Height;}
    }
        
        public int Left
        {
        get{return box.Left;}
        set{box.Left=value;}
        }

        public int MaxSelectionCount
        {
        get{return box.MaxSelectionCount;}
        set{box.MaxSelectionCount=value;}
        }
        
        /// <summary>
        /// Ticks travel as a double, which holds integers exactly only up to 2^53. Present-day tick
        /// counts lie near 6.3e17, where neighbouring doubles are 128 ticks apart, so values round
        /// to about 12.8 microseconds.
        /// </summary>
        public double SelectionEnd
        {
        get{return box.SelectionEnd.Ticks;}
        set{box.SelectionEnd=new System.DateTime((long)value);}
        }
        
        public double SelectionStart
        {
        get{return box.SelectionStart.Ticks;}
        set{box.SelectionStart=new System.DateTime((long)value);}
        }
        
        public bool ShowToday
        {
        get{return box.ShowToday;}
        set{box.ShowToday=value;}
        }
        
        public bool ShowTodayCircle
        {
        get{return box.ShowTodayCircle;}
        set{box.ShowTodayCircle=value;}
        }
        
        public double TodayDate
        {
        get{return box.TodayDate.Ticks;}
        set{box.TodayDate=new System.DateTime((long)value);}
        }
        
        public int Top
        {
        get{return box.Top;}
        set{box.Top=value;}
        }

    public bool Visible
    {
    get{return box.Visible;}
    set{box.Visible=value;}
    }
    
    public int Width
    {
    get{return box.Width;}
    }
        
        /// <summary>
        /// The added control becomes a child of the calendar, so its Left and Top are relative to
        /// the calendar.
        /// </summary>
        public void AddControl(System.Windows.Forms.Control control)
        {
        box.Controls.Add(control);
        }
        
        public void BringToFront()
    {
    box.BringToFront();
    }
        
    public void Dispose()
    {
    box.DateChanged-=new DateRangeEventHandler(DateChangedEvent);
    box.GotFocus-=new EventHandler(GotFocusEvent);
    box.LostFocus-=new EventHandler(LostFocusEvent);
    }
    
    public void Focus()
    {
    box.Focus();
    }
        
        public void Refresh()
    {
    box.Refresh();
    }
    }
}
