/*
 * Gives server operation kinds numeric, English and Chinese forms and builds two message strings;
 * GetErrorCaution uses ToChinese to name the operation, and OperateResult declares the two
 * outcomes.
 */
namespace Synelix.Database
{
    public static class ServerOperate
    {
        public enum OperateResult
        {
            OK,
            Failed
        }

        /// <summary>
        /// Values are implicit, counting up from Start = 0 to Other = 9, so inserting a member
        /// shifts every later number that ToInteger and ToValue report.
        /// </summary>
        public enum OperateType
        {
            Start,//0
            Query,
            Insert,
            Update,
            Delete,
            Execute,
            Get,
            Check,
            End,
            Other //9
        }

        public static int ToInteger(ServerOperate.OperateType ot)
        {
            return (int)ot;
        }

        public static string ToValue(ServerOperate.OperateType ot)
        {
            // For example, Delete casts to 4 and is returned as the string "4".
            return ToInteger(ot).ToString();
        }

        public static string ToEnglist(ServerOperate.OperateType ot)
        {
            switch (ot)
            {
                case ServerOperate.OperateType.Start: return "Start";
                case ServerOperate.OperateType.Query: return "Query";
                case ServerOperate.OperateType.Insert: return "Insert";
                case ServerOperate.OperateType.Update: return "Update";
                case ServerOperate.OperateType.Delete: return "Delete";
                case ServerOperate.OperateType.Execute: return "Execute";
                case ServerOperate.OperateType.Get: return "Get";
                case ServerOperate.OperateType.Check: return "Check";
                case ServerOperate.OperateType.End: return "End";
                case ServerOperate.OperateType.Other: return "Other";
                // An out-of-range cast such as (OperateType)12 falls back to "Other", the same
                // text as the Other member.
                default: return "Other";
            }
        }

        public static string ToChinese(ServerOperate.OperateType ot)
        {
            switch (ot)
            {
                case ServerOperate.OperateType.Start: return "启动";
                case ServerOperate.OperateType.Query: return "查询";
                case ServerOperate.OperateType.Insert: return "新建";
                case ServerOperate.OperateType.Update: return "更新";
                case ServerOperate.OperateType.Delete: return "删除";
                case ServerOperate.OperateType.Execute: return "执行";
                case ServerOperate.OperateType.Get: return "取值";
                case ServerOperate.OperateType.Check: return "校验";
                case ServerOperate.OperateType.End: return "关闭";
                case ServerOperate.OperateType.Other: return "其它";
                // Out-of-range values get the same label as Other here too.
                default: return "其它";
            }
        }

        public static string GetErrorCaution(ServerOperate.OperateType AOperateType, string APosition)
        {
            // The Chinese operation name, the position text and the error suffix are joined with
            // no separator, so any spacing has to be inside APosition.
            return string.Format("{0}{1}错误", ToChinese(AOperateType), APosition);
        }

        public static string GetErrorMessage(string ErrorMessage)
        {
            return string.Format("错误信息:{0}", ErrorMessage);
        }

    }
}
