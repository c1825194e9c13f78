/*
 * Implements insert, update and delete for eight foundation tables by forwarding each request to
 * CommonImpl with that table's interface object and a fixed field order, and binds every handler
 * to a string method name in DatabaseServer.WebMethodEvents. Each handler casts Sender to
 * WDOleDbConnection and passes the user code, password and authority code through unchanged.
 * Insert hands InputParams over as the values; Update splits off InputParams[0] as the key through
 * Values and sends the rest; Delete sends only InputParams[0]. The handlers are private, so the
 * server reaches them only through the names bound in Register.
 */
using System;

using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;

namespace Game.Foundation.Database
{
    /// <summary>
    /// 基础数据模块功能数据访问实现
    /// </summary>
    public static class FoundationImpl
    {
        //**************************** 民族(Foundation.Nation) ****************************
        /// <summary>
        /// Nation的字段次序：插入和修改时调用方按此次序传值。
        /// </summary>
        private static string[] Nation_Fields()
        {
            // A new array is built on each call; position i here must line up with position i of
            // the values a caller sends, so for Nation the order value comes first and the name
            // second. Reordering these entries changes which column every incoming value is
            // written to.
            return new string[] {
                FoundationIntf.Nation.Order.FieldName,
                FoundationIntf.Nation.Name.FieldName
            };
        }

        /// <summary>
        /// 插入民族信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Nation_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Sender must be a WDOleDbConnection or the cast throws InvalidCastException before
            // CommonImpl is reached; InputParams goes on whole, so for Nation it holds two values,
            // order then name.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.Nation, Nation_Fields(), InputParams, true);
        }

        /// <summary>
        /// 修改民族信息,Sender是WDOleDbConnection对象。InputParams[0]是主键，其后是新值。
        /// </summary>
        private static object Nation_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // For Nation the caller sends three entries, key then order then name; Values drops
            // the key so the two remaining values line up with Nation_Fields, while InputParams[0]
            // travels separately as the key.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.Nation, Nation_Fields(), Values(InputParams), InputParams[0], true);
        }

        /// <summary>
        /// 删除民族信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Nation_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Only InputParams[0], the key, is used; any further entries are ignored, and an empty
            // InputParams throws IndexOutOfRangeException here before CommonImpl is called.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.Nation, InputParams[0], true);
        }

        //**************************** 记录类型(Foundation.RecordType) ****************************
        /// <summary>
        /// RecordType的字段次序：插入和修改时调用方按此次序传值。
        /// </summary>
        private static string[] RecordType_Fields()
        {
            // RecordType uses the same two-field layout as Nation, Order then Name.
            return new string[] {
                FoundationIntf.RecordType.Order.FieldName,
                FoundationIntf.RecordType.Name.FieldName
            };
        }

        /// <summary>
        /// 插入记录类型信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object RecordType_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Values go to CommonImpl exactly as received, so their count and order must follow
            // RecordType_Fields.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.RecordType, RecordType_Fields(), InputParams, true);
        }

        /// <summary>
        /// 修改记录类型信息,Sender是WDOleDbConnection对象。InputParams[0]是主键，其后是新值。
        /// </summary>
        private static object RecordType_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key is passed separately as InputParams[0], while Values copies the rest; with
            // {key, order, name} that gives {order, name}.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.RecordType, RecordType_Fields(), Values(InputParams), InputParams[0], true);
        }

        /// <summary>
        /// 删除记录类型信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object RecordType_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Deletes by key alone, like every Delete handler in this class.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.RecordType, InputParams[0], true);
        }

        //**************************** 大项(Foundation.Sport) ****************************
        /// <summary>
        /// Sport的字段次序：插入和修改时调用方按此次序传值。
        /// </summary>
        private static string[] Sport_Fields()
        {
            // Four fields: an insert sends Order, Code, Name and Symbol in that order, and an
            // update sends five entries with the key first.
            return new string[] {
                FoundationIntf.Sport.Order.FieldName,
                FoundationIntf.Sport.Code.FieldName,
                FoundationIntf.Sport.Name.FieldName,
                FoundationIntf.Sport.Symbol.FieldName
            };
        }

        /// <summary>
        /// 插入大项信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Sport_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Same forwarding as the other Insert handlers, with the Sport table interface and its
            // four-field list.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.Sport, Sport_Fields(), InputParams, true);
        }

        /// <summary>
        /// 修改大项信息,Sender是WDOleDbConnection对象。InputParams[0]是主键，其后是新值。
        /// </summary>
        private static object Sport_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // An update carrying only the key, {key}, gives Values an empty array, so no new
            // values accompany the key.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.Sport, Sport_Fields(), Values(InputParams), InputParams[0], true);
        }

        /// <summary>
        /// 删除大项信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Sport_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key is handed on as the object received, with no conversion to a number here.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.Sport, InputParams[0], true);
        }

        //**************************** 小项(Foundation.SportItem) ****************************
        /// <summary>
        /// SportItem的字段次序：插入和修改时调用方按此次序传值。
        /// </summary>
        private static string[] SportItem_Fields()
        {
            // Sixteen fields, led by SportID for the parent sport and followed by the count
            // limits, section, sort and result settings; an insert needs sixteen values in this
            // order and an update seventeen, key first.
            return new string[] {
                FoundationIntf.SportItem.SportID.FieldName,
                FoundationIntf.SportItem.Order.FieldName,
                FoundationIntf.SportItem.Code.FieldName,
                FoundationIntf.SportItem.Name.FieldName,
                FoundationIntf.SportItem.Gender.FieldName,
                FoundationIntf.SportItem.MatchType.FieldName,
                FoundationIntf.SportItem.MaxNum.FieldName,
                FoundationIntf.SportItem.MinNum.FieldName,
                FoundationIntf.SportItem.MaxMale.FieldName,
                FoundationIntf.SportItem.MinMale.FieldName,
                FoundationIntf.SportItem.MaxFemale.FieldName,
                FoundationIntf.SportItem.MinFemale.FieldName,
                FoundationIntf.SportItem.Section.FieldName,
                FoundationIntf.SportItem.Sort.FieldName,
                FoundationIntf.SportItem.ResultDec.FieldName,
                FoundationIntf.SportItem.ResultFormat.FieldName
            };
        }

        /// <summary>
        /// 插入小项信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object SportItem_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // With sixteen positional values a single missing entry shifts every later one, so a
            // request without Code would put the name value in the Code position.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.SportItem, SportItem_Fields(), InputParams, true);
        }

        /// <summary>
        /// 修改小项信息,Sender是WDOleDbConnection对象。InputParams[0]是主键，其后是新值。
        /// </summary>
        private static object SportItem_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Values splits the seventeen entries into the key and the sixteen new values that
            // pair with SportItem_Fields.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.SportItem, SportItem_Fields(), Values(InputParams), InputParams[0], true);
        }

        /// <summary>
        /// 删除小项信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object SportItem_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Only the key is needed here, so a delete request can carry a single entry.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.SportItem, InputParams[0], true);
        }

        //**************************** 分项(Foundation.SportSub) ****************************
        /// <summary>
        /// SportSub的字段次序：插入和修改时调用方按此次序传值。
        /// </summary>
        private static string[] SportSub_Fields()
        {
            // SportItemID leads, followed by Order, Name and SubSportItemID, so an insert sends
            // four values in that order.
            return new string[] {
                FoundationIntf.SportSub.SportItemID.FieldName,
                FoundationIntf.SportSub.Order.FieldName,
                FoundationIntf.SportSub.Name.FieldName,
                FoundationIntf.SportSub.SubSportItemID.FieldName
            };
        }

        /// <summary>
        /// 插入分项信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object SportSub_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Forwards to CommonImpl.Insert with the SportSub interface; the trailing true is
            // passed by every handler in this class.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.SportSub, SportSub_Fields(), InputParams, true);
        }

        /// <summary>
        /// 修改分项信息,Sender是WDOleDbConnection对象。InputParams[0]是主键，其后是新值。
        /// </summary>
        private static object SportSub_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // For example {key, itemId, order, name, subId} becomes the key plus the four values
            // {itemId, order, name, subId}.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.SportSub, SportSub_Fields(), Values(InputParams), InputParams[0], true);
        }

        /// <summary>
        /// 删除分项信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object SportSub_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Deleting needs only the key in InputParams[0].
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.SportSub, InputParams[0], true);
        }

        //**************************** 分数体系(Foundation.SportScore) ****************************
        /// <summary>
        /// SportScore的字段次序：插入和修改时调用方按此次序传值。
        /// </summary>
        private static string[] SportScore_Fields()
        {
            // Three fields, SportItemID, Result and Score; an update request carries four entries
            // with the key first.
            return new string[] {
                FoundationIntf.SportScore.SportItemID.FieldName,
                FoundationIntf.SportScore.Result.FieldName,
                FoundationIntf.SportScore.Score.FieldName
            };
        }

        /// <summary>
        /// 插入分数体系信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object SportScore_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Values are passed on as received, in SportScore_Fields order.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.SportScore, SportScore_Fields(), InputParams, true);
        }

        /// <summary>
        /// 修改分数体系信息,Sender是WDOleDbConnection对象。InputParams[0]是主键，其后是新值。
        /// </summary>
        private static object SportScore_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Values copies entries 1 to the end, so {key, itemId, result, score} yields {itemId,
            // result, score}.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.SportScore, SportScore_Fields(), Values(InputParams), InputParams[0], true);
        }

        /// <summary>
        /// 删除分数体系信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object SportScore_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Key-only delete, as in the other tables.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.SportScore, InputParams[0], true);
        }

        //**************************** 比赛分类(Foundation.GameType) ****************************
        /// <summary>
        /// GameType的字段次序：插入和修改时调用方按此次序传值。
        /// </summary>
        private static string[] GameType_Fields()
        {
            // GameType shares the Order then Name layout with Nation and RecordType.
            return new string[] {
                FoundationIntf.GameType.Order.FieldName,
                FoundationIntf.GameType.Name.FieldName
            };
        }

        /// <summary>
        /// 插入比赛分类信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object GameType_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Insert for GameType; the values array must hold order then name.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.GameType, GameType_Fields(), InputParams, true);
        }

        /// <summary>
        /// 修改比赛分类信息,Sender是WDOleDbConnection对象。InputParams[0]是主键，其后是新值。
        /// </summary>
        private static object GameType_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // A two-field table, so an update carries three entries: key, order, name.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.GameType, GameType_Fields(), Values(InputParams), InputParams[0], true);
        }

        /// <summary>
        /// 删除比赛分类信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object GameType_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Deletes the GameType row named by InputParams[0].
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.GameType, InputParams[0], true);
        }

        //**************************** 团员类型(Foundation.MemberType) ****************************
        /// <summary>
        /// MemberType的字段次序：插入和修改时调用方按此次序传值。
        /// </summary>
        private static string[] MemberType_Fields()
        {
            // MemberType has Code and Name, with no Order field, so its values start with the code
            // rather than an order number.
            return new string[] {
                FoundationIntf.MemberType.Code.FieldName,
                FoundationIntf.MemberType.Name.FieldName
            };
        }

        /// <summary>
        /// 插入团员类型信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object MemberType_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // An insert for MemberType sends two values, code then name.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.MemberType, MemberType_Fields(), InputParams, true);
        }

        /// <summary>
        /// 修改团员类型信息,Sender是WDOleDbConnection对象。InputParams[0]是主键，其后是新值。
        /// </summary>
        private static object MemberType_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Three entries: key, code, name; the key is not among the values handed to
            // CommonImpl.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.MemberType, MemberType_Fields(), Values(InputParams), InputParams[0], true);
        }

        /// <summary>
        /// 删除团员类型信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object MemberType_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Like the other delete handlers it reads only the key and passes true as the last
            // argument.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, FoundationIntf.MemberType, InputParams[0], true);
        }

        /// <summary>
        /// Update convention: InputParams[0] is the primary key and the remaining entries are the
        /// new values in field order.
        /// </summary>
        private static object[] Values(object[] InputParams)
        {
            // The result is one shorter than the input; an empty InputParams makes this length -1
            // and the array creation throws, and a null one throws on the Length read before that.
            object[] InputValues = new object[InputParams.Length - 1];
            // Each value i comes from position i + 1, skipping the key; for {7, "a", "b"} this
            // gives {"a", "b"}.
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];
            // A one-entry input returns an empty array here, and the caller's array is left as it
            // was.
            return InputValues;
        }

        /// <summary>
        /// Binds each method name that the foundation tables send (TableProps.InsertEvent,
        /// UpdateEvent, DeleteEvent) to its handler. Must run before any of them is called.
        /// </summary>
        public static void Register()
        {
            // Each string is spelled exactly as the handler it binds, giving every table an
            // Insert, Update and Delete name; a request under a name not listed here reaches none
            // of these handlers.
            DatabaseServer.WebMethodEvents.RegisterMethod("Nation_Insert", new WebMethodExecuteEventHandler(Nation_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("Nation_Update", new WebMethodExecuteEventHandler(Nation_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Nation_Delete", new WebMethodExecuteEventHandler(Nation_Delete));

            DatabaseServer.WebMethodEvents.RegisterMethod("RecordType_Insert", new WebMethodExecuteEventHandler(RecordType_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("RecordType_Update", new WebMethodExecuteEventHandler(RecordType_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("RecordType_Delete", new WebMethodExecuteEventHandler(RecordType_Delete));

            DatabaseServer.WebMethodEvents.RegisterMethod("Sport_Insert", new WebMethodExecuteEventHandler(Sport_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("Sport_Update", new WebMethodExecuteEventHandler(Sport_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Sport_Delete", new WebMethodExecuteEventHandler(Sport_Delete));

            DatabaseServer.WebMethodEvents.RegisterMethod("SportItem_Insert", new WebMethodExecuteEventHandler(SportItem_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportItem_Update", new WebMethodExecuteEventHandler(SportItem_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportItem_Delete", new WebMethodExecuteEventHandler(SportItem_Delete));

            DatabaseServer.WebMethodEvents.RegisterMethod("SportSub_Insert", new WebMethodExecuteEventHandler(SportSub_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportSub_Update", new WebMethodExecuteEventHandler(SportSub_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportSub_Delete", new WebMethodExecuteEventHandler(SportSub_Delete));

            DatabaseServer.WebMethodEvents.RegisterMethod("SportScore_Insert", new WebMethodExecuteEventHandler(SportScore_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportScore_Update", new WebMethodExecuteEventHandler(SportScore_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportScore_Delete", new WebMethodExecuteEventHandler(SportScore_Delete));

            DatabaseServer.WebMethodEvents.RegisterMethod("GameType_Insert", new WebMethodExecuteEventHandler(GameType_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("GameType_Update", new WebMethodExecuteEventHandler(GameType_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("GameType_Delete", new WebMethodExecuteEventHandler(GameType_Delete));

            // Eight tables times three operations make twenty-four registrations in all.
            DatabaseServer.WebMethodEvents.RegisterMethod("MemberType_Insert", new WebMethodExecuteEventHandler(MemberType_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("MemberType_Update", new WebMethodExecuteEventHandler(MemberType_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("MemberType_Delete", new WebMethodExecuteEventHandler(MemberType_Delete));
        }
    }
}
