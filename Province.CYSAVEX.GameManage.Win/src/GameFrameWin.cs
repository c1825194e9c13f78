using System;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 赛事框架
    /// </summary>
    public class GameFrameWin : Province.CYSAVEX.GameManage.Business.GameFrame
    {
        /// <summary>
        /// 赛事框架
        /// </summary>
        public GameFrameWin()
            : base()
        {
            this.ShowImageColumn = true;
            // Paging and the check-box column are both tied to RSS mode, so CYSAVEX mode browses one
            // unpaged list without multi-select.
            this.PageMode = (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1);
            this.ShowCheckBoxColumn = (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1);
        }

        #region RunWin信息
        /// <summary>
        /// 创建工作窗口
        /// </summary>
        /// <returns></returns>
        public override object CreateWorkForm()
        {
            // Any business type other than CYSAVEXBusiness falls through to the RSS browse form, not
            // only RSSBusiness.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return new BrowseForm(this);
            }
            else
            {
                return new RSS_GameBrowseForm(this);
            }
        }
        /// <summary>
        /// 弹出增加对话框
        /// </summary>
        /// <returns></returns>
        public override object ShowInsert()
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // CYSAVEX mode allows a single competition: with one row already loaded the add dialog
                // is refused by an exception before the form is created.
                if (this.LocalDataSet.Tables[0].Rows.Count > 0)
                {
                    throw new Exception("本系统不允许配置多个赛事!");
                }
                using (CYSAVEX_GameEditForm l_EditForm = new CYSAVEX_GameEditForm(this))
                {
                    l_EditForm.ShowInsert();
                    // OperateCount is read inside the using block because the form is disposed as
                    // soon as the block exits.
                    return l_EditForm.OperateCount;
                }
            }
            else
            {
                // The try/finally disposes the form the same way a using block would, even if the
                // dialog throws.
                RSS_GameEditForm l_EditForm = new RSS_GameEditForm(this);
                try
                {
                    l_EditForm.ShowInsert();
                    return l_EditForm.OperateCount;
                }
                finally
                {
                    l_EditForm.Dispose();
                }
            }
        }

        /// <summary>
        /// 弹出修改对话框
        /// </summary>
        /// <returns></returns>
        public override object ShowUpdate()
        {
            // Editing has no row-count limit in CYSAVEX mode; only adding is restricted.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                using (CYSAVEX_GameEditForm l_EditForm = new CYSAVEX_GameEditForm(this))
                {
                    l_EditForm.ShowUpdate();
                    return l_EditForm.OperateCount;
                }
            }
            else
            {
                RSS_GameEditForm l_EditForm = new RSS_GameEditForm(this);
                try
                {
                    l_EditForm.ShowUpdate();
                    return l_EditForm.OperateCount;
                }
                finally
                {
                    l_EditForm.Dispose();
                }
            }
        }
        /// <summary>
        /// 弹出属性对话框
        /// </summary>
        /// <returns></returns>
        public override object ShowProperty()
        {
            // The property dialog reuses the edit forms, and OperateCount is returned from them
            // just as for insert and update.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                using (CYSAVEX_GameEditForm l_EditForm = new CYSAVEX_GameEditForm(this))
                {
                    l_EditForm.ShowProperty();
                    return l_EditForm.OperateCount;
                }
            }
            else
            {
                RSS_GameEditForm l_EditForm = new RSS_GameEditForm(this);
                try
                {
                    l_EditForm.ShowProperty();
                    return l_EditForm.OperateCount;
                }
                finally
                {
                    l_EditForm.Dispose();
                }
            }
        }
        #endregion
    }
}
