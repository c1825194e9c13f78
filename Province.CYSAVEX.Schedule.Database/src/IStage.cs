/*
 * Declares the contracts for writing stage rows: IStage inserts, optionally for a given game ID,
 * and updates through a WSConnection, while IStageLocal mirrors Insert and Update with no
 * connection and no returned key.
 */
using System;
using System.Data.OleDb;
using Synelix.Database;


namespace Province.CYSAVEX.Schedule.Database
{
    public interface IStage
    {
        int Insert(WSConnection Connection, int AOrder, string AName, DateTime AStart, DateTime AEnd);
        int Insert(WSConnection Connection, int AGameID, int AOrder, string AName, DateTime AStart, DateTime AEnd);
        void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, DateTime AStart, DateTime AEnd);
    }

    public interface IStageLocal
    {
        void Insert(int AOrder, string AName, DateTime AStart, DateTime AEnd);
        void Update(object KeyValue, int AOrder, string AName, DateTime AStart, DateTime AEnd);
    }
}
