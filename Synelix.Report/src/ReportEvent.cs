/*
 * Declares the handler signature for page events, which receive a sender and PageEventArgs.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Report
{   
    public delegate void PageEventHandler(Object sender, PageEventArgs e);
}
