/*
 * Exposes insert, update and delete handlers for the athlete, registration-organization and
 * approval-organization tables as named web methods. Register hands each handler to
 * DatabaseServer.WebMethodEvents.RegisterMethod under a name equal to its method name. Each
 * handler casts Sender to WDOleDbConnection, builds its list of must-have column names, and
 * forwards the credentials, the RegistrationIntf table descriptor and the input values to
 * CommonImpl.Insert, Update or Delete with a final true argument. Update handlers take the row id
 * from InputParams[0], and delete handlers use only that element.
 */
using Synelix.Database;
using static Synelix.Database.Provider;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Registration.Database
{
    public static class RegistrationImpl
    {
        #region RegAthlete表的方法

        /// <summary>
        /// This method is private, so it can be reached only through the delegate that Register
        /// installs. The whole InputParams array goes to CommonImpl.Insert unchanged, with no id
        /// split off as the update handlers do.
        /// </summary>
        static private object RegAthlete_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Nineteen names, from Code through Photo, are handed to CommonImpl.Insert as the
            // must-have columns.
            string[] FMustColumns = new string[]{RegistrationIntf.RegAthlete.Code.FieldName
                , RegistrationIntf.RegAthlete.Name.FieldName
                , RegistrationIntf.RegAthlete.Gender.FieldName
                , RegistrationIntf.RegAthlete.Birthday.FieldName
                , RegistrationIntf.RegAthlete.NationID.FieldName
                , RegistrationIntf.RegAthlete.Height.FieldName
                , RegistrationIntf.RegAthlete.Weight.FieldName
                , RegistrationIntf.RegAthlete.CountyID.FieldName
                , RegistrationIntf.RegAthlete.GrantDept.FieldName
                , RegistrationIntf.RegAthlete.Address.FieldName
                , RegistrationIntf.RegAthlete.Guardian.FieldName
                , RegistrationIntf.RegAthlete.Link.FieldName
                , RegistrationIntf.RegAthlete.RegCode.FieldName
                , RegistrationIntf.RegAthlete.Bone.FieldName
                , RegistrationIntf.RegAthlete.SportID.FieldName
                , RegistrationIntf.RegAthlete.TechRank.FieldName
                , RegistrationIntf.RegAthlete.RegOrgID.FieldName
                , RegistrationIntf.RegAthlete.IDPhoto.FieldName
                , RegistrationIntf.RegAthlete.Photo.FieldName                
            };


            // The cast throws InvalidCastException if the caller passes any other kind of sender
            // object.
            WDOleDbConnection conn = (WDOleDbConnection)Sender;

            return CommonImpl.Insert(conn, UserCode, Password, AuthorityCode, RegistrationIntf.RegAthlete, FMustColumns, InputParams, true);
        }

        public static object RegAthlete_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Lists the same nineteen names as the insert handler, so a full update names the same
            // columns.
            string[] FMustColumns = new string[]{
                RegistrationIntf.RegAthlete.Code.FieldName
                , RegistrationIntf.RegAthlete.Name.FieldName
                , RegistrationIntf.RegAthlete.Gender.FieldName
                , RegistrationIntf.RegAthlete.Birthday.FieldName
                , RegistrationIntf.RegAthlete.NationID.FieldName
                , RegistrationIntf.RegAthlete.Height.FieldName
                , RegistrationIntf.RegAthlete.Weight.FieldName
                , RegistrationIntf.RegAthlete.CountyID.FieldName
                , RegistrationIntf.RegAthlete.GrantDept.FieldName
                , RegistrationIntf.RegAthlete.Address.FieldName
                , RegistrationIntf.RegAthlete.Guardian.FieldName
                , RegistrationIntf.RegAthlete.Link.FieldName
                , RegistrationIntf.RegAthlete.RegCode.FieldName
                , RegistrationIntf.RegAthlete.Bone.FieldName
                , RegistrationIntf.RegAthlete.SportID.FieldName
                , RegistrationIntf.RegAthlete.TechRank.FieldName
                , RegistrationIntf.RegAthlete.RegOrgID.FieldName
                , RegistrationIntf.RegAthlete.IDPhoto.FieldName
                , RegistrationIntf.RegAthlete.Photo.FieldName                
            };

            // The id is read first, so an empty InputParams fails here with
            // IndexOutOfRangeException before any copying starts.
            object id = InputParams[0];
            // Shifts the remaining values down by one. For InputParams {5, a, b} the id is 5 and
            // vals is {a, b}.
            object[] vals = new object[InputParams.Length - 1];
            for (int i = 0; i < vals.Length; i++)
            {
                vals[i] = InputParams[i + 1];
            }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.RegAthlete, FMustColumns, vals, id, true);
        }

        public static object RegAthlete_Manage(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Only six columns are listed: height, weight, county, sport, registration
            // organization and Bone. This update names a narrower set than RegAthlete_Update.
            string[] FMustColumns = new string[]{
                RegistrationIntf.RegAthlete.Height.FieldName
                , RegistrationIntf.RegAthlete.Weight.FieldName
                , RegistrationIntf.RegAthlete.CountyID.FieldName
                 , RegistrationIntf.RegAthlete.SportID.FieldName
                , RegistrationIntf.RegAthlete.RegOrgID.FieldName
                , RegistrationIntf.RegAthlete.Bone.FieldName
            };

            object id = InputParams[0];
            object[] vals = new object[InputParams.Length - 1];
            for (int i = 0; i < vals.Length; i++)
            {
                vals[i] = InputParams[i + 1];
            }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.RegAthlete, FMustColumns, vals, id, true);
        }

        public static object RegAthlete_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Only InputParams[0] is used as the id, and any further elements are ignored.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.RegAthlete, InputParams[0], true);
        }

        /// <summary>
        /// The must-have list holds only the Bone column.
        /// </summary>
        public static object RegAthlete_Bone(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] FMustColumns = new string[] { RegistrationIntf.RegAthlete.Bone.FieldName };
            // The array is sized before any element is read, so an empty InputParams throws
            // OverflowException here because the length is negative. With {id, v}, vals becomes
            // {v}.
            object[] vals = new object[InputParams.Length - 1];
            for (int i = 0; i < vals.Length; i++)
            {
                vals[i] = InputParams[i + 1];
            }

            // InputParams[0] is passed directly as the id after the copy.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.RegAthlete, FMustColumns, vals, InputParams[0], true);
        }

        #endregion

        #region RegOrg表的方法

        private static object RegOrg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Order and OrgID are the must-have columns for the insert, while the update handler
            // lists only Order.
            string[] FMustColumns = new string[] { RegistrationIntf.RegOrg.Order.FieldName,
                                                   RegistrationIntf.RegOrg.OrgID.FieldName};

            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.RegOrg, FMustColumns, InputParams, true);
        }

        public static object RegOrg_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Only Order is listed, so OrgID is not among the must-have columns for the update.
            string[] FMustColumns = new string[] { RegistrationIntf.RegOrg.Order.FieldName};

            object id = InputParams[0];
            object[] vals = new object[InputParams.Length - 1];
            for (int i = 0; i < vals.Length; i++)
            {
                vals[i] = InputParams[i + 1];
            }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.RegOrg, FMustColumns, vals, id, true);
        }

        public static object RegOrg_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.RegOrg, InputParams[0], true);
        }

        #endregion

        #region ApproveOrg表的方法

        private static object ApproveOrg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] FMustColumns = new string[] { RegistrationIntf.ApproveOrg.OrgID.FieldName,
                                                    RegistrationIntf.ApproveOrg.Order.FieldName };

            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.ApproveOrg, FMustColumns, InputParams, true);
        }

        private static object ApproveOrg_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] FMustColumns = new string[] { RegistrationIntf.ApproveOrg.Order.FieldName };


            object id = InputParams[0];
            // Unlike the other update handlers, this one copies only InputParams[1]. Elements past
            // the second are dropped, and fewer than two elements throw IndexOutOfRangeException.
            object[] vals = new object[1];
            vals[0] = InputParams[1];

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.ApproveOrg, FMustColumns, vals, id, true);
        }

        public static object ApproveOrg_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Only the first element is passed as the id, the same as in the other delete
            // handlers.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, RegistrationIntf.ApproveOrg, InputParams[0], true);
        }
        

        #endregion

        /// <summary>
        /// Registers all eleven handlers of this class. The private handlers, RegAthlete_Insert,
        /// RegOrg_Insert, ApproveOrg_Insert and ApproveOrg_Update, can be called from outside only
        /// through these names.
        /// </summary>
        public static void Register()
        {
            DatabaseServer.WebMethodEvents.RegisterMethod("RegOrg_Insert", RegOrg_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("RegOrg_Update", RegOrg_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("RegOrg_Delete", RegOrg_Delete);

            DatabaseServer.WebMethodEvents.RegisterMethod("ApproveOrg_Insert", ApproveOrg_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("ApproveOrg_Update", ApproveOrg_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("ApproveOrg_Delete", ApproveOrg_Delete);

            // The athlete entries share one table descriptor. Update, Manage and Bone differ only
            // in which columns they pass as must-have.
            DatabaseServer.WebMethodEvents.RegisterMethod("RegAthlete_Insert", RegAthlete_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("RegAthlete_Update", RegAthlete_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("RegAthlete_Manage", RegAthlete_Manage);
            
            DatabaseServer.WebMethodEvents.RegisterMethod("RegAthlete_Delete", RegAthlete_Delete);

            DatabaseServer.WebMethodEvents.RegisterMethod("RegAthlete_Bone", RegAthlete_Bone);            
        }
    }
}
