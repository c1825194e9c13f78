/*
 * Declares game writes through a caller-supplied WSConnection, as two Insert overloads returning
 * int and two Update overloads keyed by KeyValue. Each pair differs only by an AYearID parameter.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    using System;

    public interface IGame
    {
        #region Methods

        /// <summary>
        /// AOpenDate and ACloseDate are non-nullable DateTime, so a date is always required, while
        /// ASymbol, AMascot and ASponsor are typed object.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, string ACode, string AName, string AShortName, string APriamry, string AResponsiable, string APlace, int ALevel, int AGameTypeID, int AProperty, System.DateTime AOpenDate, System.DateTime ACloseDate, object ASymbol, object AMascot, object ASponsor);
        /// <summary>
        /// Same as the overload above, with AYearID placed before ACode.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AYearID, string ACode, string AName, string AShortName, string APriamry, string AResponsiable, string APlace, int ALevel, int AGameTypeID, int AProperty, System.DateTime AOpenDate, System.DateTime ACloseDate, object ASymbol, object AMascot, object ASponsor);
        /// <summary>
        /// After KeyValue, this matches the first Insert.
        /// </summary>
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, string ACode, string AName, string AShortName, string APriamry, string AResponsiable, string APlace, int ALevel, int AGameTypeID, int AProperty, System.DateTime AOpenDate, System.DateTime ACloseDate, object ASymbol, object AMascot, object ASponsor);
        /// <summary>
        /// After KeyValue, this matches the AYearID Insert.
        /// </summary>
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AYearID, string ACode, string AName, string AShortName, string APriamry, string AResponsiable, string APlace, int ALevel, int AGameTypeID, int AProperty, System.DateTime AOpenDate, System.DateTime ACloseDate, object ASymbol, object AMascot, object ASponsor);

        #endregion
    }
}
