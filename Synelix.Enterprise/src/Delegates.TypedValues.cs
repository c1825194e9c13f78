/*
 * Declares delegate signatures for events that carry one typed value inside an event-argument
 * object. Handlers with void return only receive the value, while the Get variants return a value
 * of the matching type to whoever raised the event.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;

using Synelix.Enterprise;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 位图 - 事件
    /// </summary>
    public delegate void BitmapEventHandler(object sender, BitmapEventArges e);

    /// <summary>
    /// 图片对象事件
    /// </summary>
    public delegate void ImageEventHandler(object sender, ImageEventArgs e);

    public delegate void StringValueEventHandler(object sender, StringEventArgs e);
    public delegate void IntegerValueEventHandler(object sender, IntegerEventArgs e);
    /// <summary>
    /// This one returns a Single even though it sits among the void handlers.
    /// </summary>
    public delegate Single GetSingleValueEventHandler(object sender, SingleEventArgs e);

    public delegate String GetStringValueEventHandler(object sender, StringEventArgs e);
    public delegate Int32 GetIntegerValueEventHandler(object sender, IntegerEventArgs e);
    public delegate Image GetImageEventHandler(object sender, ImageEventArgs e);
    public delegate DateTime GetDateTimeValueEventHandler(object sender, DateTimeEventArgs e);

    public delegate void SingleValueEventHandler(object sender, SingleEventArgs e);
    public delegate void DoubleValueEventHandler(object sender, DoubleEventArgs e);
    public delegate void DateTimeValueEventHandler(object sender, DateTimeEventArgs e);

    public delegate double GetDoubleValueEventHandler(object sender, DoubleEventArgs e);
    /// <summary>
    /// Unlike the others, this and the next signature take a bare int and no sender.
    /// </summary>
    public delegate String GetEnumNameEventHandle(int value);
    public delegate void EnumNameEventHandle(int value);

    public delegate void GrantEventHandle(object sender, GrantTypeEventArgs e);
    /// <summary>
    /// The handler decides the grant by returning an AuthorityGrant.GrantType value.
    /// </summary>
    public delegate AuthorityGrant.GrantType GetGrantEventHandle(object sender, GrantTypeEventArgs e);
}
