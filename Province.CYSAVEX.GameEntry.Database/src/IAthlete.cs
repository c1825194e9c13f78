/*
 * Declares the operations an athlete entry store exposes, each taking a WSConnection first:
 * inserting an athlete directly or from a registered athlete, updating with or without photos,
 * marking apply and audit steps, assigning bib and bone values, finishing and clearing, and
 * importing. Every call other than the inserts and imports addresses a single record through an
 * untyped KeyValue.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// Insert and InsertFromRegAthlete make AGameID optional with a default of 0, while the second
    /// Import requires it as its first value. Unlike Insert, both Import overloads also take an
    /// approving operator and an explicit state. ACountyID, AIDPhoto and APhoto are typed as
    /// Object.
    /// </summary>
    public interface IAthlete
	{
		/// <summary>
		/// 插入记录。
		/// </summary>   	 
		int Insert(WSConnection Connection, String ACode, String AName, Int32 AGender, DateTime ABirthday, Int32 ANationID, String AGrantDept, String AAddress, String ALink, Int32 AHeight, Int32 AWeight, Object ACountyID, String ARegCode, Int32 ATechRank, Int32 ABone, Int32 ADelegationID, Int32 AEventID, Int32 ABib, String ADescription, Int32 AApplyOperatorID, Object AIDPhoto, Object APhoto, Int32 AGameID = 0); 

		/// <summary>
		/// 插入记录。
		/// </summary>   	
		int InsertFromRegAthlete(WSConnection Connection, Int32 ADelegationID, Int32 ARegAthleteID, Int32 AEventID, Int32 AApplyOperatorID, Int32 AGameID = 0); 

		/// <summary>
		/// 缺省方式修改记录
		/// </summary>		
		void Update(WSConnection Connection, Object KeyValue, String ACode, String AName, Int32 AGender, DateTime ABirthday, Int32 ANationID, String AGrantDept, String AAddress, String ALink, Int32 AHeight, Int32 AWeight, Object ACountyID, String ARegCode, Int32 ATechRank, Int32 ABone, Int32 ADelegationID, Int32 AEventID, Int32 ABib, String ADescription, Object AIDPhoto, Object APhoto);
 

		/// <summary>
		/// Takes the same arguments as Update minus AIDPhoto and APhoto, for changes that pass no
		/// photo data.
		/// </summary>
		void UpdateWithoutPhoto(WSConnection Connection, Object KeyValue, String ACode, String AName, Int32 AGender, DateTime ABirthday, Int32 ANationID, String AGrantDept, String AAddress, String ALink, Int32 AHeight, Int32 AWeight, Object ACountyID, String ARegCode, Int32 ATechRank, Int32 ABone, Int32 ADelegationID, Int32 AEventID, Int32 ABib, String ADescription);


		/// <summary>
		/// 请求返回 2007-10-07 Add，生成报批单使用
		/// </summary>		
		void ApplyRefer(WSConnection Connection, Object KeyValue);


		/// <summary>
		/// 请求退回 2007-1-31 Add， 修改运动员参赛申请单的修改单位退回状态为退回
		/// </summary>
		void ApplyTackBack(WSConnection Connection, Object KeyValue);
 

		/// <summary>
		/// 采用 对运动员添加审核收条标志 2007-10-14 Add
		/// </summary>
		void AuditReceipt(WSConnection Connection, Object KeyValue);


		/// <summary>
		/// 未采用 对运动员添加未通过标志 2007-10-18 Add
		/// </summary>
		void AuditUntread(WSConnection Connection, Object KeyValue);


		/// <summary>
		/// 采用 对运动员添加审核通过标志 2007-10-14 Add
		/// </summary>
		void AuditPass(WSConnection Connection, Object KeyValue);


		/// <summary>
		/// 采用 对运动员添加审核退回标志 2007-10-14 Add
		/// </summary>
		void AuditTakeBack(WSConnection Connection, Object KeyValue);


		/// <summary>
		/// 对运动员赋予参赛号
		/// </summary>
		void UpdateBib(WSConnection Connection, Object KeyValue, Int32 ABib);


		/// <summary>
		/// Over and UnOver form a pair that takes nothing beyond the connection and the record key.
		/// </summary>
		void Over(WSConnection Connection, Object KeyValue);


		void UnOver(WSConnection Connection, Object KeyValue);


		/// <summary>
		/// ClearData likewise receives only the connection and a record key, with no values
		/// describing what is cleared.
		/// </summary>
		void ClearData(WSConnection Connection, Object KeyValue);


		/// <summary>
		/// 导入 2007-11-06 Add
		/// </summary>
		int Import(WSConnection Connection, String ACode, String AName, Int32 AGender, DateTime ABirthday, Int32 ANationID, String AGrantDept, String AAddress, String ALink, Int32 AHeight, Int32 AWeight, Object ACountyID, String ARegCode, Int32 ATechRank, Int32 ABone, Int32 ADelegationID, Int32 AEventID, Int32 ABib, String ADescription, Int32 AApplyOperatorID, Int32 AApproveOperatorID, Int32 AState, Object AIDPhoto, Object APhoto);


		/// <summary>
		/// 导入 2007-11-12 Add
		/// </summary>
		int Import(WSConnection Connection, Int32 AGameID, Int32 ADelegationID, Int32 ARegAthleteID, Int32 AEventID, Int32 AApplyOperatorID, Int32 AApproveOperatorID, Int32 AState);


		/// <summary>
		/// 对运动员赋予参赛骨龄
		/// </summary>
		void UpdateBone(WSConnection Connection, Object KeyValue, Int32 ABone);
	}
}
