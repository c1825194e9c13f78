using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using static Synelix.Database.SecurityIntf;

namespace Synelix.Security.Database
{
	/// <summary>
	/// Summary description for AuthorityTypeInfo.
	/// </summary>
    public struct AuthorityTypeInfo
	{
		/// <summary>
		/// 标识符
		/// </summary>
		public int ID;

		/// <summary>
		/// 代码
		/// </summary>
		public string Code;

		/// <summary>
		/// 名称
		/// </summary>
		public string Name;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="AID">AID </param>
		public AuthorityTypeInfo( WSConnection Connection, int AID )
		{
			this.ID = 0;
			this.Code = "";
			this.Name = "";
            this.GetInfo( Connection, AID );
        }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="AID">AID </param>
		public AuthorityTypeInfo( OleDbConnection Connection, int AID )
		{
			this.ID = 0;
			this.Code = "";
			this.Name = "";
            this.GetInfo( Connection, AID );
        }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="AID">AID </param>
		public AuthorityTypeInfo( WDOleDbConnection Connection, int AID )
		{
			this.ID = 0;
			this.Code = "";
			this.Name = "";
            this.GetInfo( Connection, AID );
        }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="ACode">ACode </param>
		public AuthorityTypeInfo( WSConnection Connection, string ACode )
		{
			this.ID = 0;
			this.Code = "";
			this.Name = "";
            this.GetInfo( Connection, ACode );
        }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="ACode">ACode </param>
		public AuthorityTypeInfo( OleDbConnection Connection, string ACode )
		{
			this.ID = 0;
			this.Code = "";
			this.Name = "";
            this.GetInfo( Connection, ACode );
        }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="ACode">ACode </param>
		public AuthorityTypeInfo( WDOleDbConnection Connection, string ACode )
		{
			this.ID = 0;
			this.Code = "";
			this.Name = "";
            this.GetInfo( Connection, ACode );
        }

		/// <summary>
		/// 取得表格的字段构造
		/// </summary>
		/// <returns> 表格的字段构造</returns>
		private string[] StructureFields()
		{
			return new string[] 
				{
					Synelix.Database.SecurityIntf.AuthorityType.ID.FieldName,
					Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName,
					Synelix.Database.SecurityIntf.AuthorityType.Name.FieldName
				};
		}

		/// <summary>
		/// 将DataRow数据存储的内容赋值给当前对象
		/// </summary>
		/// <param name="Row">needed assigned DataRow</param>
		private void AssignFrom( DataRow Row )
		{
            this.ID = Convert.ToInt32( Row[ 0 ].ToString() );
			this.Code = Row[ 1 ].ToString();
			this.Name = Row[ 2 ].ToString();
		}
		
		/// <summary>
		/// 取得当前对象对应的AuthorityType数据中的信息内容
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="AID"> AID </param>
		public void GetInfo( WSConnection Connection, int AID )
		{
			DataTable dtTemp = Connection.GetData(
                Synelix.Database.SecurityIntf.AuthorityType.TableName,
				this.StructureFields(),
				new string[] { Synelix.Database.SecurityIntf.AuthorityType.ID.FieldName },
				new object[] { AID },
				Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName
				);
			
			if( dtTemp.Rows.Count > 0 )
			{
				this.AssignFrom( dtTemp.Rows[ 0 ] );
			}
			else
			{
                throw new Exception( string.Format( "ID为[{0}]的{1}不存在!", AID, Synelix.Database.SecurityIntf.AuthorityType.DisplayName ) );
			}
		}

		/// <summary>
		/// 取得当前对象对应的AuthorityType数据中的信息内容
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="AID"> AID </param>
		public void GetInfo( OleDbConnection Connection, int AID )
		{
			DataTable dtTemp = DatabaseUtils.GetData(
				Connection, 
                Synelix.Database.SecurityIntf.AuthorityType.TableName,
				this.StructureFields(),
				new string[] { Synelix.Database.SecurityIntf.AuthorityType.ID.FieldName },
				new object[] { AID },
				Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName
				);
			
			if( dtTemp.Rows.Count > 0 )
			{
				this.AssignFrom( dtTemp.Rows[ 0 ] );
			}
			else
			{
                throw new Exception( string.Format( "ID为[{0}]的{1}不存在!", AID, Synelix.Database.SecurityIntf.AuthorityType.DisplayName ) );
			}
		}

		/// <summary>
		/// 取得当前对象对应的AuthorityType数据中的信息内容
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="AID"> AID </param>
		public void GetInfo( WDOleDbConnection Connection, int AID )
		{
			DataTable dtTemp = DatabaseUtils.GetData(
				Connection, 
                Synelix.Database.SecurityIntf.AuthorityType.TableName,
				this.StructureFields(),
				new string[] { Synelix.Database.SecurityIntf.AuthorityType.ID.FieldName },
				new object[] { AID },
				Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName
				);
			
			if( dtTemp.Rows.Count > 0 )
			{
				this.AssignFrom( dtTemp.Rows[ 0 ] );
			}
			else
			{
                throw new Exception( string.Format( "ID为[{0}]的{1}不存在!", AID, Synelix.Database.SecurityIntf.AuthorityType.DisplayName ) );
			}
		}		

		/// <summary>
		/// 取得当前对象对应的AuthorityType数据中的信息内容
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="ACode"> ACode </param>
		public void GetInfo( WSConnection Connection, string ACode )
		{
			DataTable dtTemp = Connection.GetData(
                Synelix.Database.SecurityIntf.AuthorityType.TableName,
				this.StructureFields(),
				new string[] { Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName },
				new object[] { ACode },
				Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName
				);
			
			if( dtTemp.Rows.Count > 0 )
			{
				this.AssignFrom( dtTemp.Rows[ 0 ] );
			}
			else
			{
                throw new Exception( string.Format( "代码为[{0}]的{1}不存在!", ACode, Synelix.Database.SecurityIntf.AuthorityType.DisplayName ) );
			}
		}

		/// <summary>
		/// 取得当前对象对应的AuthorityType数据中的信息内容
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="ACode"> ACode </param>
		public void GetInfo( OleDbConnection Connection, string ACode )
		{
			DataTable dtTemp = DatabaseUtils.GetData(
				Connection, 
                Synelix.Database.SecurityIntf.AuthorityType.TableName,
				this.StructureFields(),
				new string[] { Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName },
				new object[] { ACode },
				Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName
				);
			
			if( dtTemp.Rows.Count > 0 )
			{
				this.AssignFrom( dtTemp.Rows[ 0 ] );
			}
			else
			{
                throw new Exception( string.Format( "代码为[{0}]的{1}不存在!", ACode, Synelix.Database.SecurityIntf.AuthorityType.DisplayName ) );
			}
		}

		/// <summary>
		/// 取得当前对象对应的AuthorityType数据中的信息内容
		/// </summary>
		/// <param name="Connection"> Connection </param>
		/// <param name="ACode"> ACode </param>
		public void GetInfo( WDOleDbConnection Connection, string ACode )
		{
			DataTable dtTemp = DatabaseUtils.GetData(
				Connection, 
                Synelix.Database.SecurityIntf.AuthorityType.TableName,
				this.StructureFields(),
				new string[] { Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName },
				new object[] { ACode },
				Synelix.Database.SecurityIntf.AuthorityType.Code.FieldName
				);
			
			if( dtTemp.Rows.Count > 0 )
			{
				this.AssignFrom( dtTemp.Rows[ 0 ] );
			}
			else
			{
                throw new Exception( string.Format( "代码为[{0}]的{1}不存在!", ACode, Synelix.Database.SecurityIntf.AuthorityType.DisplayName ) );
			}
		}
	}
}
