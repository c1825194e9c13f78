using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;

namespace Synelix.Enterprise
{
    /// <summary>
    /// Hosts a FontComboBox in a tool strip and re-exposes its properties, methods and events so
    /// designers and callers can treat the item like a combo box.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All), ToolboxBitmap(typeof(ComboBox))]
    [DefaultProperty("Items")]
    public class ToolStripFontComboBox : ToolStripControlHost
    {
        //
        // Summary:
        //     Initializes a new instance of the ToolStripFontComboBox class.
        public ToolStripFontComboBox()
            : base(new FontComboBox())
        {
        }

        //
        // Summary:
        //     Gets a reference to the internal font combo box object.
        //
        // Returns:
        //     The FontComboBox object contained in the host.
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FontComboBox FontComboBox { get { return Control as FontComboBox; } }
        //
        // Summary:
        //     Gets or sets a custom System.Windows.Forms.AutoCompleteStringCollection to use
        //     when the System.Windows.Forms.ComboBox.AutoCompleteSource property is set to
        //     CustomSource.
        //
        // Returns:
        //     The custom System.Windows.Forms.AutoCompleteStringCollection to use when the
        //     System.Windows.Forms.ComboBox.AutoCompleteSource property is set to CustomSource.
        [Browsable(true)]
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public AutoCompleteStringCollection AutoCompleteCustomSource
        {
            // Every property on this item delegates to the hosted FontComboBox, so values live
            // only in the inner control and are never cached here.
            get
            { return FontComboBox.AutoCompleteCustomSource; }
            set
            { FontComboBox.AutoCompleteCustomSource = value; }
        }
        //
        // Summary:
        //     Gets or sets an System.Windows.Forms.AutoCompleteMode value that determines
        //     the auto completion method to be used by the ToolStripFontComboBox.
        //
        // Returns:
        //     One of the System.Windows.Forms.AutoCompleteMode values that define the method
        //     to be used for completing the text on the ToolStripFontComboBox. The default is
        //     System.Windows.Forms.AutoCompleteMode.None.
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public AutoCompleteMode AutoCompleteMode
        {
            get { return FontComboBox.AutoCompleteMode; }
            set { FontComboBox.AutoCompleteMode = value; }
        }
        //
        // Summary:
        //     Gets or sets one of the System.Windows.Forms.AutoCompleteSource values that
        //     specify the source to use for automatic completion.
        //
        // Returns:
        //     One of the System.Windows.Forms.AutoCompleteSource values. The default is System.Windows.Forms.AutoCompleteSource.None.
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        public AutoCompleteSource AutoCompleteSource
        {
            get { return FontComboBox.AutoCompleteSource; }
            set { FontComboBox.AutoCompleteSource = value; }
        }
        //
        // Summary:
        //     This property is not relevant for this class.
        //
        // Returns:
        //     This property is not relevant for this class.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage { get { return FontComboBox.BackgroundImage; } set { FontComboBox.BackgroundImage = value; } }
        //
        // Summary:
        //     This property is not relevant for this class.
        //
        // Returns:
        //     One of the System.Windows.Forms.ImageLayout values.
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ImageLayout BackgroundImageLayout
        {
            // Kept only so the base-class override reads and writes the hosted control; it is
            // hidden from the designer and from IntelliSense.
            get { return FontComboBox.BackgroundImageLayout; }
            set { FontComboBox.BackgroundImageLayout = value; }
        }
        //
        // Summary:
        //     Gets or sets the maximum height of the combo box drop-down.
        //
        // Returns:
        //     The maximum height in pixels. The default is 106.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     Attempted to set the DropDownHeight to a value that is set zero or negative
        //     number.
        [DefaultValue(106)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int DropDownHeight
        {
            // The inner control enforces the range; a zero or negative value throws from the combo
            // box, not from this wrapper.
            get { return FontComboBox.DropDownHeight; }
            set { FontComboBox.DropDownHeight = value; }
        }
        /// <summary>
        /// Not marked with DefaultValue, so the designer always serializes whatever value the
        /// hosted control reports.
        /// </summary>
        public int ItemHeight
        {
            get { return FontComboBox.ItemHeight; }
            set { FontComboBox.ItemHeight = value; }
        }
        /// <summary>
        /// Repaint refresh makes the property grid redraw after a style change, since the style
        /// affects how other combo box properties display.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        public ComboBoxStyle DropDownStyle
        {
            get { return FontComboBox.DropDownStyle; }
            set { FontComboBox.DropDownStyle = value; }
        }
        public int DropDownWidth
        {
            get { return FontComboBox.DropDownWidth; }
            set { FontComboBox.DropDownWidth = value; }
        }
        //
        // Summary:
        //     Gets or sets the value indicating whether the drop-down portion of a System.Windows.Forms.ComboBox
        //     is currently displayed.
        //
        // Returns:
        //     true if the drop-down portion is displayed; otherwise, false.
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool DroppedDown { get { return FontComboBox.DroppedDown; } set { FontComboBox.DroppedDown = value; } }
        //
        // Summary:
        //     Gets or sets the System.Windows.Forms.FlatStyle that is used by this System.Windows.Forms.ComboBox.
        //
        // Returns:
        //     One of the System.Windows.Forms.FlatStyle values. The default is System.Windows.Forms.FlatStyle.System.
        [Localizable(true)]
        public FlatStyle FlatStyle { get { return FontComboBox.FlatStyle; } set { FontComboBox.FlatStyle = value; } }
        //
        // Summary:
        //     Gets or sets a value indicating whether the combo box displays an integral
        //     number of items and does not display partial items.
        //
        // Returns:
        //     true if an integral number of items are always displayed; otherwise, false.
        //     The default is true.
        [Localizable(true)]
        [DefaultValue(true)]
        public bool IntegralHeight { get { return FontComboBox.IntegralHeight; } set { FontComboBox.IntegralHeight = value; } }
        //
        // Summary:
        //     Gets or sets the maximum number of items to be shown in the drop-down portion
        //     of the System.Windows.Forms.ComboBox.
        //
        // Returns:
        //     The maximum number of items to be shown in the drop-down portion. The minimum
        //     allowable value is one. The default is 100.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     The value of System.Windows.Forms.ComboBox.MaxDropDownItems is less than 1.
        [Category("行为")]
        [Localizable(true)]
        [DefaultValue(100)]
        public int MaxDropDownItems { get { return FontComboBox.MaxDropDownItems; } set { FontComboBox.MaxDropDownItems = value; } }
        //
        // Summary:
        //     Gets or sets the maximum number of characters the user can type or paste into
        //     the text box control.
        //
        // Returns:
        //     The number of characters the user can type or paste into the text box control.
        [Localizable(true)]
        [DefaultValue(0)]
        [Category("行为")]
        public int MaxLength { get { return FontComboBox.MaxLength; } set { FontComboBox.MaxLength = value; } }
        /// <summary>
        /// Selection state is runtime-only: hidden from the property grid and never written into
        /// designer code, so forms don't start with a saved selection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectedIndex { get { return FontComboBox.SelectedIndex; } set { FontComboBox.SelectedIndex = value; } }
        /// <summary>
        /// Typed as FontFamily rather than object, so callers get the font directly; the hosted
        /// FontComboBox decides what its items are.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(true)]
        public FontFamily SelectedItem { get { return FontComboBox.SelectedItem; } set { FontComboBox.SelectedItem = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object SelectedValue { get { return FontComboBox.SelectedValue; } set { FontComboBox.SelectedValue = value; } }
        /// <summary>
        /// SelectedText, SelectionStart and SelectionLength refer to the editable text portion, not
        /// to the selected list item.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedText { get { return FontComboBox.SelectedText; } set { FontComboBox.SelectedText = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectionLength { get { return FontComboBox.SelectionLength; } set { FontComboBox.SelectionLength = value; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectionStart { get { return FontComboBox.SelectionStart; } set { FontComboBox.SelectionStart = value; } }
        /// <summary>
        /// Sorting is applied by the hosted control to its own item list.
        /// </summary>
        [Category("行为")]
        [DefaultValue(false)]
        public bool Sorted { get { return FontComboBox.Sorted; } set { FontComboBox.Sorted = value; } }


        //
        // Summary:
        //     Maintains performance while items are added to the System.Windows.Forms.ComboBox
        //     one at a time by preventing the control from drawing until the System.Windows.Forms.ComboBox.EndUpdate
        //     method is called.
        public void BeginUpdate()
        {
            // Calls must be paired with EndUpdate; drawing of the hosted control stays suspended
            // until then.
            FontComboBox.BeginUpdate();
        }
        //
        // Summary:
        //     Resumes painting the System.Windows.Forms.ComboBox control after painting is
        //     suspended by the System.Windows.Forms.ComboBox.BeginUpdate method.
        public void EndUpdate()
        {
            FontComboBox.EndUpdate();
        }
        //
        // Summary:
        //     Finds the first item that starts with
        //     the specified string.
        //
        // Parameters:
        //   s:
        //     The System.String to search for.
        //
        // Returns:
        //     The zero-based index of the first item found; returns -1 if no match is found.
        public int FindString(string s)
        {
            // Returns -1 when nothing matches, so check the result before using it as a
            // SelectedIndex.
            return FontComboBox.FindString(s);
        }
        //
        // Summary:
        //     Finds the first item that starts with the specified string, starting at the
        //     specified index.
        //
        // Parameters:
        //   s:
        //     The System.String to search for.
        //
        //   startIndex:
        //     The zero-based index of the item before the first item to be searched.
        //
        // Returns:
        //     The zero-based index of the first item found; returns -1 if no match is found.
        public int FindString(string s, int startIndex)
        {
            // Searching starts after startIndex, so passing 0 skips item 0 unless the search wraps
            // around.
            return FontComboBox.FindString(s, startIndex);
        }
        //
        // Summary:
        //     Finds the first item in the System.Windows.Forms.ComboBox that exactly matches
        //     the specified string.
        //
        // Parameters:
        //   s:
        //     The System.String to search for.
        //
        // Returns:
        //     The zero-based index of the first item found in the collection; otherwise,
        //     -1 if no match is found.
        public int FindStringExact(string s)
        {
            return FontComboBox.FindStringExact(s);
        }
        //
        // Summary:
        //     Finds the first item in the combo box that exactly matches the specified string,
        //     starting at the specified index.
        //
        // Parameters:
        //   s:
        //     The System.String to search for.
        //
        //   startIndex:
        //     The zero-based index of the item before the first item to be searched.
        //
        // Returns:
        //     The zero-based index of the first item found in the collection; otherwise,
        //     -1 if no match is found.
        public int FindStringExact(string s, int startIndex)
        {
            return FontComboBox.FindStringExact(s, startIndex);
        }
        //
        // Summary:
        //     Retrieves the height of an item in the System.Windows.Forms.ComboBox.
        //
        // Parameters:
        //   index:
        //     The zero-based index of the item whose height is to be returned.
        //
        // Returns:
        //     The height, in pixels, of the item at the specified index.
        public int GetItemHeight(int index)
        {
            return FontComboBox.GetItemHeight(index);
        }
        //
        // Summary:
        //     Retrieves the size of a rectangular area into which a control can be fitted.
        //
        // Parameters:
        //   constrainingSize:
        //     The custom-sized area for a control.
        //
        // Returns:
        //     An ordered pair of type System.Drawing.Size representing the width and height
        //     of a rectangle.
        public override Size GetPreferredSize(Size constrainingSize)
        {
            // Sizing is taken from the hosted control so the tool strip lays out the item to fit
            // the combo box.
            return FontComboBox.GetPreferredSize(constrainingSize);
        }

        //
        // Summary:
        //     Occurs when the drop-down portion of a System.Windows.Forms.ComboBox is shown.
        public event EventHandler DropDown;
        //
        // Summary:
        //     Occurs when the drop-down portion of a System.Windows.Forms.ComboBox is no
        //     longer visible.
        public event EventHandler DropDownClosed;
        //
        // Summary:
        //     Occurs when the value of the System.Windows.Forms.ComboBox.DropDownStyle property
        //     changes.
        public event EventHandler DropDownStyleChanged;
        //
        // Summary:
        //     Occurs when the System.Windows.Forms.ComboBox.SelectedIndex  property value
        //     changes.
        public event EventHandler SelectedIndexChanged;
        //
        // Summary:
        //     Occurs when the text content of the System.Windows.Forms.ComboBox changes.
        public event EventHandler TextUpdate;
        //
        // Summary:
        //     Occurs when the selected index has changed after being committed to by the
        //     user. This occurs after the System.Windows.Forms.Control.SelectedIndexChanged
        //     event.
        public event EventHandler SelectionChangeCommitted;
        //
        // Summary:
        //     Occurs when the height of the combo box control is determined.
        public event MeasureItemEventHandler MeasureItem;

        /// <summary>
        /// Overrides run before subscribers to DropDown are notified, because the relay handler
        /// calls this first.
        /// </summary>
        protected virtual void OnDropDown(EventArgs e)
        {
        }

        //
        // Summary:
        //     Called before the DropDownClosed event is raised.
        //
        // Parameters:
        //   e:
        //     An System.EventArgs that contains the event data.
        protected virtual void OnDropDownClosed(EventArgs e)
        {
        }
        //
        // Summary:
        //     Called before the DropDownStyleChanged event is raised.
        //
        // Parameters:
        //   e:
        //     An System.EventArgs that contains the event data.
        protected virtual void OnDropDownStyleChanged(EventArgs e)
        {
        }
        //
        // Summary:
        //     Called before the SelectedIndexChanged event is raised.
        //
        // Parameters:
        //   e:
        //     An System.EventArgs that contains the event data.
        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
        }
        //
        // Summary:
        //     Called before the TextUpdate event is raised.
        //
        // Parameters:
        //   e:
        //     An System.EventArgs that contains the event data.
        protected virtual void OnTextUpdate(EventArgs e)
        {
        }
        //
        // Summary:
        //     Called before the SelectionChangeCommitted
        //     event is raised.
        //
        // Parameters:
        //   e:
        //     An System.EventArgs that contains the event data.
        protected virtual void OnSelectionChangeCommitted(EventArgs e)
        {
        }
        //
        // Summary:
        //     Called before the MeasureItem event is raised.
        //
        // Parameters:
        //   e:
        //     An System.Windows.Forms.MeasureItemEventArgs that contains the event data.
        protected virtual void OnMeasureItem(MeasureItemEventArgs e)
        {
        }

        //
        // Summary:
        //     Subscribes to events generated by the control.
        //
        // Parameters:
        //   control:
        //     The System.Windows.Forms.Control to subscribe events from.
        protected override void OnSubscribeControlEvents(Control control)
        {
            // The base call must stay first so ToolStripControlHost keeps its own control
            // subscriptions; the handlers below then forward combo box events under this item's
            // name.
            base.OnSubscribeControlEvents(control);
            (control as FontComboBox).DropDown += FontComboBox_DropDown;
            (control as FontComboBox).DropDownClosed += FontComboBox_DropDownClosed;
            (control as FontComboBox).DropDownStyleChanged += FontComboBox_DropDownStyleChanged;
            (control as FontComboBox).SelectedIndexChanged += FontComboBox_SelectedIndexChanged;
            (control as FontComboBox).TextUpdate += FontComboBox_TextUpdate;
            (control as FontComboBox).SelectionChangeCommitted += FontComboBox_SelectionChangeCommitted;
            (control as FontComboBox).MeasureItem += FontComboBox_MeasureItem;
        }
        //
        // Summary:
        //     Unsubscribes from events generated by the control.
        //
        // Parameters:
        //   control:
        //     The System.Windows.Forms.Control to unsubscribe events from.
        protected override void OnUnsubscribeControlEvents(Control control)
        {
            (control as FontComboBox).DropDown -= FontComboBox_DropDown;
            (control as FontComboBox).DropDownClosed -= FontComboBox_DropDownClosed;
            (control as FontComboBox).DropDownStyleChanged -= FontComboBox_DropDownStyleChanged;
            (control as FontComboBox).SelectedIndexChanged -= FontComboBox_SelectedIndexChanged;
            (control as FontComboBox).TextUpdate -= FontComboBox_TextUpdate;
            (control as FontComboBox).SelectionChangeCommitted -= FontComboBox_SelectionChangeCommitted;
        }
        //
        // Summary:
        //     Selects a range of text in the editable portion of the System.Windows.Forms.ComboBox.
        //
        // Parameters:
        //   start:
        //     The position of the first character in the current text selection within the
        //     text box.
        //
        //   length:
        //     The number of characters to select.
        public void Select(int start, int length)
        {
            FontComboBox.Select(start, length);
        }
        //
        // Summary:
        //     Selects all text in the editable portion of the System.Windows.Forms.ComboBox.
        public void SelectAll()
        {
            FontComboBox.SelectAll();
        }




        /// <summary>
        /// Each relay calls the protected On* hook first, then raises the public event with this
        /// item as sender, so handlers see the tool strip item and not the inner combo box.
        /// </summary>
        private void FontComboBox_TextUpdate(object sender, EventArgs e)
        {
            OnTextUpdate(e);
            // Checking for null skips raising when nobody has subscribed.
            if (TextUpdate != null)
            {
                TextUpdate(this, e);
            }
        }
        private void FontComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSelectedIndexChanged(e);
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }
        private void FontComboBox_DropDownStyleChanged(object sender, EventArgs e)
        {
            OnDropDownStyleChanged(e);
            if (DropDownStyleChanged != null)
            {
                DropDownStyleChanged(this, e);
            }
        }
        private void FontComboBox_DropDownClosed(object sender, EventArgs e)
        {
            OnDropDownClosed(e);
            if (DropDownClosed != null)
            {
                DropDownClosed(this, e);
            }
        }
        private void FontComboBox_DropDown(object sender, EventArgs e)
        {
            OnDropDown(e);
            if (DropDown != null)
            {
                DropDown(this, e);
            }
        }

        private void FontComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OnSelectionChangeCommitted(e);
            if (SelectionChangeCommitted != null)
            {
                SelectionChangeCommitted(this, e);
            }
        }
        /// <summary>
        /// MeasureItemEventArgs is passed through unchanged, so sizes set by an override or a
        /// handler reach the hosted control's measurement.
        /// </summary>
        private void FontComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            OnMeasureItem(e);
            if (MeasureItem != null)
            {
                MeasureItem(this, e);
            }
        }
    }
}
