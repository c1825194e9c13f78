/*
 * Loads and holds subscriber records. SubscriberInfo is a value type: each constructor clears all
 * fields and then calls GetInfo, which fetches the row with the given ID through one of three
 * connection types and copies it in by column position. SubscriberInfoItems is a list of these
 * values with lookup by ID. Table and column names come from InfoDiffusionIntf.Subscriber.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;

using Synelix.Database;

namespace Synelix.InfoDiffusion.Database
{
  /// <summary>
  /// SubscriberInfo，订阅信息对象
  /// </summary>
  public struct SubscriberInfo
  {
    public Int32 ID;
    public Int32 Order;
    public String Name;
    public String URL;
    public String User;
    public String Password;
    public Int32 State;
    
    /// <summary>
    /// Builds the select list in the exact order AssignFrom(DataRow) reads it, from ID at position
    /// 0 to State at position 6. Reordering either side moves every value into the wrong field.
    /// </summary>
    private String[] StructureFields()
    {
      String[] vFields = new String[7];
      
      vFields[0] = InfoDiffusionIntf.Subscriber.ID.FieldName;
      vFields[1] = InfoDiffusionIntf.Subscriber.Order.FieldName;
      vFields[2] = InfoDiffusionIntf.Subscriber.Name.FieldName;
      vFields[3] = InfoDiffusionIntf.Subscriber.URL.FieldName;
      vFields[4] = InfoDiffusionIntf.Subscriber.User.FieldName;
      vFields[5] = InfoDiffusionIntf.Subscriber.Password.FieldName;
      vFields[6] = InfoDiffusionIntf.Subscriber.State.FieldName;
      
      return vFields;
    }
    
    private void AssignFrom(DataRow Row)
    {
      // Integer columns are parsed with ToString and Convert.ToInt32, so a DBNull cell, whose text
      // is empty, raises a FormatException. Text columns just become empty strings when the cell
      // is DBNull.
      ID = Convert.ToInt32(Row[0].ToString());
      Order = Convert.ToInt32(Row[1].ToString());
      Name = Row[2].ToString();
      URL = Row[3].ToString();
      User = Row[4].ToString();
      Password = Row[5].ToString();
      State = Convert.ToInt32(Row[6].ToString());
    }
    
    private void AssignFrom(SubscriberInfo Source)
    {
      ID = Source.ID;
      Order = Source.Order;
      Name = Source.Name;
      URL = Source.URL;
      User = Source.User;
      Password = Source.Password;
      State = Source.State;
    }
    
    /// <summary>
    /// 使用WSConnection的时候设置信息
    /// </summary>
    /// <param name="Connection">WSConnection的会话</param>
    /// <param name="AID">订阅ID</param>
    public void GetInfo(WSConnection Connection, Int32 AID)
    {
      DataTable vTable = Connection.GetData(
        InfoDiffusionIntf.Subscriber.TableName, StructureFields(),
        
        new String[]{InfoDiffusionIntf.Subscriber.ID.FieldName},
        new object[]{AID},
          
        InfoDiffusionIntf.Subscriber.Order.FieldName
      );
      
      // If no row matches AID, the fields stay as they were, so a newly constructed instance keeps
      // its zeros and empty strings. If several rows match, only the first one returned is copied.
      if(vTable.Rows.Count > 0)
      {
        AssignFrom(vTable.Rows[0]);
      }
    }
    
    /// <summary>
    /// 使用OleDbConnection的时候设置信息
    /// </summary>
    /// <param name="Connection">OleDbConnection的会话</param>
    /// <param name="AID">订阅ID</param>
    public void GetInfo(OleDbConnection Connection, Int32 AID)
    {
      // Same query as the WSConnection overload, but sent through DatabaseUtils.GetData with the
      // connection passed as the first argument.
      DataTable vTable = DatabaseUtils.GetData(Connection, 
        InfoDiffusionIntf.Subscriber.TableName, StructureFields(),
        
        new String[]{InfoDiffusionIntf.Subscriber.ID.FieldName},
        new object[]{AID},
          
        InfoDiffusionIntf.Subscriber.Order.FieldName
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
    /// <param name="AID">订阅ID</param>
    public void GetInfo(WDOleDbConnection Connection, Int32 AID)
    {
      DataTable vTable = DatabaseUtils.GetData(Connection, 
        InfoDiffusionIntf.Subscriber.TableName, StructureFields(),
        
        new String[]{InfoDiffusionIntf.Subscriber.ID.FieldName},
        new object[]{AID},
          
        InfoDiffusionIntf.Subscriber.Order.FieldName
      );
      
      if(vTable.Rows.Count > 0)
      {
        AssignFrom(vTable.Rows[0]);
      }
    }
    
    /// <summary>
    /// SubscriberInfo构造函数
    /// </summary>
    /// <param name="Connection">WSConnection的会话</param>
    /// <param name="AID">订阅ID</param>
    public SubscriberInfo(WSConnection Connection, Int32 AID)
    {
      // A struct constructor must assign every field before it can call an instance method, so all
      // seven are set before GetInfo runs. These values are also what remains when no row is
      // found.
      ID = 0;
      Order = 0;
      Name = "";
      URL = "";
      User = "";
      Password = "";
      State = 0;
      GetInfo(Connection, AID);
    }
    
    /// <summary>
    /// SubscriberInfo构造函数
    /// </summary>
    /// <param name="Connection">OleDbConnection的会话</param>
    /// <param name="AID">订阅ID</param>
    public SubscriberInfo(OleDbConnection Connection, Int32 AID)
    {
      ID = 0;
      Order = 0;
      Name = "";
      URL = "";
      User = "";
      Password = "";
      State = 0;
      GetInfo(Connection, AID);
    }
    
    /// <summary>
    /// SubscriberInfo构造函数
    /// </summary>
    /// <param name="Connection">WDOleDbConnection的会话</param>
    /// <param name="AID">订阅ID</param>
    public SubscriberInfo(WDOleDbConnection Connection, Int32 AID)
    {
      ID = 0;
      Order = 0;
      Name = "";
      URL = "";
      User = "";
      Password = "";
      State = 0;
      GetInfo(Connection, AID);
    }
  }
  
  /// <summary>
  /// Subscriber列表
  /// </summary>
  public class SubscriberInfoItems
  {
    private List<SubscriberInfo> FList;
    
    /// <summary>
    /// SubscriberInfoItems构造函数
    /// </summary>
    public SubscriberInfoItems(){
      FList = new List<SubscriberInfo>();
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
    /// <returns>返回一个Subscriber的引用</returns>
    public SubscriberInfo this[int Index] {
      get {
        // Returns a copy of the stored struct, so setting a field on the result does not change
        // the list. To change an entry, remove it and add a new value.
        return FList[Index];
      }
    }

    /// <summary>
    /// 添加一个元素
    /// </summary>
    /// <param name="AID">订阅ID</param>
    /// <param name="AOrder">排序</param>
    /// <param name="AName">名称</param>
    /// <param name="AURL">URL</param>
    /// <param name="AUser">用户名</param>
    /// <param name="APassword">密码</param>
    /// <param name="AState">状态</param>
    /// <returns>返回被添加的元素</returns>
    public SubscriberInfo Add(Int32 AID, Int32 AOrder, String AName, String AURL, String AUser, String APassword, Int32 AState)
    {
      // The parameterless struct constructor runs no query. It leaves strings null and numbers
      // zero until the assignments below.
      SubscriberInfo vInfo = new SubscriberInfo();
      
      vInfo.ID = AID;
      vInfo.Order = AOrder;
      vInfo.Name = AName;
      vInfo.URL = AURL;
      vInfo.User = AUser;
      vInfo.Password = APassword;
      vInfo.State = AState;
      
      FList.Add(vInfo);
      
      return vInfo;
    }
    
    /// <summary>
    /// 添加一个元素
    /// </summary>
    /// <param name="AInfo">被添加元素的引用</param>
    public void Add(SubscriberInfo AInfo)
    {
      FList.Add(AInfo);
    }

    /// <summary>
    /// 移走一个元素
    /// </summary>
    /// <param name="Index">元素的索引</param>
    public void RemoveAt(int Index)
    {
      // An index outside 0 to Count-1 makes List.RemoveAt throw ArgumentOutOfRangeException.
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
    /// <param name="AID">订阅ID</param>
    /// <returns>返回ID在列表中的索引位置</returns>
    public Int32 IndexOfID(Int32 AID)
    {
      // Linear scan from the front, so duplicate IDs give the lowest index and a miss returns -1.
      // For IDs 5, 7, 5 in that order, IndexOfID(5) is 0 and IndexOfID(9) is -1.
      for(Int32 i = 0; i < this.Count; i++)
      {
        if(this[i].ID == AID) return i;
      }
      return -1;
    }
  }
}
