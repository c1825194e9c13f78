/*
 * Keeps a TreeView in step with a tree of BSModule objects. Each module is tied to one node both
 * ways, through the node's Tag and the module's Lodging. Its events are wired to handlers that
 * mirror added or removed children, caption and image changes and expand requests onto that node.
 * Each SetModuleFrameToNode call adds five subscriptions that only RemoveModuleFrameFromNode takes
 * away, so the two must be called in pairs.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Framework.Win
{
	/// <summary>
	/// Summary description for ModuleTreeView.
	/// </summary>
	public class ModuleTreeView : System.Windows.Forms.TreeView
	{
		private BSModule FModule;

		#region Module
		/// <summary>
		/// Replacing the root unbinds the old module only if it still lodges in a node, then clears
		/// the tree and adds the new module as the sole root. Setting null unbinds the old module
		/// but leaves the nodes in place.
		/// </summary>
		public BSModule Module
		{
			get {return FModule;}
			set 
			{
				if (FModule != value)
				{
					if (!object.ReferenceEquals(FModule,null)
						&& FModule.Lodging is TreeNode)
					{
						RemoveModuleFrameFromNode(FModule.Lodging as TreeNode,FModule);
					}
					FModule = value; 

					if (!object.ReferenceEquals(FModule,null))
					{
						Nodes.Clear();

						TreeNode Node = Nodes.Add(FModule.ModuleName);
						SetModuleFrameToNode(Node,FModule);
					}
				}
			}
		}
		#endregion

		#region module method
		/// <summary>
		/// Only the module itself is added; its children are not.
		/// </summary>
		public virtual TreeNode AddModule(TreeNode ParentNode, BSModule NodeMoudule)
		{
			TreeNode Node;
			if (ParentNode == null)
			{
				Node = Nodes.Add(NodeMoudule.Caption);
			}
			else
			{
				Node = ParentNode.Nodes.Add(NodeMoudule.Caption);
			}
			SetModuleFrameToNode(Node,NodeMoudule);
			return Node;
		}

		public virtual void SetModuleFrameToNode(TreeNode Node, BSModule NodeMoudule)
		{
			Node.Tag = NodeMoudule;
			// Without a module image a new node keeps index -1, so the OnGetItemImageIndex
			// handler, given the node as sender, may set it.
			if (!object.ReferenceEquals(NodeMoudule.Image,null))
			{
				Node.ImageIndex = NodeMoudule.ImageIndex;
			}
			if (Node.ImageIndex == -1 && OnGetItemImageIndex != null)
			{
				OnGetItemImageIndex(Node,new EventArgs());
			}
			Node.SelectedImageIndex = Node.ImageIndex;
			NodeMoudule.Lodging = Node;

			NodeMoudule.OnAddModule +=new ModuleEventHandler(ModuleAddChildModule);
			NodeMoudule.OnRemoveModule +=new ModuleEventHandler(ModuleRemoveChildModule);
			NodeMoudule.OnImageIndexChanged +=new EventHandler(ModuleImageIndexChanged);
			NodeMoudule.OnExpand +=new Synelix.Enterprise.IntegerValueEventHandler(ModuleExpand);
			NodeMoudule.OnCaptionChanged  +=new EventHandler(ModuleCaptionChanged);
		}

		public virtual void RemoveModuleFrameFromNode(TreeNode Node, BSModule NodeMoudule)
		{
			Node.Tag = null;
			NodeMoudule.Lodging = null;

			// A new delegate equals the subscribed one by target and method, so each -= removes
			// the earlier subscription.
			NodeMoudule.OnAddModule -=new ModuleEventHandler(ModuleAddChildModule);
			NodeMoudule.OnRemoveModule -=new ModuleEventHandler(ModuleRemoveChildModule);
			NodeMoudule.OnImageIndexChanged -=new EventHandler(ModuleImageIndexChanged);
			NodeMoudule.OnExpand -=new Synelix.Enterprise.IntegerValueEventHandler(ModuleExpand);
			NodeMoudule.OnCaptionChanged  -=new EventHandler(ModuleCaptionChanged);
		}

		public void LoadNodesFromModuleFrame(TreeNode Node,BSModule NodeMoudule)
		{
			// Descendants are unbound first so that their modules stop updating discarded nodes.
			UnhookChildNodes(Node.Nodes);
			Node.Nodes.Clear();
			
			for (int i=0 ; i < NodeMoudule.ModuleList.Count ; i++)
			{
				AddModule(Node,NodeMoudule.ModuleList[i]);
			}
		}

		private void UnhookChildNodes(TreeNodeCollection ChildNodes)
		{
			foreach (TreeNode Child in ChildNodes)
			{
				UnhookChildNodes(Child.Nodes);
				if (Child.Tag is BSModule)
				{
					RemoveModuleFrameFromNode(Child, Child.Tag as BSModule);
				}
			}
		}
		#endregion

		#region event
		/// <summary>
		/// If the sender has no node, AddModule gets null and adds the child at top level.
		/// </summary>
		private void ModuleAddChildModule(object sender, ModuleEventArgs e)
		{
			BSModule AModule = sender as BSModule;
			TreeNode node = AModule.Lodging as TreeNode;
			AddModule(node, e.Module);
		}

		private void ModuleRemoveChildModule(object sender, ModuleEventArgs e)
		{
			BSModule AModule = sender as BSModule;
			TreeNode node = AModule.Lodging as TreeNode;
			TreeNode removenode = e.Module.Lodging as TreeNode;

			BSModule module = e.Module;
			RemoveModuleFrameFromNode(removenode,module);

			node.Nodes.Remove(removenode);
		}

		private void ModuleCaptionChanged(object sender, EventArgs e)
		{
			BSModule AModule = sender as BSModule;
			TreeNode node = AModule.Lodging as TreeNode;
			node.Text = AModule.Caption;
		}

		private void ModuleImageIndexChanged(object sender, EventArgs e)
		{
			BSModule AModule = sender as BSModule;
			TreeNode node = AModule.Lodging as TreeNode;
			node.ImageIndex = AModule.ImageIndex;
		}

		/// <summary>
		/// Selects the child at e.Value when it exists: with three children, Value 2 selects the
		/// third, and with two children nothing is selected.
		/// </summary>
		private void ModuleExpand(object sender, Synelix.Enterprise.IntegerEventArgs e)
		{
			BSModule AModule = sender as BSModule;
			TreeNode node = AModule.Lodging as TreeNode;
			node.ImageIndex = AModule.ImageIndex;
			if (AModule.AuthorizationGrant == Synelix.Enterprise.AuthorityGrant.GrantType.None)
			{
				AModule.LoadModules();
			}

			if (node.Nodes.Count > 0 && node.Nodes.Count > e.Value)
				this.SelectedNode = node.Nodes[e.Value];
		}
		#endregion

		#region event handle
		public event System.EventHandler OnGetItemImageIndex;
		#endregion

	}
}
