/*
 * Loads and holds trigger configuration records the same way as the subscriber code. Each
 * TriggerConfigInfo constructor clears its fields, then GetInfo fetches the row with the matching
 * ID through a WSConnection, OleDbConnection or WDOleDbConnection and copies the first returned
 * row by column position. TriggerConfigInfoItems keeps a list of these values and finds entries by
 * ID. Table and column names come from InfoDiffusionIntf.TriggerConfig.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;

using Synelix.Database;

namespace Synelix.InfoDiffusion.Database
{
  /// <summary>
  /// TriggerConfigInfo，触发器配置信息对象
  /// </summary>
  public struct TriggerConfigInfo
  {
    public Int32 ID;
    public Int32 Order;
    public String ModuleName;
    public String Name;
    public String MethodName;
    public String Table;
    public String Field;
    
    /// <summary>
    /// Requests eight columns. Positions 0 to 6 match the order AssignFrom(DataRow) reads. Position
    /// 7 asks for the State column, which this struct has no field for and AssignFrom does not
    /// read.
    /// </summary>
    private String[] StructureFields()
    {
      String[] vFields = new String[8];
      
      vFields[0] = InfoDiffusionIntf.TriggerConfig.ID.FieldName;
      vFields[1] = InfoDiffusionIntf.TriggerConfig.Order.FieldName;
      vFields[2] = InfoDiffusionIntf.TriggerConfig.ModuleName.FieldName;
      vFields[3] = InfoDiffusionIntf.TriggerConfig.Name.FieldName;
      vFields[4] = InfoDiffusionIntf.TriggerConfig.MethodName.FieldName;
      vFields[5] = InfoDiffusionIntf.TriggerConfig.Table.FieldName;
      vFields[6] = InfoDiffusionIntf.TriggerConfig.Field.FieldName;
      vFields[7] = InfoDiffusionIntf.TriggerConfig.State.FieldName;
      
      return vFields;
    }
    
    private void AssignFrom(DataRow Row)
    {
      // ID and Order are parsed from text, so a DBNull cell becomes an empty string there and
      // Convert.ToInt32 throws FormatException.
      ID = Convert.ToInt32(Row[0].ToString());
      Order = Convert.ToInt32(Row[1].ToString());
      ModuleName = Row[2].ToString();
      Name = Row[3].ToString();
      MethodName = Row[4].ToString();
      Table = Row[5].ToString();
      // A null cell object gives Field an empty string. A DBNull cell goes through ToString, which
      // also returns an empty string, so both cases leave Field as "".
      if(!Object.ReferenceEquals(Row[6], null))
      {
        Field = Row[6].ToString();
      }else
      {
        Field = "";
      }
    }
    
    /// <summary>
    /// Copies every field of another TriggerConfigInfo into this one.
    /// </summary>
    private void AssignFrom(TriggerConfigInfo Source)
    {
      ID = Source.ID;
      Order = Source.Order;
      ModuleName = Source.ModuleName;
      Name = Source.Name;
      MethodName = Source.MethodName;
      Table = Source.Table;
      Field = Source.Field;
    }
    
    /// <summary>
    /// 使用WSConnection的时候设置信息
    /// </summary>
    /// <param name="Connection">WSConnection的会话</param>
    /// <param name="AID">触发器配置ID</param>
    public void GetInfo(WSConnection Connection, Int32 AID)
    {
      DataTable vTable = Connection.GetData(
        InfoDiffusionIntf.TriggerConfig.TableName, StructureFields(),
        
        new String[]{InfoDiffusionIntf.TriggerConfig.ID.FieldName},
        new object[]{AID},
          
        InfoDiffusionIntf.TriggerConfig.Order.FieldName
      );
      
      // A missing ID leaves the fields unchanged, which right after construction means zeros and
      // empty strings. If several rows match, only the first one returned is kept.
      if(vTable.Rows.Count > 0)
      {
        AssignFrom(vTable.Rows[0]);
      }
    }
    
    /// <summary>
    /// 使用OleDbConnection的时候设置信息
    /// </summary>
    /// <param name="Connection">OleDbConnection的会话</param>
    /// <param name="AID">触发器配置ID</param>
    public void GetInfo(OleDbConnection Connection, Int32 AID)
    {
      // Same ID filter as the WSConnection overload, sent through DatabaseUtils.GetData with the
      // connection as the first argument. The WDOleDbConnection overload below differs only in its
      // connection type.
      DataTable vTable = DatabaseUtils.GetData(Connection, 
        InfoDiffusionIntf.TriggerConfig.TableName, StructureFields(),
        
        new String[]{InfoDiffusionIntf.TriggerConfig.ID.FieldName},
        new object[]{AID},
          
        InfoDiffusionIntf.TriggerConfig.Order.FieldName
      );
      
      if(vTable.Rows.Count > 0)
      {
        AssignFrom(vTable.Rows[0]);
      }
    }
    
    /// <summary>
    /// 使用WDOleDbConnection的时候设置信息
    /// </summary>
    /// <param name="Connection">WDOleDbConnection的会话</param>
    /// <param name="AID">触发器配置ID</param>
    public void GetInfo(WDOleDbConnection Connection, Int32 AID)
    {
      DataTable vTable = DatabaseUtils.GetData(Connection, 
        InfoDiffusionIntf.TriggerConfig.TableName, StructureFields(),
        
        new String[]{InfoDiffusionIntf.TriggerConfig.ID.FieldName},
        new object[]{AID},
          
        InfoDiffusionIntf.TriggerConfig.Order.FieldName
      );
      
      if(vTable.Rows.Count > 0)
      {
        AssignFrom(vTable.Rows[0]);
      }
    }
    
    /// <summary>
    /// TriggerConfigInfo构造函数
    /// </summary>
    /// <param name="Connection">WSConnection的会话</param>
    /// <param name="AID">触发器配置ID</param>
    public TriggerConfigInfo(WSConnection Connection, Int32 AID)
    {
      // Every field is assigned before GetInfo because a struct constructor cannot call an
      // instance method any earlier. Field starts as "", so it is never null after any of these
      // constructors.
      ID = 0;
      Order = 0;
      ModuleName = "";
      Name = "";
      MethodName = "";
      Table = "";
      Field = "";
      GetInfo(Connection, AID);
    }
    
    /// <summary>
    /// TriggerConfigInfo构造函数
    /// </summary>
    /// <param name="Connection">OleDbConnection的会话</param>
    /// <param name="AID">触发器配置ID</param>
    public TriggerConfigInfo(OleDbConnection Connection, Int32 AID)
    {
      ID = 0;
      Order = 0;
      ModuleName = "";
      Name = "";
      MethodName = "";
      Table = "";
      Field = "";
      GetInfo(Connection, AID);
    }
    
    /// <summary>
    /// TriggerConfigInfo构造函数
    /// </summary>
    /// <param name="Connection">WDOleDbConnection的会话</param>
    /// <param name="AID">触发器配置ID</param>
    public TriggerConfigInfo(WDOleDbConnection Connection, Int32 AID)
    {
      ID = 0;
      Order = 0;
      ModuleName = "";
      Name = "";
      MethodName = "";
      Table = "";
      Field = "";
      GetInfo(Connection, AID);
    }
  }
  
  /// <summary>
  /// TriggerConfig列表
  /// </summary>
  public class TriggerConfigInfoItems
  {
    private List<TriggerConfigInfo> FList;
    
    /// <summary>
    /// TriggerConfigInfoItems构造函数
    /// </summary>
    public TriggerConfigInfoItems(){
      FList = new List<TriggerConfigInfo>();
    }
    
    /// <summary>
    /// 列表元素个数
    /// </summary>
    public Int32 Count {
      get {
        return FList.Count;
      }
    }
    
    /// <summary>
    /// 列表元素
    /// </summary>
    /// <param name="Index">元素索引</param>
    /// <returns>返回一个TriggerConfig的引用</returns>
    public TriggerConfigInfo this[int Index] {
      get {
        // Returns a copy of the stored struct; changes made to it do not reach the list.
        return FList[Index];
      }
    }

    /// <summary>
    /// 添加一个元素
    /// </summary>
    /// <param name="AID">触发器配置ID</param>
    /// <param name="AOrder">运行顺序</param>
    /// <param name="AModuleName">模块名</param>
    /// <param name="AName">名称</param>
    /// <param name="AMethodName">方法名</param>
    /// <param name="ATable">FTable表名</param>
    /// <param name="AField">触发关联字段</param>
    /// <returns>返回被添加的元素</returns>
    public TriggerConfigInfo Add(Int32 AID, Int32 AOrder, String AModuleName, String AName, String AMethodName, String ATable, String AField)
    {
      // This runs no query. Each field takes exactly the argument given, so a null AField stays
      // null, unlike the "" that a database load produces for a null cell.
      TriggerConfigInfo vInfo = new TriggerConfigInfo();
      
      vInfo.ID = AID;
      vInfo.Order = AOrder;
      vInfo.ModuleName = AModuleName;
      vInfo.Name = AName;
      vInfo.MethodName = AMethodName;
      vInfo.Table = ATable;
      vInfo.Field = AField;
      
      FList.Add(vInfo);
      
      // Returns the value just stored as a separate copy; later changes to one do not affect the
      // other.
      return vInfo;
    }
    
    /// <summary>
    /// 添加一个元素
    /// </summary>
    /// <param name="AInfo">被添加元素的引用</param>
    public void Add(TriggerConfigInfo AInfo)
    {
      FList.Add(AInfo);
    }

    /// <summary>
    /// 移走一个元素
    /// </summary>
    /// <param name="Index">元素的索引</param>
    public void RemoveAt(int Index)
    {
      // Index must be in 0 to Count-1, or List.RemoveAt throws ArgumentOutOfRangeException.
      FList.RemoveAt(Index);
    }

    /// <summary>
    /// 清空列表
    /// </summary>
    public void Clear()
    {
      FList.Clear();
    }
    
    /// <summary>
    /// 以ID查询索引
    /// </summary>
    /// <param name="AID">触发器配置ID</param>
    /// <returns>返回ID在列表中的索引位置</returns>
    public Int32 IndexOfID(Int32 AID)
    {
      // Searches from index 0 and stops at the first hit, so duplicate IDs resolve to the earliest
      // entry. With IDs 3, 8, 3, IndexOfID(3) is 0, IndexOfID(8) is 1 and IndexOfID(4) is -1.
      for(Int32 i = 0; i < this.Count; i++)
      {
        if(this[i].ID == AID) return i;
      }
      return -1;
    }
  }
}
