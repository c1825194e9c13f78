namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 报项时年龄组的判断依据 (the stored value of setting 100016,
    /// GameConfigGlobal.Switch_EntryData_AgeGroup_*)
    /// </summary>
    public static class EntryAgeGroupType
    {
        /// <summary>
        /// 报项年龄组判断依据枚举
        /// </summary>
        public enum DataType
        {
            /// <summary>骨龄(检测日期), Switch_EntryData_AgeGroup_Bone</summary>
            etDetectionDate = 0,
            /// <summary>出生日期, Switch_EntryData_AgeGroup_Birthday</summary>
            etBirthday = 1,
            /// <summary>骨龄或出生日期, Switch_EntryData_AgeGroup_BoneFirst</summary>
            etBirthday_Or_DetectionDate = 2,
            /// <summary>不判断, Switch_EntryData_AgeGroup_None</summary>
            etNone = 3
        }
    }
}
