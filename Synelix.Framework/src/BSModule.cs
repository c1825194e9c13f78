using System;
using System.Data;
using System.Drawing;
using Synelix.Enterprise;
using static Synelix.Enterprise.AuthorityGrant;

namespace Synelix.Framework
{
	/// <summary>
	/// 框架的核心类，负责管理管理框架系统中包含的数据单据模块。
	/// 主要进行单据模块的创建，加载，管理等，对于UI的显示，则在FMMngr中完成。
	/// </summary>
	public class BSModule: SynelixModule
	{
        /// <summary>
        /// 授权方式，0--内部授权 1--外部授权
        /// </summary>
        private GrantType FAuthorizationGrant;
		/// <summary>
		/// 授权码
		/// </summary>
		private string FAuthorityCode;
      
		/// <summary>
		/// 界面显示相关管理
		/// </summary>
		private System.Drawing.Image FImage;
		/// <summary>
		/// 界面显示始光管理
		/// </summary>
		private int FImageIndex;
		/// <summary>
		/// 参数管理
		/// </summary>
		private ParamCollection FParams;
		/// <summary>
		/// 模块管理
		/// </summary>
		private ModuleList FModuleList;
		/// <summary>
		/// 框架管理
		/// </summary>
		private FrameList FFrameList;
		/// <summary>
		/// 下属节点
		/// </summary>
		private bool FHasChild;
		/// <summary>
		/// 所属节点
		/// </summary>
		private BSModule FParentModule;
		/// <summary>
		/// 当前选中框架的在框架管理下的Index
		/// </summary>
		private int FSelectedIndex;
        /// <summary>
        /// 构造函数，初始化BSModule，注册到框架系统。
        /// </summary>
        public BSModule()
        {
			FParams = new ParamCollection();
			FModuleList = new ModuleList(this);
			FFrameList = new FrameList(this);
			FAuthorizationGrant = GrantType.Unknown;
			FAuthorityCode = "";

			// Every instance registers globally as soon as it is built; Dispose removes it, so
			// modules that are never disposed stay referenced.
			FrameworkGlobal.ModuleManage.Add(this);
			// GetImage is virtual and is called from the constructor, so an override runs before
			// the subclass constructor body.
			FImage = GetImage();
        }
		/// <summary>
		/// 对象解挂，将自身从ModuleManage中移除，实现对象间依赖关系的消除
		/// </summary>
		public override void Dispose()
		{
			// The lists own their items: clearing them disposes the child modules and the frames
			// (with their work forms), so none of them is left to the finalizer.
			ClearModules();
			ClearFrames();
			FrameworkGlobal.ModuleManage.Remove(this);
			base.Dispose();
		}
		/// <summary>
		/// 虚拟接口，添加一个module谁的的方法，被AddModule（）调用
		/// </summary>
		/// <param name="value"></param>
		protected virtual void DoAddModule(BSModule value)
		{

		}
		/// <summary>
		/// 虚拟接口，清除所有的Module的方法，被ClearModules（）调用
		/// </summary>
		protected virtual void DoClearModules()
		{

		}
		/// <summary>
		///虚拟接口，创建module表的方法，被DoCreateModules（）调用。
		///module表示，可供用户使用的所有单据列表。
		/// </summary>
		/// <returns></returns>
		protected virtual DataTable CreateModulesTable()
		{
			return SelectedTable;
		}
		/// <summary>
		/// 虚拟接口，创接module的方法，被CreateModules（）调用
		/// </summary>
		protected virtual void DoCreateModules()
		{
			DataTable Table = CreateModulesTable();
			// One child per row of the selected frame's page table; each child gets every column
			// of its row as a param named after the column.
			if(HasChild && (Table!=null))
				for(int i=0; i<Table.Rows.Count; i++)
				{
					BSModule Value = CreateChildModule(i);
					// A null child skips its row, so the child count can be smaller than the row
					// count.
					if(Value!=null)
					{
						for(int j=0; j<Table.Columns.Count; j++)
							Value.Params.Add(Table.Columns[j].ColumnName, Table.Rows[i][j]);
						AddModule(Value);
					}
				}
		}
		/// <summary>
		/// 虚拟接口，添加Frame的方法，被AddFrame（）调用
		/// </summary>
		/// <param name="value"></param>
		protected virtual void DoAddFrame(BSFrame value)
		{
		}
		/// <summary>
		/// 虚拟接口，创接Frame的方法，被CreateFrames（）调用
		/// </summary>
		protected virtual void DoCreateFrames()
		{
		}
		/// <summary>
		/// 虚拟接口，清楚所有Frame的方法，被ClearFrames（）调用
		/// </summary>
		protected virtual void DoClearDataFrames()
		{
		}
		/// <summary>
		/// 虚拟接口，创建子模块的方法，被CreateChildModule（）调用，
		/// CreateIndex参数为子模块的在其所属单据列表中的位置。
		/// </summary>
		/// <param name="CreateIndex"></param>
		/// <returns></returns>
		protected virtual BSModule DoCreateChildModule(int CreateIndex)
		{
			return null;
		}
		/// <summary>
		/// 虚拟接口，读取NodeImage，被构造函数调用
		/// </summary>
		/// <returns></returns>
		protected virtual Image GetImage()
		{
			Image Result = null;
			// A handler on OnGetImage replaces the lookup by type; it is given the current index
			// and may change it through Args.Value.
			if (OnGetImage == null)
			{
                ModuleImageItem Item = EnterpriseGlobal.ModuleImageManage.ItemOfModuleTypeName_Base(GetType());
				if(Item!=null)
				{
					FImageIndex = Item.ImageIndex;
					// An index outside the image list resets to -1 and leaves the image null.
					if((FImageIndex>=0) && (EnterpriseGlobal.ModuleImageManage.ImageList.Count > FImageIndex))
						Result = EnterpriseGlobal.ModuleImageManage.ImageList[FImageIndex];
					else
						FImageIndex = -1;
				}
			}
			else
			{
				ImageEventArgs Args = new ImageEventArgs(FImageIndex);
                Result = OnGetImage.Invoke(this, Args);
				FImageIndex = Args.Value;
			}
			return Result;
		}
		/// <summary>
		/// PUBLIC，添加一个Module
		/// 1.向自身模块管理中增加模块。
		/// 2.模块类自带的虚拟接口DoAddModule（）被调用。
		/// 3.FMMngr中对应模块的管理器的DoAddModule事件被处理
		/// 4.处理自身实例化时挂接到自身事件的响应方法
		/// </summary>
		/// <param name="Value"></param>
		public virtual void AddModule(BSModule Value)
		{
			if(Value != null)
			{
				FModuleList.Add(Value);

				DoAddModule(Value);

				if(OnAddModule!=null)
					OnAddModule(this, new ModuleEventArgs(Value));
			}
		}
		/// <summary>
		/// PUBLIC 组织并创建模块
		/// 1.调用虚拟接口DoCreateModules（）创建模块
		/// 2.处理自身实例化时挂接到自身事件的响应方法
		/// </summary>
		public virtual void CreateModules()
		{
			// When the selected frame is a dataset frame whose fill failed, no modules are created
			// and OnCreateModules does not fire.
			if(SelectedFrame!=null)
			{
				if(SelectedFrame is BSDataSetFrame)
				{
					if(!((BSDataSetFrame)SelectedFrame).FillDataSetError)
					{
						DoCreateModules();
						if(OnCreateModules!=null)
							OnCreateModules(this, null);
					}
				}
				else
				{
					DoCreateModules();
					if(OnCreateModules!=null)
						OnCreateModules(this, null);
				}
			}
			else
			{
				DoCreateModules();
				if(OnCreateModules!=null)
					OnCreateModules(this, null);
			}
			
		}
		/// <summary>
		/// PUBLIC 加载模块
		/// </summary>
		public virtual void LoadModules()
		{
			// Clearing first raises OnRemoveModule for each old child, so the tree drops stale
			// nodes before the new ones are added.
			ClearModules();
			CreateModules();
			if(OnLoadModules!=null)
				OnLoadModules(this, null);
		}
		/// <summary>
		/// PUBLIC 删除某个Module
		/// </summary>
		/// <param name="Index"></param>
		public virtual void DeleteMedule(int Index)
		{
			BSModule Module = FModuleList[Index];
			RemoveMedule(Module);
		}
		/// <summary>
		/// PUBLIC 移除某个Module
		/// 1.向自身模块管理中移除模块。
		/// 2.处理自身实例化时挂接到自身事件的响应方法
		/// </summary>
		/// <param name="Value"></param>
		public virtual void RemoveMedule(BSModule Value)
		{
			FModuleList.Remove(Value);
			if(OnRemoveModule!=null)
				OnRemoveModule(this, new ModuleEventArgs(Value));
		}
		/// <summary>
		/// PUBLIC 清除所有模块
		/// </summary>
		public virtual void ClearModules()
		{
			// The remove events fire while the list still holds the modules; the list is cleared
			// only after that.
			if(OnRemoveModule!=null)
				for(int i=0; i<FModuleList.Count; i++)
					OnRemoveModule(this, new ModuleEventArgs(FModuleList[i]));

			FModuleList.Clear();
			DoClearModules();

			if(OnClearModules!=null)
				OnClearModules(this, new EventArgs());
		}
		/// <summary>
		/// PUBLIC 加载Frame
		/// </summary>
		/// <param name="Value">BSFrame</param>
		public void AddFrame(BSFrame Value)
		{
			FFrameList.Add(Value);
			// The module is set before connection inheritance and the events, so handlers can
			// reach it.
			Value.Module = this;

			if((SelectedFrame is BSDataSetFrame) && (Value is BSDataSetFrame) )
			{
				// A new dataset frame without a connection takes the selected frame's connection;
				// a connection it already has is left alone.
				if((((BSDataSetFrame)SelectedFrame).Connection != null) && (((BSDataSetFrame)Value).Connection == null) )
					((BSDataSetFrame)Value).Connection = ((BSDataSetFrame)SelectedFrame).Connection;
			}
			DoAddFrame(Value);

			if (OnAddDataFrame != null)
			{
				DataFrameEventArgs Args = new DataFrameEventArgs(Value);
				OnAddDataFrame(this, Args);
			}			
		}

		public virtual void CreateFrames()
		{
			DoCreateFrames();
			if(OnCreateDataFrames!=null)
				OnCreateDataFrames(this, null);
		}
		/// <summary>
		/// 清除所有的Frame
		/// </summary>
		public virtual void ClearFrames()
		{
			FFrameList.Clear();
			DoClearDataFrames();

			if(OnClearDataFrames!=null)
				OnClearDataFrames(this, new EventArgs());
		}
		/// <summary>
		/// 加载数据操作接口
		/// </summary>
		public virtual void LoadDataFrames()
		{
			ClearFrames();
			CreateFrames();

			if(OnLoadDataFrames!=null)
				OnLoadDataFrames(this, new EventArgs());
		}
		/// <summary>
		/// PUBLIC 创建子模块
		/// 初始化结点名称和图标
		/// </summary>
		/// <param name="Index">子模块在列表中的位置</param>
		/// <returns>BSModule</returns>
		public virtual BSModule CreateChildModule(int Index)
		{
			BSModule Result;
			// The event handler, when present, overrides the virtual DoCreateChildModule entirely.
			if (OnCreateChildModule != null)
			{
                var Args = new CreateChildModuleEventArgs(Index);
                Result = OnCreateChildModule(this, Args);
			}				
			else
				Result = DoCreateChildModule(Index);

			return Result;
		}
		/// <summary>
		/// 触发OnExpand
		/// </summary>
		/// <param name="Index"></param>
		public virtual void Expand(int Index)
		{
			if(OnExpand!=null)
				OnExpand(this, new IntegerEventArgs(Index));
		}
		/// <summary>
		/// 只读属性 Params
		/// 返回 ParamCollection
		/// </summary>
		public ParamCollection Params
		{
			get
			{
				return FParams;
			}
		}
		/// <summary>
		/// 只读属性 ModuleList
		/// 返回 ModuleList
		/// </summary>
		public ModuleList ModuleList
		{
			get
			{
				return FModuleList;
			}
		}
		/// <summary>
		/// 只读属性 FrameList
		/// 返回 FrameList
		/// </summary>
		public FrameList FrameList
		{
			get
			{
				return FFrameList;
			}
		}
		/// <summary>
		/// 读写属性 AuthorizationGrant
		/// </summary>
		public GrantType AuthorizationGrant
		{
			get
			{
				return FAuthorizationGrant;
			}
			set
			{
				FAuthorizationGrant = value;
			}
		}
		/// <summary>
		/// 读写属性 AuthorityCode
		/// </summary>
		public string AuthorityCode
		{
			get
			{
				return FAuthorityCode;
			}
			set
			{
				FAuthorityCode = value;
			}
		}
		/// <summary>
		/// 读写属性 Image
		/// 根据用户授权的不同，界面显示的情况，便会有相应的改变。
		/// </summary>
		public System.Drawing.Image Image
		{
			get
			{
				return FImage;
			}
			set
			{
				FImage = value;
				if(OnImageChanged!=null)
					OnImageChanged(this, new EventArgs());
			}
		}
		/// <summary>
		/// 读写属性 ImageIndex
		/// 根据用户授权的不同，界面显示的情况，便会有相应的改变。
		/// </summary>
		public int ImageIndex
		{
			get
			{
				return FImageIndex;
			}
			set
			{
				FImageIndex = value;
				if(OnImageIndexChanged!=null)
					OnImageIndexChanged(this, new EventArgs());
			}
		}
		/// <summary>
		/// 读写属性 HasChild
		/// </summary>
		public virtual bool HasChild 
		{
			get
			{
				return FHasChild;
			}
			set
			{
				FHasChild = value;
			}
		}
		/// <summary>
		/// 读写属性 FSelectedIndex
		/// 通过该接口使得框架中当前有效可操作(可见)框架可操作
		/// 也可主动获取当前正在操作的框架
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				// The getter clamps the stored index into [0, Count-1], or -1 when the list is
				// empty; for example, 5 with 3 frames reads back as 2.
				if(FrameList.Count == 0)
					FSelectedIndex = -1;
				else
				{
					if(FSelectedIndex<0) FSelectedIndex = 0;
					if(FSelectedIndex>FrameList.Count-1) FSelectedIndex = FrameList.Count-1;
				}
				return FSelectedIndex;
			}
			set
			{
				int TempIndex = FSelectedIndex;
				if(FrameList.Count == 0)
					FSelectedIndex = -1;
				else
				{
					FSelectedIndex = value;
					if(FSelectedIndex<0) FSelectedIndex = 0;
					if(FSelectedIndex>FrameList.Count-1) FSelectedIndex = FrameList.Count-1;
				}

				// Modules are reloaded only when the clamped index actually changes, so setting 7
				// when the index is already clamped to 2 does nothing.
				if(TempIndex!=FSelectedIndex)
				{
					LoadModules();

					if(OnSelectedIndexChanged!=null)
						OnSelectedIndexChanged(this, new EventArgs());
				}
			}
		}
		/// <summary>
		/// 只读属性 SelectedFrame
		/// 通过该接口主动获取当前正在操作的框架
		/// </summary>
		public BSFrame SelectedFrame
		{
			get
			{
				// The raw field is used here without clamping, so this returns null until an index
				// is set or read into range.
				return (FSelectedIndex>=0) && (FSelectedIndex<FrameList.Count) ? FrameList[FSelectedIndex] : null;
			}
		}
		/// <summary>
		/// 只读属性 SelectedTable
		/// 直接获得接口显示的数据表
		/// </summary>
		public DataTable SelectedTable
		{
			get
			{
				if(SelectedFrame != null)
					return SelectedFrame.PageTable;
				else
					return null;
			}
		}
		/// <summary>
		/// 读写属性：ParentModule
		/// 当前选择路径的，上节点
		/// </summary>
		public BSModule ParentModule
		{
			get
			{
				return FParentModule;
			}
			set
			{
				FParentModule = value;
			}
		}
		/// <summary>
		/// 添加Module事件
		/// </summary>
		public event ModuleEventHandler OnAddModule;
		/// <summary>
		/// 创建Modules事件
		/// </summary>
		public event EventHandler OnCreateModules;
		/// <summary>
		/// 加载Modules事件
		/// </summary>
		public event EventHandler OnLoadModules;
		/// <summary>
		/// 移除Module事件
		/// </summary>
		public event ModuleEventHandler OnRemoveModule;
		/// <summary>
		/// 清除Modules事件
		/// </summary>
		public event EventHandler OnClearModules;
		/// <summary>
		/// 加载数据Frames事件
		/// </summary>
		public event EventHandler OnLoadDataFrames;
		/// <summary>
		/// 清除数据Frames事件
		/// </summary>
		public event EventHandler OnClearDataFrames;
		/// <summary>
		/// 创建数据Frames事件
		/// </summary>
		public event EventHandler OnCreateDataFrames;
		/// <summary>
		/// 添加DataFrame事件
		/// </summary>
		public event DataFrameEventHandler OnAddDataFrame;

		/// <summary>
		/// 创建子模块事件
		/// </summary>
		public event CreateChildModuleEventHandler OnCreateChildModule;

		/// <summary>
		/// 图标位置改变事件
		/// </summary>
		public event EventHandler OnImageIndexChanged;
		/// <summary>
		/// 图标改变事件
		/// </summary>
		public event EventHandler OnImageChanged;
		/// <summary>
		/// 展开事件
		/// </summary>
		public event IntegerValueEventHandler OnExpand;
		/// <summary>
		/// 获取图标事件
		/// </summary>
		public event GetImageEventHandler OnGetImage;
		/// <summary>
		/// 选择改变事件
		/// </summary>
		public event EventHandler OnSelectedIndexChanged;

	}
}
