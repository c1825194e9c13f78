/*
 * Finds components in a WinForms control tree by name or by whether they have a property.
 * FindComponent searches depth-first through child controls, ToolStrip items and nested drop-down
 * items, and returns the first name match in that order. FindComponents collects every control or
 * tool strip item for which DesignTypeInfo.PropertyExists is true, adding each match before its
 * descendants. It returns null, not an empty array, when nothing matches. ControlImageItem holds a
 * control name, form name, display name, image index and background flag, tied to the
 * ControlImageCollection passed to its constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
namespace Synelix.Enterprise
{
    public class ControlImageItem
    {
        private ControlImageCollection FCollection;
        public ControlImageItem(ControlImageCollection collection)
        {
            FCollection = collection;
        }
        public string ControlName { get; set; }
        public string FormName { get; set; }
        public string DisplayName { get; set; }
        public int ImageIndex { get; set; }
        public ControlImageCollection Collection
        {
            get { return FCollection; }
        }
        /// <summary>
        /// Not stored; looked up in the owning collection on every read.
        /// </summary>
        public int Index
        {
            get
            {
                return FCollection.IndexOf(this);
            }
        }
        public bool Background { get; set; }
    }
    public static class ComponentUtils
    {
        /// <summary>
        /// A child's whole subtree is searched before the next sibling, so a deeper match under an
        /// earlier child wins over a later sibling with the same name.
        /// </summary>
        public static Component FindComponent(Control ParentControl, string ChildName)
        {
            for (int i = 0; i < ParentControl.Controls.Count; i++)
            {
                Control ChildControl = ParentControl.Controls[i];
                if (ChildControl.Name == ChildName)
                {
                    return ChildControl;
                }
                Component result;
                // A ToolStrip's items are not in its Controls collection, so they need the
                // ToolStrip overload; the strip's own child controls are not searched on this
                // path.
                if (ChildControl is ToolStrip)
                {
                    result = FindComponent(((ToolStrip)ChildControl), ChildName);
                }
                else
                {
                    result = FindComponent(ChildControl, ChildName);
                }
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }
        public static Component FindComponent(ToolStripDropDownItem tlItem, string ChildName)
        {
            for (int i = 0; i < tlItem.DropDownItems.Count; i++)
            {
                if (tlItem.DropDownItems[i].Name == ChildName)
                {
                    return tlItem.DropDownItems[i];
                }
                Component childResult = null;
                // Only drop-down items have nested items; other items are leaves.
                if (tlItem.DropDownItems[i] is ToolStripDropDownItem)
                {
                    childResult = FindComponent((ToolStripDropDownItem)tlItem.DropDownItems[i], ChildName);
                }
                if (childResult != null)
                {
                    return childResult;
                }
            }
            return null;
        }
        public static Component FindComponent(ToolStrip tlStrip, string ChildName)
        {
            for (int i = 0; i < tlStrip.Items.Count; i++)
            {
                ToolStripItem item = tlStrip.Items[i];
                if (item.Name == ChildName)
                {
                    return item;
                }
                Component childResult = null;
                if (item is ToolStripDropDownItem)
                {
                    childResult = FindComponent((ToolStripDropDownItem)item, ChildName);
                }
                if (childResult != null)
                {
                    return childResult;
                }
            }
            return null;
        }
        public static Component[] FindComponents(Control ParentControl, string PropName)
        {
            List<Component> Items = new List<Component>();
            for (int i = 0; i < ParentControl.Controls.Count; i++)
            {
                Control ChildControl = ParentControl.Controls[i];
                // A matching control is added and still searched, so both a parent and its
                // children can appear, with the parent first.
                if (DesignTypeInfo.PropertyExists(ChildControl, PropName))
                {
                    Items.Add(ChildControl);
                }
                Component[] Arr = null;
                if (ChildControl is ToolStrip)
                {
                    Arr = FindComponents((ToolStrip)ChildControl, PropName);
                }
                else if (!(ChildControl is Form))
                {
                    Arr = FindComponents(ChildControl, PropName);
                }
                if ((Arr != null) && (Arr.Length > 0))
                {
                    for (int a = 0; a < Arr.Length; a++)
                    {
                        Items.Add(Arr[a]);
                    }
                }
            }
            // The list is copied to an array. An empty result returns null, so callers must check
            // for null before reading Length.
            if (Items.Count > 0)
            {
                Component[] result = new Component[Items.Count];
                for (int a = 0; a < Items.Count; a++)
                {
                    result[a] = Items[a];
                }
                return result;
            }
            return null;
        }
        public static Component[] FindComponents(ToolStrip tlStrip, string PropName)
        {
            List<Component> Items = new List<Component>();
            for (int i = 0; i < tlStrip.Items.Count; i++)
            {
                ToolStripItem item = tlStrip.Items[i];
                if (DesignTypeInfo.PropertyExists(item, PropName))
                {
                    Items.Add(item);
                }
                // Only drop-down items are searched further; the matching rules are the same as in
                // the Control overload.
                if (item is ToolStripDropDownItem)
                {
                    Component[] childResults = FindComponents((ToolStripDropDownItem)item, PropName);
                    if ((childResults != null) && (childResults.Length > 0))
                    {
                        for (int a = 0; a < childResults.Length; a++)
                        {
                            Items.Add(childResults[a]);
                        }
                    }
                }
            }
            if (Items.Count > 0)
            {
                Component[] result = new Component[Items.Count];
                for (int a = 0; a < Items.Count; a++)
                {
                    result[a] = Items[a];
                }
                return result;
            }
            return null;
        }
        public static Component[] FindComponents(ToolStripDropDownItem tlItem, string PropName)
        {
            List<Component> Items = new List<Component>();
            for (int i = 0; i < tlItem.DropDownItems.Count; i++)
            {
                if (DesignTypeInfo.PropertyExists(tlItem.DropDownItems[i], PropName))
                {
                    // ToolStripItem derives from Component, so this cast always succeeds.
                    Items.Add((Component)tlItem.DropDownItems[i]);
                }
                if (tlItem.DropDownItems[i] is ToolStripDropDownItem)
                {
                    Component[] childResults = FindComponents((ToolStripDropDownItem)tlItem.DropDownItems[i], PropName);
                    if ((childResults != null) && (childResults.Length > 0))
                    {
                        for (int a = 0; a < childResults.Length; a++)
                        {
                            Items.Add(childResults[a]);
                        }
                    }
                }
            }
            if (Items.Count > 0)
            {
                Component[] result = new Component[Items.Count];
                for (int a = 0; a < Items.Count; a++)
                {
                    result[a] = Items[a];
                }
                return result;
            }
            return null;
        }
    }
}
