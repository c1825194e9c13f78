/*
 * Holds the per-table settings as six plain string properties. None are validated, all start as
 * null, and AuthorityTypeIntf fills every one of them in its DoCreate.
 */
#region using


#endregion

namespace Synelix.Database
{
    /// <summary>
    /// 数据库表属性
    /// </summary>
    public class TableProps
    {
        /// <summary>
        /// Physical table name, read when query text and lookups are built.
        /// </summary>
        private string FTableName;

        private string FDisplayName;

        /// <summary>
        /// Identifier of the permission that guards this table, for example the AuthorityType grant
        /// code.
        /// </summary>
        private string FGrantCode;

        /// <summary>
        /// Event identifier tied to inserting rows.
        /// </summary>
        private string FInsertEvent;

        /// <summary>
        /// Event identifier tied to updating rows.
        /// </summary>
        private string FUpdateEvent;

        /// <summary>
        /// Event identifier tied to deleting rows.
        /// </summary>
        private string FDeleteEvent;

        /// <summary>
        /// 数据表名称
        /// </summary>
        public string TableName
        {
            get
            {
                return FTableName;
            }
            // Stores the value as given; null or empty text is accepted.
            set
            {
                FTableName = value;
            }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName
        {
            get
            {
                return FDisplayName;
            }
            set
            {
                FDisplayName = value;
            }
        }

        /// <summary>
        /// 授权代码
        /// </summary>
        public string GrantCode
        {
            get
            {
                return FGrantCode;
            }
            set
            {
                FGrantCode = value;
            }
        }

        /// <summary>
        /// 插入事件
        /// </summary>
        public string InsertEvent
        {
            get
            {
                return FInsertEvent;
            }
            set
            {
                FInsertEvent = value;
            }
        }

        /// <summary>
        /// 修改事件
        /// </summary>
        public string UpdateEvent
        {
           get
            {
                return FUpdateEvent;
            }
            set
            {
                FUpdateEvent = value;
            }
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        public string DeleteEvent
        {
            get
            {
                return FDeleteEvent;
            }
            set
            {
                FDeleteEvent = value;
            }
        }
    }
}
