using System;
using System.Windows.Forms;

namespace Synelix.Framework
{
	/// <summary>
	/// 标准数据StandardFrame
	/// 是从BSDataSetFrame继承过来的，使得数据处理采用了缓冲与服务器分离的方式，增加基础性。
	/// 二期的设计，准备一期设计预留的接口。要求从一期平滑过度。或者能够从一期，做少量修改
	/// 即可实现，二期的修改内容。
	/// 首先，修改单据类型，除了利用数据集类型，加入单据类型以外，还实现了针头类型，即单据单
	/// 表的操作，暂时没有多表单据的预留接口。
	/// </summary>
    public class StandardFrame: BSDataSetFrame
	{
		/// <summary>
		/// 重载基类的方法，返回操作接口的宿主，
		/// 新建、修改、删除、查看 ，四个常见的数据操作。
		/// </summary>
		/// <returns></returns>
		public override int GetVerbCount()
		{
			// Verb indexes are fixed: 0 new, 1 edit, 2 delete, 3 view; every switch below relies
			// on this order.
			return 4;
		}
		/// <summary>
		/// 返回宿主操作的文本。
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public override string GetVerbTitle(int Index)
		{
			switch(Index)
			{
				case 0: return "新建";
				case 1: return "修改";
				case 2: return "删除";
				case 3: return "查看";
				default: return "";
			}
		}
		/// <summary>
		/// 快捷键，除了删除外，新建、修改、查看被定义了快捷键。
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public override Keys GetVerbShortcutKeys(int Index)
		{
			switch(Index)
			{
				case 0:	return Keys.N | Keys.Control;
				case 1:	return Keys.F2;
				// Index 2 (delete) falls to Keys.None, so delete is reached only through its sub
				// verbs.
				case 3:	return Keys.F3;
				default: return Keys.None;
			}
		}
		/// <summary>
		/// 执行操作的具体方法。
		/// </summary>
		/// <param name="Index"></param>
		public override void ExecuteVerb(int Index)
		{			
			switch(Index)
			{
				case 0:	ShowInsert(); break;
				case 1:	ShowUpdate(); break;
				// Delete does nothing as a plain verb; the actual deletion runs through
				// ExecuteSubVerb.
				case 2: break;
				case 3:	ShowProperty(); break;
			}
		}
		/// <summary>
		/// 执行默认操作，可修改时修改数据，否则查看数据
		/// </summary>
		public override void ExecuteDefaultVerb()
		{
			// Edit wins over view when both are allowed and visible; if neither applies, nothing
			// runs.
			if(CanEdit && GetVerbVisible(1))
				ShowUpdate();
			else if(CanView && GetVerbVisible(3))
				ShowProperty();
		}
		/// <summary>
		/// 返回此时操作的使用状态。
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public override bool GetVerbStatus(int Index)
		{
			switch(Index)
			{
				case 0: return CanInsert;
				case 1: return CanEdit;
				case 2: return CanDelete;
				case 3: return CanView;
				default: return false;
			}
		}
		/// <summary>
		/// 返回这个子操作接口的宿主的子接口的总数
		/// 这里的示例为本页所有，选中，和当前行，各个子操作的共计三个。
		/// </summary>
		/// <param name="Index"></param>
		/// <returns></returns>
		public override int GetSubVerbCount(int Index)
		{
			// Only the delete verb (index 2) has sub verbs, three of them; all other verbs return
			// 0.
			if(Index == 2)
				return 3;
			else
				return 0;
		}
		/// <summary>
		/// 获取子操作的宿主文本。
		/// </summary>
		/// <param name="Index"></param>
		/// <param name="SubIndex"></param>
		/// <returns></returns>
		public override string GetSubVerbTitle(int Index, int SubIndex)
		{
            // The switch ignores Index, which is sound only because delete is the single verb with
            // sub verbs.
            switch (SubIndex)
			{
				case 0: return "本页当前行";
				case 1: return "本页选中行";
                case 2: return "本页所有行";
				default: return "";
			}
		}
		/// <summary>
		/// 执行子操作。
		/// </summary>
		/// <param name="Index"></param>
		/// <param name="SubIndex"></param>
		public override void ExecuteSubVerb(int Index, int SubIndex)
		{
            switch (SubIndex)
			{
				case 0: DeleteCurrentRow(); break;
                case 1: DeleteSelectedRows(); break;
                case 2: DeleteRows(); break;
			}
		}
		/// <summary>
		/// 获取子操作的使用状态
		/// 这样设计的好处就是，宿主接口可以被禁用，子接口一般都可以继承。
		/// 那么通过这个接口让子接口，有不同的改变
		/// 
		/// </summary>
		/// <param name="Index"></param>
		/// <param name="SubIndex"></param>
		/// <returns></returns>
		public override bool GetSubVerbStatus(int Index, int SubIndex)
		{
			return true;
		}
		/// <summary>
		/// 是否启用子操作
		/// 子操作也有个checkbox选项，用来显示对选中子元素的操作
		/// </summary>
		/// <param name="Index"></param>
		/// <param name="SubIndex"></param>
		/// <returns></returns>
		public override bool GetSubVisible(int Index, int SubIndex)
		{
			// The "selected rows" delete is hidden unless the checkbox column is shown, since
			// without it no rows can be selected.
			return (Index != 2) || (SubIndex != 1) || ShowCheckBoxColumn;
		}
	}
}
