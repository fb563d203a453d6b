/*
 * Wraps a PictureBox created on a parent at a given position and size, with a beige background and
 * Normal size mode. Its Click is passed on as this class's Click, with an object array holding
 * this wrapper and "Click" as the sender. Mode maps a case-insensitive name to a PictureBox size
 * mode. The Native-prefixed properties read and write the same values as Left, Top, Width and
 * Height. Dispose disposes the PictureBox and clears the reference, after which members that use
 * it throw.
 */
#region Imports

using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;

#endregion Imports

namespace ControlsExDevice
{
public class NativeImage : IDisposable
{
public static object B4P_AutoScale;
private System.Windows.Forms.PictureBox img;
private string imagemode;
private object[] ClickEventObject;
public event System.EventHandler Click;
private double fixX=1;
private double fixY=1;
private double scaleX=1;
public NativeImage(System.Windows.Forms.Control parent,int left,int top,int width,int height)
{
    // An empty slot makes the cast throw, so that factor and any read after it keep 1.
    try
    {
        fixX=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("fixX")));
        fixY=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("fixY")));
        scaleX=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("scaleX")));
    }
    catch
    {
        
    }
    img=new System.Windows.Forms.PictureBox();
    img.Left=left;
    img.Top=top;
    img.Width=width;
    img.Height=height;
    img.BackColor=System.Drawing.Color.Beige;
    parent.Controls.Add(img);
    imagemode="cNormalImage";
    img.SizeMode=System.Windows.Forms.PictureBoxSizeMode.Normal;
    ClickEventObject=new object[]{this,"Click"};
    img.Click+=new EventHandler(ClickEvent);
}

    private void ClickEvent(Object sender, EventArgs e)
    {
    if (Click!=null)
    {
        Click(ClickEventObject,null);
    }
    }
    
    public void BringToFront()
    {
    img.BringToFront();
    }
    
    public void Focus()
    {
    img.Focus();
    }
    
    /// <summary>
    /// A missing file shows a message box and leaves the current image in place. A Bitmap loaded
    /// from a file keeps that file open while it lives, and the previous image is replaced without
    /// being disposed.
    /// </summary>
    public void LoadPicture(string file)
    {
    if (!File.Exists(file))
    {
        MessageBox.Show("Missing file: \n"+file);
        return;
    }
    img.Image=new System.Drawing.Bitmap(file);
    }
    
    public bool AutoScaled
    {
    get{return (fixX==scaleX && (fixX!=1 || fixY!=1));}
    }
    
    /// <summary>
    /// Packs the background colour as a single ARGB integer, and the setter unpacks it the same
    /// way.
    /// </summary>
    public int Color
    {
    get{return(img.BackColor.ToArgb());}
    set{img.BackColor=System.Drawing.Color.FromArgb(value);}
    }
    
    public System.Windows.Forms.PictureBox ControlRef
    {
    get{return(img);}
    // Setting replaces the wrapped box. The Click handler stays attached to the old box, while
    // later property calls act on the new one.
    set{img=value;}
    }
    
    public double DLLversion
    {
    get{return (ControlsExDevice.DateTimePicker.version);}
    }
    
    public bool Enabled
    {
    get{return img.Enabled;}
    set{img.Enabled=value;}
    }
    
    public double FixX
    {
    get{return fixX;}
    }
    
    public double FixY
    {
    get{return fixY;}
    }
    
    public int Height
    {
    get{return img.Height;}
    set{img.Height=value;}
    }
    
    public System.Drawing.Image Image
        {
        get { return img.Image; }
        set { img.Image=value; }
        }
    
    public int Left
    {
    get{return img.Left;}
    set{img.Left=value;}
    }
        
    public string Mode
    {
    get{return imagemode;}
    // Matching ignores case: cStretchImage and cCenterImage select those modes, and anything else
    // selects Normal. Mode then returns the string exactly as it was given.
    set{switch(value.ToLower()){case "cstretchimage":img.SizeMode=System.Windows.Forms.PictureBoxSizeMode.StretchImage;break;case "ccenterimage":img.SizeMode=System.Windows.Forms.PictureBoxSizeMode.CenterImage;break;default:img.SizeMode=System.Windows.Forms.PictureBoxSizeMode.Normal;break;}imagemode=value;}
    }
    
    public int NativeHeight
    {
    get{return img.Height;}
    set{img.Height=value;}
    }
    
    public int NativeLeft
    {
    get{return img.Left;}
    set{img.Left=value;}
    }
        
        public int NativeTop
    {
    get{return img.Top;}
    set{img.Top=value;}
    }
    
    public int NativeWidth
    {
    get{return img.Width;}
    set{img.Width=value;}
    }
    
    public int Top
    {
    get{return img.Top;}
    set{img.Top=value;}
    }
    
    public bool Visible
    {
    get{return img.Visible;}
    set{img.Visible=value;}
    }

    public int Width
    {
    get{return img.Width;}
    set{img.Width=value;}
    }

        public void Dispose()
    {
    // The null check lets Dispose run more than once without throwing.
    if (img!=null)
    {
    img.Dispose();
    img=null;
    }
    }
    
}
}
