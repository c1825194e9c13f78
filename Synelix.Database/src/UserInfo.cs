/*
 * Carries one user's ID, code, name, password, flag and organisation, starting from zeros and
 * empty strings with the flag set to No.
 */
namespace Synelix.Database
{
    public class UserInfo
    {
        public UserInfo()
        {
            ID = 0;
            Code = "";
            Name = "";
            Password = "";
            Flag = OperatorFlag.DataType.No;
            OrgID = 0;
            OrgCode = "";
            OrgName = "";
        }

        /// <summary>
        /// Copies every property from Source, the password only when WithPassword is true,
        /// otherwise the current one stays; a null Source throws a NullReferenceException.
        /// </summary>
        public void Assign(UserInfo Source, bool WithPassword = false)
        {
            ID = Source.ID;
            Code = Source.Code;
            Name = Source.Name;
            if (WithPassword) Password = Source.Password;
            OrgID = Source.OrgID;
            OrgCode = Source.OrgCode;
            OrgName = Source.OrgName;
            Flag = Source.Flag;
        }

        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public int OrgID { get; set; }
        public string OrgCode { get; set; }
        public string OrgName { get; set; }
        public OperatorFlag.DataType Flag { get; set; }

        /// <summary>
        /// Resets everything the constructor sets except Flag, which keeps its value.
        /// </summary>
        public void Clear()
        {
            ID = 0;
            Code = "";
            Name = "";
            Password = "";
            OrgID = 0;
            OrgCode = "";
            OrgName = "";
        }
    }
}
