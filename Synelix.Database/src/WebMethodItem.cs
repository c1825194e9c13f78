/*
 * Pairs a name with a WebMethodExecuteEventHandler through two settable properties, and ToString
 * returns the name, so an item displays as its method name.
 */
using System;

namespace Synelix.Database
{
    /// <summary>
    /// WebService 方法结构
    /// <para>
    /// 方法分类：结构
    /// </para>
    /// </summary>
    public class WebMethodItem
    {
        private String FName;
        private WebMethodExecuteEventHandler FEvent;

        public String Name
        {
            get { return FName; }
            set { FName = value; }
        }

        public WebMethodExecuteEventHandler Event
        {
            get { return FEvent; }
            set { FEvent = value; }
        }

        public override String ToString()
        {
            return FName;
        }
    }
}
