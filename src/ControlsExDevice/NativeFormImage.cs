/*
 * Reads and replaces two drawing layers of a form through reflection on public instance fields
 * named bitmap, graphics, foreBitmap and foreGraphics. The form passed in must be of a type that
 * declares those fields; otherwise GetField returns null and the call throws. The Set methods size
 * a new layer to the form's client area, fill it, and store the bitmap and a Graphics drawing on
 * it back into the form. The constructor reads fixX, fixY and scaleX from thread slots, and these
 * feed AutoScaled, FixX and FixY.
 */
#region Imports

using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;

#endregion Imports

namespace ControlsExDevice
{
public class NativeFormImage : IDisposable
{
private double fixX=1;
private double fixY=1;
private double scaleX=1;
public NativeFormImage()
{
    try
    {
        fixX=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("fixX")));
        fixY=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("fixY")));
        scaleX=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("scaleX")));
    }
    catch
    {
        
    }
}

    public System.Drawing.Bitmap GeteBackLayer(System.Windows.Forms.Form form)
    {
    return ((System.Drawing.Bitmap)form.GetType().GetField("bitmap").GetValue(form));
    }
    
    public System.Drawing.Bitmap GetForeLayer(System.Windows.Forms.Form form)
    {
    return ((System.Drawing.Bitmap)form.GetType().GetField("foreBitmap").GetValue(form));
    }
    
    public void RefreshForm1(System.Windows.Forms.Form form,int x,int y,int width,int height)
    {
    // Width and height are widened by one so the right and bottom edges are included. An x of 10
    // with width 20 invalidates columns 10 through 30.
    form.Invalidate(new Rectangle(x,y,width+1,height+1));
    }
    
    public void RefreshForm2(System.Windows.Forms.Form form,Rectangle rect)
    {
    // rect is a struct copy, so the caller's rectangle is not changed.
    rect.Width+=1;
    rect.Height+=1;
    form.Invalidate(rect);
    }
    
    public System.Drawing.Bitmap SetNativeBackLayer(System.Windows.Forms.Form form)
    {
    Bitmap returnbitmap;
    SolidBrush returnbrush;
    Graphics returngraph;
    returnbitmap=new System.Drawing.Bitmap(form.ClientSize.Width,form.ClientSize.Height);
    returnbrush=new System.Drawing.SolidBrush(form.BackColor);
    returngraph=System.Drawing.Graphics.FromImage(returnbitmap);
    returngraph.FillRectangle(returnbrush,0,0,returnbitmap.Width,returnbitmap.Height);
    returnbrush.Dispose();
    // The Graphics is stored in the form rather than disposed, because it keeps drawing on the new
    // bitmap. The previous bitmap and graphics are replaced here without being disposed.
    form.GetType().GetField("bitmap").SetValue(form,returnbitmap);
    form.GetType().GetField("graphics").SetValue(form,returngraph);
    return(returnbitmap);
    }

    public System.Drawing.Bitmap SetNativeForeLayer(System.Windows.Forms.Form form)
    {
    Bitmap foreBMP=((System.Drawing.Bitmap)(form.GetType().GetField("foreBitmap").GetValue(form)));
    SolidBrush returnbrush;
    Graphics returngraph;
    // The fill colour comes from pixel 0,0 of the existing fore layer before that layer is
    // replaced, so the old layer must exist and have at least one pixel.
    returnbrush=new System.Drawing.SolidBrush(foreBMP.GetPixel(0,0));
    foreBMP=new System.Drawing.Bitmap(form.ClientSize.Width,form.ClientSize.Height);
    returngraph=System.Drawing.Graphics.FromImage(foreBMP);
    returngraph.FillRectangle(returnbrush,0,0,foreBMP.Width,foreBMP.Height);
    returnbrush.Dispose();
    form.GetType().GetField("foreBitmap").SetValue(form,foreBMP);
    form.GetType().GetField("foreGraphics").SetValue(form,returngraph);
    return(foreBMP);
    }
    
    public bool AutoScaled
    {
    // True only when fixX equals scaleX and the fix factors are not both 1. fixX and scaleX of 2
    // give true; all factors at 1 give false.
    get{return (fixX==scaleX && (fixX!=1 || fixY!=1));}
    }
    
    public double DLLversion
    {
    get{return (ControlsExDevice.DateTimePicker.version);}
    }
    
    public double FixX
    {
    get{return fixX;}
    }
    
    public double FixY
    {
    get{return fixY;}
    }
    
    public void Dispose()
    {
    }
    
}
}
