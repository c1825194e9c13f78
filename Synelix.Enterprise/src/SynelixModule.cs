using System;

namespace Synelix.Enterprise
{
    /// <summary>
    /// Gives a plugin module a name and caption that start as its runtime class name. It raises
    /// OnCaptionChanged whenever the caption actually changes.
    /// </summary>
    public class SynelixModule : SynelixComponent
    {
        private string FModuleName;
        /// <summary>
        /// 插件名字
        /// </summary>        
        public string ModuleName
        {
            get{return FModuleName;}
            set{FModuleName = value;}
        }
        
        private string FCaption;
        /// <summary>
        /// 插件显示标题
        /// </summary>
        public string  Caption
        {
            get {return FCaption;}
            set 
            { 
                // Assigning the same caption raises nothing. The constructor writes FCaption
                // directly, so construction never raises the event.
                if(FCaption!= value)
                {
                    FCaption = value;
                    if(OnCaptionChanged!=null) OnCaptionChanged(this,new EventArgs());
                }
            }
        }
        public event EventHandler OnCaptionChanged;
        public SynelixModule()
        {
            FModuleName = this.GetType().Name;//默认名字就是插件类的名字
            FCaption = FModuleName;
        }
    }
}
