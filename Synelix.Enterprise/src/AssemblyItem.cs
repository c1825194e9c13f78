/*
 * Holds one assembly's name, file path and three image lists for modules, frames and controls,
 * each list created with this item as its owner. SaveToXmlNode writes the two names as attributes,
 * then appends Modules, Frames and Controls child elements in that order. LoadFromXmlNode reads
 * the lists back by child position, so the two methods must keep the same order.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Synelix.Enterprise {
	/// <summary>
	/// Assembly 说明摘要。
	/// </summary>
	public class AssemblyItem {
		private AssemblyCollection FCollection;
		private ModuleImageCollection FModuleList;
		private FrameImageCollection FFrameList;
		private ControlImageCollection FControlList;

		public AssemblyItem(AssemblyCollection collection) {
			FCollection = collection;
			FModuleList = new ModuleImageCollection(this);
			FFrameList = new FrameImageCollection(this);
			FControlList = new ControlImageCollection(this);
		}

		public string AssemblyName {set;get;}

		public string AssemblyFile {set;get;}

		public AssemblyCollection Collection {
			get { return FCollection; }
		}

		public int Index {
			get {
				return FCollection.IndexOf(this);
			}
		}

		/// <summary>
		/// Reads children 0, 1 and 2 as the module, frame and control lists, matching the order in
		/// which SaveToXmlNode appends them. AssemblyName and AssemblyFile are not read here and
		/// must be set separately.
		/// </summary>
		public void LoadFromXmlNode(XmlElement Node) {
			FModuleList.LoadFromXmlNode(Node.ChildNodes[0] as XmlElement);
			FFrameList.LoadFromXmlNode(Node.ChildNodes[1] as XmlElement);
			FControlList.LoadFromXmlNode(Node.ChildNodes[2] as XmlElement);
		}

		public void SaveToXmlNode(XmlElement Node) {
			Node.SetAttribute("AssemblyName", AssemblyName);
			Node.SetAttribute("AssemblyFile", AssemblyFile);

			XmlElement SubNode = Node.OwnerDocument.CreateElement("Modules");
			Node.AppendChild(SubNode);
			FModuleList.SaveToXmlNode(SubNode);

			SubNode = Node.OwnerDocument.CreateElement("Frames");
			Node.AppendChild(SubNode);
			FFrameList.SaveToXmlNode(SubNode);

			SubNode = Node.OwnerDocument.CreateElement("Controls");
			Node.AppendChild(SubNode);
			FControlList.SaveToXmlNode(SubNode);
		}

		/// <summary>
		/// 获取模块图像列表
		/// </summary>
		public ModuleImageCollection ModuleList {
			get { return FModuleList; }
		}

		/// <summary>
		/// 获取窗体图像列表
		/// </summary>
		public FrameImageCollection FrameList {
			get { return FFrameList; }
		}

		/// <summary>
		/// 获取控件图像列表
		/// </summary>
		public ControlImageCollection ControlList {
			get { return FControlList; }
		}
	}
}
