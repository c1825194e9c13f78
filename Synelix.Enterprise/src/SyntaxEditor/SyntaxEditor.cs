/*
 * Provides a RichTextBox-based SQL editor that colors its text by handing itself to a SyntaxPaser
 * for parsing and RTF building, along with the comma-separated keyword and data-type word lists in
 * SQLKeyWords. Edits set a changed flag, and once Start has been called a three-second timer calls
 * RebuildRTF. RebuildRTF parses, replaces Rtf, restores the selection and may first add an entry
 * to an UndoCollection. FLocked makes RebuildRTF return at once while another rebuild or
 * FormatText is running, and FTimerStart is cleared during a timed rebuild so the timer is not
 * restarted by the rebuild's own text change. Undo tries that collection before the control's own
 * undo, and the file helpers save and load UTF-8 text or RTF.
 */
namespace Synelix.Enterprise.SyntaxEditor
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.IO;
	using System.Text;

	/// <summary>
	/// SQL语法关键词
	/// </summary>
	public static class SQLKeyWords
	{
		/// <summary>
		/// SQL语句
		/// </summary>
		public static string Commands = "active,after,all,alter,and,any,as,asc,ascending,at,auto,base_name,before,begin,between,by,cache,call,cast,check,column,commit,committed,computed,conditional,connect,constraint,containing,count,create,current,cursor,database,debug,declare,default,delete,desc,descending,distinct,do,domain,drop,else,end,entry_point,escape,exception,execute,exists,exit,external,extract,filter,for,foreign,from,full,function,generator,grant,group,having,if,in,inactive,index,inner,insert,into,is,isolation,join,key,left,level,like,merge,names,no,not,null,of,on,only,or,order,outer,parameter,password,plan,position,primary,privileges,procedure,protected,read,retain,returns,revoke,right,rollback,schema,select,set,shadow,shared,snapshot,some,suspend,table,then,to,transaction,trigger,uncommitted,union,unique,update,user,using,values,view,wait,when,where,while,with,work,case,decode,iif,rank,cascade,min,avg";

		/// <summary>
		/// 字段类型
		/// </summary>
		public static string DataTypes = "bit,int,integer,float,single,double,smallint,tinyint,numeric,decimal,money,smallmoney,float,real,date,datetime,time,Smalldatetime,cursor,timestamp,uniqueidentifier,char,varchar,text,nchar,nvarchar,ntext,binary,varbinary,image,longbinary,varchar2,date,blob,number";
	}
	/// <summary>
	/// SQL语法编辑器
	/// </summary>
	public class SyntaxRichEditor : RichTextBox
	{
		/// <summary>
		/// Win32 message that switches painting of a window off (wParam 0) or on (wParam 1);
		/// RebuildRTF uses it so the control is not repainted while Rtf is replaced.
		/// </summary>
		private const int WM_SETREDRAW = 0x000B;

		/// <summary>
		/// Drives delayed re-coloring; its ticks only do work after Start has set FTimerStart.
		/// </summary>
		private Timer FTimer;
		/// <summary>
		/// True between Start and Stop; TimerTick clears it during a rebuild so OnTextChanged,
		/// raised by the Rtf assignment, does not start the timer again.
		/// </summary>
		private bool FTimerStart;
		/// <summary>
		/// Set by every text change and cleared only at the end of a completed RebuildRTF;
		/// TimerTick rebuilds only while it is true, and FormatText reparses when it is true.
		/// </summary>
		private bool FTextChanged;
		/// <summary>
		/// Reentrancy guard: while it is true, RebuildRTF returns without doing anything.
		/// </summary>
		private bool FLocked;
		/// <summary>
		/// Style and color for each token kind; the GetColor, GetBold and GetItalic lookups read
		/// these seven fields.
		/// </summary>
		private FontTable FNoteFontParams;
		private FontTable FKeywordFontParams;
		private FontTable FDataTypeFontParams;
		private FontTable FNumberFontParams;
		private FontTable FTextFontParams;
		private FontTable FTableNameFontParams;
		private FontTable FExtKeywordsFontParams;

		/// <summary>
		/// Receives the whole editor both to parse it and to build its RTF, and is exposed to
		/// callers through Paser.
		/// </summary>
		private SyntaxPaser FPaser;
		private UndoCollection	FEditorUndo;

		/// <summary>
		/// 获取SQL语法分析及设置格式类
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SyntaxPaser Paser
		{
			get { return FPaser; }
		}

		/// <summary>
		/// 获取撤消
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UndoCollection EditorUndo
		{
			get { return FEditorUndo; }
		}

		/// <summary>
		/// 备注格式
		/// </summary>
		public FontTable NoteFontParams
		{
			get { return FNoteFontParams; }
			set { FNoteFontParams = value; }
		}

		/// <summary>
		/// 关键字格式
		/// </summary>
		public FontTable KeywordFontParams
		{
			get { return FKeywordFontParams; }
			set { FKeywordFontParams = value; }
		}

		/// <summary>
		/// 字段格式
		/// </summary>
		public FontTable DataTypeFontParams
		{
			get { return FDataTypeFontParams; }
			set { FDataTypeFontParams = value; }
		}

		/// <summary>
		/// 数字格式
		/// </summary>
		public FontTable NumberFontParams
		{
			get { return FNumberFontParams; }
			set { FNumberFontParams = value; }
		}

		/// <summary>
		/// 文本格式
		/// </summary>
		public FontTable TextFontParams
		{
			get { return FTextFontParams; }
			set { FTextFontParams = value; }
		}
		/// <summary>
		/// 表格字段格式
		/// </summary>
		public FontTable TableNameFontParams
		{
			get { return FTableNameFontParams; }
			set { FTableNameFontParams = value; }
		}

		/// <summary>
		/// 附加关键字格式
		/// </summary>
		public FontTable ExtKeywordsFontParams
		{
			get { return FExtKeywordsFontParams; }
			set { FExtKeywordsFontParams = value; }
		}

		/// <summary>
		/// 构造器
		/// </summary>
		public SyntaxRichEditor()
			: base()
		{
			// Base font, which RebuildRTF also reapplies as SelectionFont whenever the selection
			// is empty.
			Font = new Font("新宋体", 10, FontStyle.Regular);
			// Defaults: notes gray, keywords bold black, data types and numbers blue, text
			// yellow-green, table names navy, extra keywords fuchsia; each can be replaced through
			// its property.
			FNoteFontParams = new FontTable(FontStyle.Regular, Color.Gray);
			FKeywordFontParams = new FontTable(FontStyle.Bold,	Color.Black);
			FDataTypeFontParams = new FontTable(FontStyle.Regular, Color.Blue);
			FNumberFontParams = new FontTable(FontStyle.Regular, Color.Blue);
			FTextFontParams = new FontTable(FontStyle.Regular, Color.YellowGreen);
			FTableNameFontParams = new FontTable(FontStyle.Regular, Color.Navy);
			FExtKeywordsFontParams = new FontTable(FontStyle.Regular, Color.Fuchsia);

			FPaser = new SyntaxPaser();
			FEditorUndo = new UndoCollection(this);

			FLocked = false;
			// The timer is created stopped and stays that way until Start, so before then text
			// changes only set FTextChanged.
			FTimer = new Timer();
			FTimer.Stop();
			FTimerStart = false;
			FTextChanged = false;
			FTimer.Interval = 3000; // 缺省为3秒
			FTimer.Tick += new System.EventHandler(TimerTick);
			SelectionFont = Font;
		}
		
		/// <summary>
		/// 释放资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The timer is stopped before the base disposal so no further Tick reaches this
			// control.
			FTimer.Stop();
			FTimerStart = false;
			base.Dispose(disposing);
		}

		/// <summary>
		/// 文本发生变化
		/// </summary>
		/// <param name="e"></param>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// Any change, typed or assigned in code, marks the text for re-coloring; the timer is
			// only started here after Start has been called.
			FTextChanged = true;
			if (FTimerStart)
			{
				FTimer.Start();
			}
		}

		/// <summary>
		/// 定时器的执行方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void TimerTick(System.Object sender, EventArgs e)
		{
			// A tick does nothing if the text is unchanged or Stop was called.
			if (FTextChanged && FTimerStart)
			{
				// The timer is stopped during the rebuild and restarted in the finally block even
				// if parsing throws, so the editor stays in the started state.
				FTimer.Stop();
				try
				{
					FTimerStart = false;
					RebuildRTF(true);
				}
				finally
				{
					FTimer.Start(); // 重新开始计时
					FTimerStart = true;
				}
			}
		}

		/// <summary>
		/// 只用来处理Ctrl+Z的代码
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Only Ctrl with no other modifier counts, so Ctrl+Shift+Z does not reach this Undo.
			if (ModifierKeys == Keys.Control && e.KeyCode == Keys.Z)
			{
				Undo();
				e.Handled = true;
			}
		}

		/// <summary>
		/// 按照行列数获得位置信息
		/// </summary>
		/// <param name="row"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		public int GetPositionByPoint(int row, int col)
		{
			// Each earlier line adds its length plus one for the line break, then col is added;
			// with Lines "ab" and "cde", row 1 and col 2 give 3 + 2 = 5. Both are zero-based.
			int i = 0;
			for (var j = 0; j <= row - 1; j++)
			{
				i += Lines[j].Length + 1;
			}
			i += col;
			return i;
		}

		/// <summary>
		/// 按照位置获得行列
		/// </summary>
		/// <param name="Position"></param>
		/// <returns></returns>
		public Point GetPointByPosition(int Position)
		{
			Point pt = new Point();
			int j = 0;
			for (var i = 0; i < Lines.Length; i++)
			{
				if ((j + Lines[i].Length + 1) <= Position)
				{
					j += Lines[i].Length + 1;
				}
				else
				{
					pt.X = i;
					break;
				}
			}
			pt.Y = Position - j;
			return pt;
		}

		/// <summary>
		/// 获得指定串属性的颜色
		/// </summary>
		/// <param name="prop"></param>
		/// <returns></returns>
		public Color GetColorByStringProp(StringProp prop)
		{
			// Kinds not listed fall back to the control's ForeColor.
			switch (prop)
			{
				case StringProp.Note:
					return FNoteFontParams.Color;
				case StringProp.Keyword:
					return FKeywordFontParams.Color;
				case StringProp.DataType:
					return FDataTypeFontParams.Color;
				case StringProp.Number:
					return FNumberFontParams.Color;
				case StringProp.Text:
					return FTextFontParams.Color;
				case StringProp.Table:
					return FTableNameFontParams.Color;
				case StringProp.ExtKeyword:
					return FExtKeywordsFontParams.Color;
				default:
					return ForeColor;
			}
		}

		/// <summary>
		/// 获得指定属性是否为粗体
		/// </summary>
		/// <param name="prop"></param>
		/// <returns></returns>
		public bool GetBoldByStringProp(StringProp prop)
		{
			// The style must equal Bold exactly, so a combined style such as Bold | Italic reports
			// false here; kinds not listed are not bold.
			switch (prop)
			{
				case StringProp.Note:
					return FNoteFontParams.Style == FontStyle.Bold;
				case StringProp.Keyword:
					return FKeywordFontParams.Style == FontStyle.Bold;
				case StringProp.DataType:
					return FDataTypeFontParams.Style == FontStyle.Bold;
				case StringProp.Number:
					return FNumberFontParams.Style == FontStyle.Bold;
				case StringProp.Text:
					return FTextFontParams.Style == FontStyle.Bold;
				case StringProp.Table:
					return FTableNameFontParams.Style == FontStyle.Bold;
				case StringProp.ExtKeyword:
					return FExtKeywordsFontParams.Style == FontStyle.Bold;
				default:
					return false;
			}
		}

		/// <summary>
		/// 获得指定属性是否为斜体
		/// </summary>
		/// <param name="prop"></param>
		/// <returns></returns>
		public bool GetItalicByStringProp(StringProp prop)
		{
			// Same exact comparison as for bold: only a style of exactly Italic reports true.
			switch (prop)
			{
				case StringProp.Note:
					return FNoteFontParams.Style == FontStyle.Italic;
				case StringProp.Keyword:
					return FKeywordFontParams.Style == FontStyle.Italic;
				case StringProp.DataType:
					return FDataTypeFontParams.Style == FontStyle.Italic;
				case StringProp.Number:
					return FNumberFontParams.Style == FontStyle.Italic;
				case StringProp.Text:
					return FTextFontParams.Style == FontStyle.Italic;
				case StringProp.Table:
					return FTableNameFontParams.Style == FontStyle.Italic;
				case StringProp.ExtKeyword:
					return FExtKeywordsFontParams.Style == FontStyle.Italic;
				default:
					return false;
			}
		}

		/// <summary>
		/// 用来解析并重新生成RTF
		/// </summary>
		public void RebuildRTF(bool AddToUndo = true)
		{
			if (FLocked) return;

			FLocked = true; //防止进入形成死锁
			// The selection is saved because replacing Rtf resets it.
			int SelStart = SelectionStart; //保存当前的位置 
			int SelLength = SelectionLength;
			// Painting stays off while the whole content is replaced; the finally block turns it
			// back on and invalidates even if parsing throws.
			MessageUtils.SendMessage(Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
			try
			{
				if (AddToUndo)
				{
					// The undo entry is added before the content is replaced.
					FEditorUndo.Add();
				}
				// Parsing comes first, and BuildRTF then produces the RTF that replaces the whole
				// content.
				FPaser.Paser(this);
				Rtf = FPaser.BuildRTF(this); //重新生成带格式的代码
				SelectionStart = SelStart; //恢复当前的位置
				SelectionLength = SelLength;
				// With nothing selected, the caret's font is reset to the base font so new typing
				// does not take on the formatting of the neighboring token.
				if (SelectionLength == 0)
				{
					SelectionFont = Font;
				}
				// If parsing throws, this line is skipped and the flag stays set, so the next tick
				// tries again.
				FTextChanged = false;
			}
			finally
			{
				FLocked = false; //释放线程锁
				MessageUtils.SendMessage(Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
				Invalidate();
			}

		}

		/// <summary>
		/// 格式化SQL语句,并保存到Text
		/// </summary>
		public void FormatText()
		{
			// The lock is released before the final RebuildRTF, which would otherwise return
			// without doing anything.
			FLocked = true;
			try
			{
				// The text is parsed when there is no earlier result or the text changed since the
				// last rebuild. Otherwise the sentences from the last parse are formatted.
				if (FPaser.SentencesList == null || FTextChanged)
				{
					FPaser.Paser(this);
				}
				// Assigning Text drops the coloring and raises a text change; the final rebuild
				// colors the text again and adds an undo entry.
				Text = FPaser.GetFormatText();
			}
			finally
			{
				FLocked = false;
				RebuildRTF(true);
			}
		}
		
		/// <summary>
		/// 另存为
		/// </summary>
		public void SaveAs()
		{
			SaveFileDialog SaveFile = new SaveFileDialog();
			try
			{
				// A chosen name ending in .rtf keeps the formatting; any other is written as plain
				// text by SaveAs(string).
				SaveFile.Filter = "文本文件(*.txt)|*.txt|写字板文件(*.rtf)|*.rtf|所有文件(*.*)|*.*";
				SaveFile.DefaultExt = "txt";
				SaveFile.Title = "保存SQL语句到文件";
				if (SaveFile.ShowDialog() == DialogResult.OK)
				{
					SaveAs(SaveFile.FileName);
				}
			}
			finally
			{
				SaveFile.FileName = "";
				SaveFile.Dispose();
				SaveFile = null;
				GC.Collect();
			}
		}

		/// <summary>
		/// 另存为指定的文件
		/// </summary>
		/// <param name="FileName"></param>
		public void SaveAs(string FileName)
		{
			// The extension test ignores case. Any other extension is written as UTF-8 without a
			// byte order mark, and an existing file is replaced.
			if (Path.GetExtension(FileName).ToUpper() == ".RTF")
			{
				SaveFile(FileName, RichTextBoxStreamType.RichText);
			}
			else
			{
				FileStream SaveStream = new FileStream(FileName, FileMode.Create);
				byte[] buffer = Encoding.UTF8.GetBytes(Text);
				SaveStream.Write(buffer, 0, buffer.Length);
				SaveStream.Close();
			}
		}

		/// <summary>
		/// 撤消重做功能
		/// </summary>
		public new void Undo()
		{
			// Entries in the editor's own collection are undone first; the RichTextBox undo is
			// used only when that collection is empty.
			if (FEditorUndo.Count > 0)
			{
				FEditorUndo.Undo();
			}
			else
			{
				base.Undo();
			}
		}

		/// <summary>
		/// 从文件中装载
		/// </summary>
		public void LoadFileFrom()
		{
			OpenFileDialog OpenFile = new OpenFileDialog();
			try
			{
				OpenFile.Filter = "文本文件(*.txt)|*.txt|写字板文件(*.rtf)|*.rtf|所有文件(*.*)|*.*";
				OpenFile.DefaultExt = "txt";
				OpenFile.Title = "调入文件";
				if (OpenFile.ShowDialog() == DialogResult.OK)
				{
					// RTF files load with their stored formatting and are not reparsed here. Other
					// files are read whole, decoded as UTF-8 and then colored by RebuildRTF, which
					// also adds an undo entry.
					if (Path.GetExtension(OpenFile.FileName).ToUpper() == ".RTF")
					{
						LoadFile(OpenFile.FileName);
					}
					else
					{
						FileStream SaveStream = new FileStream(OpenFile.FileName, FileMode.Open);
						try
						{
							byte[] buffer = new byte[SaveStream.Length];
							SaveStream.Read(buffer, 0, buffer.Length);
							Text = Encoding.UTF8.GetString(buffer);
							RebuildRTF(true);
						}
						finally
						{
							SaveStream.Close();
							SaveStream.Dispose();
							SaveStream = null;
						}
					}
				}
			}
			finally
			{
				OpenFile.FileName = "";
				OpenFile.Dispose();
				OpenFile = null;
				GC.Collect();
			}
		}

		/// <summary>
		/// 清除撤消链
		/// </summary>
		public new void ClearUndo()
		{
			// Both undo histories are cleared, so Undo cannot fall back to states from before the
			// clear.
			base.ClearUndo();
			FEditorUndo.Clear();
		}

		/// <summary>
		/// 添加一个包括值自动着色内容的撤消链
		/// </summary>
		public void AddUndo()
		{
			// Lets callers add an undo entry outside RebuildRTF.
			FEditorUndo.Add();
		}

		/// <summary>
		/// 开始解析
		/// </summary>
		public void Start()
		{
			// From now on, text changes also start the timer, and re-coloring happens on the
			// ticks.
			FTimer.Start();
			FTimerStart = true;
		}
		
		/// <summary>
		/// 停止解析
		/// </summary>
		public void Stop()
		{
			// Stops timed re-coloring; RebuildRTF and FormatText still work when called directly.
			FTimer.Stop();
			FTimerStart = false;
		}
	}
}
