using System;

namespace Synelix.Enterprise
{
    /// <summary>
    /// Gives plugin frames a name and caption that both start as the runtime class name. It also
    /// provides a two-level verb menu that the base class leaves empty for subclasses to fill in.
    /// </summary>
    public class SynelixFrame : SynelixComponent
    {
        private string FFrameName;
        public string FrameName
        {
            get { return FFrameName; }
            set
            {
                FFrameName = value;
            }
        }

        private string FCaption;
        public string Caption
        {
            get { return FCaption; }
            set
            {
                FCaption = value;
            }
        }
        public SynelixFrame()
        {
            // Defaults to the runtime class name. Unlike SynelixModule, caption changes raise no
            // event.
            FFrameName = this.GetType().Name;//默认名字就是插件类的名字
            FCaption = FFrameName;
        }
        /// <summary>
        /// Callers loop verb indexes 0..GetVerbCount()-1, so a count of 0 yields no titles or
        /// sub-verbs. Overrides must keep the count and title methods in agreement.
        /// </summary>
        public virtual  int GetVerbCount()
        {
            return 0;
        }

        public virtual string GetVerbTitle(int Index)
        {
            return "";
        }

        public virtual int GetSubVerbCount(int Index)
        {
            return 0;
        }

        /// <summary>
        /// SubIndex runs from 0 to GetSubVerbCount(Index)-1 for the same Index.
        /// </summary>
        public virtual string GetSubVerbTitle(int Index, int SubIndex)
        {
            return "";
        }

    }
}
