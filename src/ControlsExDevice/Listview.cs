/*
 * Wraps a Windows Forms ListView that it creates and adds to a given parent, and exposes it
 * through int, string and color based members for work on items, sub-items, columns and image
 * lists. The constructor reads scaling factors from the calling thread's named data slots. scaleX
 * and scaleY enlarge the initial image sizes, while fixX and fixX convert caller sizes and column
 * widths to control pixels and back. Control events are passed on through this class's own events,
 * with an object array holding this wrapper and the event name as the sender. Sub-item indexes
 * seen by callers are shifted by one, because SubItems[0] holds the item's own text. Both sort
 * methods reorder items in place by swapping clones of adjacent items.
 */
#region Imports

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;

#endregion Imports

namespace ControlsExDevice
{
public class Listview : IDisposable
{
public static object B4P_AutoScale;
private System.Windows.Forms.ListView listv;
/// <summary>
/// Sender arrays for the public events are built once in the constructor, so every raise of one
/// event hands out the same array, and handlers can tell the wrapper and event apart by its two
/// elements.
/// </summary>
private object[] ItemActivateEventObject;
private object[] ColumnClickEventObject;
private object[] SelectedIndexChangedEventObject;
public event System.EventHandler ItemActivate;
public event System.EventHandler ColumnClick;
public event System.EventHandler SelectionChanged;
/// <summary>
/// All four factors default to 1, so scaling stays neutral when the thread slots are absent.
/// </summary>
private double scaleX=1;
private double scaleY=1;
private double fixX=1;
private double fixY=1;
/// <summary>
/// Stays -1 until the first column header click.
/// </summary>
private int columnclicked=-1;
public Listview(System.Windows.Forms.Control parent,int left,int top,int width,int height)
{
    listv=new System.Windows.Forms.ListView();
    // Each slot must hold a boxed double. An empty slot yields null, the unboxing cast throws, and
    // the empty catch swallows it. That factor and any read after it keep 1, while factors read
    // earlier keep their values.
    try
    {
        scaleX=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("scaleX")));
        scaleY=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("scaleY")));
        fixX=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("fixX")));
        fixY=(double)(System.Threading.Thread.GetData(System.Threading.Thread.GetNamedDataSlot("fixY")));
    }
    catch
    {
        
    }
    listv.LargeImageList=new System.Windows.Forms.ImageList();
    listv.SmallImageList=new System.Windows.Forms.ImageList();
    ItemActivateEventObject=new object[]{this,"ItemActivate"};
    ColumnClickEventObject=new object[]{this,"ColumnClick"};
    SelectedIndexChangedEventObject=new object[]{this,"SelectionChanged"};
    listv.ItemActivate+=new EventHandler(ItemActivateEvent);
    listv.ColumnClick+=new ColumnClickEventHandler(ColumnClickEvent);
    listv.SelectedIndexChanged+=new EventHandler(SelectedIndexChangedEvent);
    listv.Top=top;
    listv.Left=left;
    listv.Width=width;
    listv.Height=height;
    listv.View=System.Windows.Forms.View.SmallIcon;
    parent.Controls.Add(listv);
    // From the ImageList default of 16 by 16, scaleX 1.5 and scaleY 2 give 24 by 32, with
    // fractions truncated. Only these initial lists get this scaling; the Set...ImageSize methods
    // use fixX and fixY instead.
    listv.LargeImageList.ImageSize=new Size((int)(listv.LargeImageList.ImageSize.Width*scaleX),(int)(listv.LargeImageList.ImageSize.Height*scaleY));
    listv.SmallImageList.ImageSize=new Size((int)(listv.SmallImageList.ImageSize.Width*scaleX),(int)(listv.SmallImageList.ImageSize.Height*scaleY));
}

/// <summary>
/// The column is stored before ColumnClick is raised, so handlers can read it through
/// ColumnClicked. The event arguments are null, so that property is the only way to get it.
/// </summary>
private void ColumnClickEvent(Object sender, System.Windows.Forms.ColumnClickEventArgs e)
    {
    columnclicked=e.Column;
    if (ColumnClick!=null)
    {
        ColumnClick(ColumnClickEventObject,null);
    }
    }
    
    private void ItemActivateEvent(Object sender, EventArgs e)
    {
    if (ItemActivate!=null)
    {
        ItemActivate(ItemActivateEventObject,null);
    }
    }
            
        private void SelectedIndexChangedEvent(Object sender, EventArgs e)
    {
    if (SelectionChanged!=null)
    {
        SelectionChanged(SelectedIndexChangedEventObject,null);
    }
    }
            
        public System.Drawing.Color BackColor
        {
        get{return listv.BackColor;}
        set{listv.BackColor=value;}
        }
        
        public bool CheckBoxes
        {
        get{return listv.CheckBoxes;}
        set{listv.CheckBoxes=value;}
        }
        
        public int ColumnCount
        {
        get{return listv.Columns.Count;}
        }
        
        public int ColumnClicked
        {
        get{return columnclicked;}
        }
        
        public System.Windows.Forms.ListView ControlRef
        {
        get{return listv;}
        }
        
    public double DLLversion
    {
    // Returns the static version value of DateTimePicker, shared by all wrappers in this
    // namespace.
    get{return (ControlsExDevice.DateTimePicker.version);}
    }
    
    public bool Enabled
    {
    get{return listv.Enabled;}
    set{listv.Enabled=value;}
    }
    
    public System.Drawing.Color FontColor
    {
    get{return listv.ForeColor;}
    set{listv.ForeColor=value;}
    }
        
        public float FontSize
        {
        get{return listv.Font.Size;}
        // A new Font is built from the current name and style, so only the point size changes.
        set{listv.Font=new System.Drawing.Font(listv.Font.Name,value,listv.Font.Style);}
        }
        
            public System.Drawing.Color ForeColor
    {
    get{return listv.ForeColor;}
    set{listv.ForeColor=value;}
    }
        
        public bool FullRowSelect
        {
        get{return listv.FullRowSelect;}
        set{listv.FullRowSelect=value;}
        }
        
    public int Height
    {
    get{return listv.Height;}
    set{listv.Height=value;}
    }
        
        public int ItemCount
        {
        get{return listv.Items.Count;}
        }
        
        public int LargeImageCount
        {
        get{return listv.LargeImageList.Images.Count;}
        }
    
    public System.Windows.Forms.ImageList LargeImageList
    {
    get{return listv.LargeImageList;}
    set{listv.LargeImageList=value;}
    }
    
    public int Left
    {
    get{return listv.Left;}
    set{listv.Left=value;}
    }
        
        public int SelectedCount
        {
        get{return listv.SelectedIndices.Count;}
        }
        
        public int SmallImageCount
        {
        get{return listv.SmallImageList.Images.Count;}
        }
        
    public int Top
    {
    get{return listv.Top;}
    set{listv.Top=value;}
    }
        
        public System.Windows.Forms.ImageList SmallImageList
        {
        get{return listv.SmallImageList;}
        set{listv.SmallImageList=value;}
        }
        
        public int View
        {
        get{return (int)listv.View;}
        // The integer is cast directly to View, so it follows that enum's numbering. Refresh
        // repaints the control after the switch.
        set{listv.View=(System.Windows.Forms.View)value;listv.Refresh();}
        }
        
    public bool Visible
    {
    get{return listv.Visible;}
    set{listv.Visible=value;}
    }
    
    public int Width
    {
    get{return listv.Width;}
    set{listv.Width=value;}
    }
        
        public void Clear()
        {
        listv.Clear();
        }
        
    public void Focus()
    {
    listv.Focus();
    }
    
    public System.Drawing.Icon Icon(System.IO.Stream stream)
{
    return(new System.Drawing.Icon(stream));
}
        
        public System.Drawing.Bitmap Image(string path)
{
    return(new System.Drawing.Bitmap(path));
}

        /// <summary>
        /// Sorts by item text with adjacent exchanges. The pair at low-1 and low is compared. If it
        /// is in order, low jumps to hi, the next position not yet reached. If not, the two are
        /// swapped and low steps back one, never below 1, to check the moved item against its new
        /// left neighbour. Equal texts count as in order and are never swapped, so they keep their
        /// relative order. With ascii true, texts are compared with string.Compare under the
        /// current culture; otherwise they are parsed with double.Parse.
        /// </summary>
        public void SortItems(bool ascending,bool ascii)
        {
        // Redrawing is suspended and the wait cursor shown for the whole sort. Both are restored
        // on every exit, also when a numeric text does not parse.
        listv.BeginUpdate();
        System.Windows.Forms.Cursor c=System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
        System.Windows.Forms.ListViewItem lvi,lvi2;
            
        // Trace with texts 3,1,2, ascending and numeric: at low 1 the pair swaps to 1,3,2 and low
        // is clamped back to 1. Then 1<=3 moves low to 2 and hi to 3. Next 3>2 swaps to 1,2,3 and
        // low becomes 1. Finally 1<=2 sets low to 3, which ends the loop at count 3.
        int low=1;
        int hi=2;
        int cmp;
        bool state;
        int count=listv.Items.Count;
        try
        {
        // With zero or one item nothing can be out of order. The cursor and update state are
        // restored by the finally below, also on this early return.
        if (count<2)
        {
        return;
        }
        do
        {
        if (ascii==true)
        {
        cmp=string.Compare(listv.Items[low-1].Text,listv.Items[low].Text);
        state=(cmp<=0 && ascending) || (cmp>=0 && !ascending);
        }
        else    //numeric
        {
        state= (ascending)? double.Parse(listv.Items[low-1].Text)<=double.Parse(listv.Items[low].Text) : double.Parse(listv.Items[low-1].Text)>=double.Parse(listv.Items[low].Text);
        }
    
        if (state==true)
        {
        low=hi;
        hi+=1;
        }
        else
        {
        // Clones are swapped rather than the items themselves, because a ListViewItem cannot sit
        // in the collection twice. The original objects leave the list, so references held to them
        // elsewhere no longer point at listed items.
        lvi=(System.Windows.Forms.ListViewItem)(listv.Items[low].Clone());
        lvi2=(System.Windows.Forms.ListViewItem)(listv.Items[low-1].Clone());
        listv.Items[low]=lvi2;
        listv.Items[low-1]=lvi;

        low-=1;
        if (low==0)
        {
        low=1;
        }
        }
        }
        while (low<count);
        }
        finally
        {
        System.Windows.Forms.Cursor.Current=c;
        listv.EndUpdate();
        }
        }
        
        /// <summary>
        /// Uses the same exchange sort as SortItems, keyed on the text of the caller's sub-item
        /// index. The shift by one skips SubItems[0], the item's own text, so index 0 sorts on the
        /// second column. Every item must have that sub-item, or the indexer throws inside the try
        /// and the finally still restores the cursor and redrawing.
        /// </summary>
        public void SortSubItems(int index,bool ascending,bool ascii)
        {
        listv.BeginUpdate();
        index+=1;
        System.Windows.Forms.Cursor c=System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
        System.Windows.Forms.ListViewItem lvi,lvi2;
            
        int low=1;
        int hi=2;
        int cmp;
        bool state;
        int count=listv.Items.Count;
        try
        {
        if (count<2)
        {
        return;
        }
        do
        {
        if (ascii==true)
        {
        cmp=string.Compare(listv.Items[low-1].SubItems[index].Text,listv.Items[low].SubItems[index].Text);
        state=(cmp<=0 && ascending) || (cmp>=0 && !ascending);
        }
        else    //numeric
        {
        state= (ascending)? double.Parse(listv.Items[low-1].SubItems[index].Text)<=double.Parse(listv.Items[low].SubItems[index].Text) : double.Parse(listv.Items[low-1].SubItems[index].Text)>=double.Parse(listv.Items[low].SubItems[index].Text);
        }
    
        if (state==true)
        {
        low=hi;
        hi+=1;
        }
        else
        {
        lvi=(System.Windows.Forms.ListViewItem)(listv.Items[low].Clone());
        lvi2=(System.Windows.Forms.ListViewItem)(listv.Items[low-1].Clone());
        listv.Items[low]=lvi2;
        listv.Items[low-1]=lvi;

        low-=1;
        if (low==0)
        {
        low=1;
        }
        }
        }
        while (low<count);
        }
        finally
        {
        System.Windows.Forms.Cursor.Current=c;
        listv.EndUpdate();
        }
        }
        
        public void AddItem(string item)
        {
        System.Windows.Forms.ListViewItem ItemToAdd=new System.Windows.Forms.ListViewItem(item);
        listv.Items.Add(ItemToAdd);
        }
        
        public void AddItemWithImage(string item,int image)
        {
        System.Windows.Forms.ListViewItem ItemToAdd=new System.Windows.Forms.ListViewItem(item);
        // The index refers to a position in the small or large image list, depending on the
        // current view.
        ItemToAdd.ImageIndex=image;
        listv.Items.Add(ItemToAdd);
        }

        /// <summary>
        /// The first element becomes the item text. Later elements become sub-items only while a
        /// matching column exists. With 3 columns, an array of 5 adds elements 1 and 2 and drops 3
        /// and 4; an array of 2 adds only element 1. The array needs at least one element.
        /// </summary>
        public void AddItemArray(string[] itemarray)
        {
        System.Windows.Forms.ListViewItem ItemToAdd=new System.Windows.Forms.ListViewItem(itemarray[0]);
        for (int i=1;i<=listv.Columns.Count-1;i++)
        {
            if (i<=itemarray.GetUpperBound(0))
            {
            ItemToAdd.SubItems.Add(itemarray[i]);
            }
        }
        listv.Items.Add(ItemToAdd);
        }
        
        /// <summary>
        /// Works as AddItemArray, and also sets the item's image index before the item is added.
        /// </summary>
        public void AddItemArrayWithImage(string[] itemarray,int image)
        {
        System.Windows.Forms.ListViewItem ItemToAdd=new System.Windows.Forms.ListViewItem(itemarray[0]);
        ItemToAdd.ImageIndex=image;
        for (int i=1;i<=listv.Columns.Count-1;i++)
        {
            if (i<=itemarray.GetUpperBound(0))
            {
            ItemToAdd.SubItems.Add(itemarray[i]);
            }
        }
        listv.Items.Add(ItemToAdd);
        }

        public void AddSubItem(int index,string item)
        {
        // Appends after any existing sub-items, so the new text lands in the next column of that
        // row.
        listv.Items[index].SubItems.Add(item);
        }
        
        /// <summary>
        /// A linear scan with exact, case-sensitive string equality that returns the first matching
        /// index, or -1 when no item matches.
        /// </summary>
        public int IndexOfItem(string item)
        {
        for (int i=0;i<listv.Items.Count;i++)
        {
        if (listv.Items[i].Text==item)
        {
        return(i);
        }
        }
        return(-1);
        }
        
        public bool GetItemCheck(int index)
        {
        return(listv.Items[index].Checked);
        }
        
        public System.Drawing.Color GetItemBackColor(int index)
        {
        return(listv.Items[index].BackColor);
        }

        public System.Drawing.Color GetItemForeColor(int index)
        {
        return(listv.Items[index].ForeColor);
        }

        public int GetItemImageIndex(int Index)
        {
        return(listv.Items[Index].ImageIndex);
        }

        public string GetItem(int index)
        {
        return(listv.Items[index].Text);
        }
        
        public bool GetItemSelected(int index)
        {
        return(listv.Items[index].Selected);
        }
        
        public string GetSubItem(int index,int subindex)
        {
        // subindex 0 maps to SubItems[1], the first column after the item text, matching
        // SetSubItemText and SortSubItems.
        return(listv.Items[index].SubItems[subindex+1].Text);
        }
        
        public int GetSubItemCount(int index)
        {
        // Leaves out SubItems[0], the item text, so an item with no added sub-items reports 0.
        return(listv.Items[index].SubItems.Count-1);
        }
        
        public int SelectedItem(int index)
        {
        // index counts entries in SelectedIndices, not list positions, and the returned value is
        // the list position of that selected item.
        return(listv.SelectedIndices[index]);
        }
        
        public void SetItemCheck(int Index,bool state)
        {
        listv.Items[Index].Checked=state;
        }
        
        public void SetItemBackColor(int Index,System.Drawing.Color color)
        {
        listv.Items[Index].BackColor=color;
        }

        public void SetItemForeColor(int Index,System.Drawing.Color color)
        {
        listv.Items[Index].ForeColor=color;
        }
        
        public void SetItemImageIndex(int Index,int image)
        {
        listv.Items[Index].ImageIndex=image;
        }

        public void SetItemText(int Index,string text)
        {
        listv.Items[Index].Text=text;
        }
        
        public void SetItemSelected(int Index,bool state)
        {
        listv.Items[Index].Selected=state;
        }

        public void SetSubItemText(int index,int subindex,string text)
        {
        listv.Items[index].SubItems[subindex+1].Text=text;
        }

        public void RemoveItem(int index)
        {
        listv.Items.RemoveAt(index);
        }
        
        public void AddLargeImage(System.Drawing.Bitmap image)
    {
    listv.LargeImageList.Images.Add(image);
    }
    
    public void AddLargeIcon(System.Drawing.Icon icon)
    {
    listv.LargeImageList.Images.Add(icon);
    }
    
    public void ClearLargeImages()
    {
    // Replaces the list with a new ImageList at its default size. The constructor's scaling and
    // any earlier SetLargeImageSize are not carried over, and item image indexes keep their old
    // values.
    listv.LargeImageList=new System.Windows.Forms.ImageList();
    }

        public int[] GetLargeImageSize()
    {
    int[] temparray=new int[2];
    // Dividing by fixX and fixY undoes SetLargeImageSize. With fixX 1.5, a width set as 20 is
    // stored as 30 and read back as 20. Truncation can lose one: 15 is stored as 22 and read back
    // as 14.
    temparray[0]=(int)(listv.LargeImageList.ImageSize.Width/fixX);
    temparray[1]=(int)(listv.LargeImageList.ImageSize.Height/fixY);
    
    return(temparray);
    }
    
    public void SetLargeImageSize(int x,int y)
    {
    listv.LargeImageList.ImageSize=new Size((int)(x*fixX),(int)(y*fixY));
    }

    public void AddSmallImage(System.Drawing.Bitmap image)
    {
    listv.SmallImageList.Images.Add(image);
    }
    
    public void AddSmallIcon(System.Drawing.Icon icon)
    {
    listv.SmallImageList.Images.Add(icon);
    }
    
    public void ClearSmallImages()
    {
    // As with ClearLargeImages, the new list starts at the default size, without the constructor's
    // scaling.
    listv.SmallImageList=new System.Windows.Forms.ImageList();
    }
        
        public int[] GetSmallImageSize()
    {
    int[] temparray=new int[2];
    temparray[0]=(int)(listv.SmallImageList.ImageSize.Width/fixX);
    temparray[1]=(int)(listv.SmallImageList.ImageSize.Height/fixY);
    
    return(temparray);
    }
    
    public void SetSmallImageSize(int x,int y)
    {
    listv.SmallImageList.ImageSize=new Size((int)(x*fixX),(int)(y*fixY));
    }
    
        public void AddColumnHeader(string title)
        {
        System.Windows.Forms.ColumnHeader header=new System.Windows.Forms.ColumnHeader();
        header.Text=title;
        listv.Columns.Add(header);
        }
        
        public void ClearColumnHeaders()
        {
        listv.Columns.Clear();
        }
        
        public void InsertColumnHeader(int index,string title)
        {
        System.Windows.Forms.ColumnHeader header=new System.Windows.Forms.ColumnHeader();
        header.Text=title;
        listv.Columns.Insert(index,header);
        }

        public int GetColumnAlignment(int index)
        {
        // The value follows HorizontalAlignment's numbering, and SetColumnAlignment casts it back
        // the same way.
        return((int)listv.Columns[index].TextAlign);
        }

        public string GetColumnTitle(int index)
        {
        return(listv.Columns[index].Text);
        }
        
        public int GetColumnWidth(int index)
        {
        // Converts control pixels back to caller units by dividing by fixX, mirroring the
        // multiplication in SetColumnWidth.
        return((int)(listv.Columns[index].Width/fixX));
        }
        
        /// <summary>
        /// Exact, case-sensitive match on header text. Returns the first matching index, or -1.
        /// </summary>
        public int IndexOfColumnHeader(string header)
        {
        for (int i=0;i<listv.Columns.Count;i++)
        {
        if (listv.Columns[i].Text==header)
        {
        return(i);
        }
        }
        return(-1);
        }
        
        public void RemoveColumnHeader(int index)
        {
        listv.Columns.RemoveAt(index);
        }

        public void SetColumnAlignment(int index,int alignment)
        {
        listv.Columns[index].TextAlign=(System.Windows.Forms.HorizontalAlignment)alignment;
        }

        public void SetColumnWidth(int index,int width)
        {
        listv.Columns[index].Width=(int)(width*fixX);
        }

        public void SetColumnTitle(int index,string title)
        {
        listv.Columns[index].Text=title;
        }
        
        /// <summary>
        /// Detaches the ItemActivate, ColumnClick and SelectedIndexChanged handlers. The ListView is
        /// not disposed or removed from its parent.
        /// </summary>
        public void Dispose()
    {
    listv.ItemActivate-=new EventHandler(ItemActivateEvent);
    listv.ColumnClick-=new ColumnClickEventHandler(ColumnClickEvent);
    listv.SelectedIndexChanged-=new EventHandler(SelectedIndexChangedEvent);
    }
        
    
}
}
