/*
 * Declares connectionless, void-returning game writes that mirror IGame's overloads and add name
 * strings beside their IDs.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    using System;

    public interface IGameLocal
    {
        #region Methods

        /// <summary>
        /// Adds AGameTypeName after AGameTypeID, and keeps DateTime for the dates and object for
        /// symbol, mascot and sponsor.
        /// </summary>
        void Insert(string ACode, string AName, string AShortName, string APriamry, string AResponsiable, string APlace, int ALevel, int AGameTypeID, string AGameTypeName, int AProperty, System.DateTime AOpenDate, System.DateTime ACloseDate, object ASymbol, object AMascot, object ASponsor);
        /// <summary>
        /// Takes both AYearID and AYear ahead of the fields of the overload above.
        /// </summary>
        void Insert(int AYearID, int AYear, string ACode, string AName, string AShortName, string APriamry, string AResponsiable, string APlace, int ALevel, int AGameTypeID, string AGameTypeName, int AProperty, System.DateTime AOpenDate, System.DateTime ACloseDate, object ASymbol, object AMascot, object ASponsor);
        /// <summary>
        /// After KeyValue, this matches the first Insert.
        /// </summary>
        void Update(object KeyValue, string ACode, string AName, string AShortName, string APriamry, string AResponsiable, string APlace, int ALevel, int AGameTypeID, string AGameTypeName, int AProperty, System.DateTime AOpenDate, System.DateTime ACloseDate, object ASymbol, object AMascot, object ASponsor);
        /// <summary>
        /// After KeyValue, this matches the AYearID/AYear Insert.
        /// </summary>
        void Update(object KeyValue, int AYearID, int AYear, string ACode, string AName, string AShortName, string APriamry, string AResponsiable, string APlace, int ALevel, int AGameTypeID, string AGameTypeName, int AProperty, System.DateTime AOpenDate, System.DateTime ACloseDate, object ASymbol, object AMascot, object ASponsor);

        #endregion
    }
}
