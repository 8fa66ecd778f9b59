using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.AddIns.AdxControls
{
	public enum TableColumnType
	{
		Text
	}

	public enum TableEditorBehavior
	{
		UseEditorSet
	}

	/// <summary>
	/// A column's settings are kept as they are set; the table shows its first column.
	/// </summary>
	public class TableColumn
	{
		public bool AllowHighlightText { get; set; }
		public bool AllowSort { get; set; }
		public string Caption { get; set; }
		public bool Checked { get; set; }
		public TableColumnType ColumnType { get; set; }
		public string FieldName { get; set; }
		public bool Fixed { get; set; }
		public List<object> Items { get; set; }
		public int MaxPopupItemsCount { get; set; }
		public int MinimumWidth { get; set; }
		public object NullValue { get; set; }
		public bool ShowHeaderCheckBox { get; set; }
		public SortOrder SortOrder { get; set; }
		public bool Visible { get; set; }
		public int Width { get; set; }
	}

	public class TableFocusedNodeChangedEventArgs : EventArgs
	{
		public TableFocusedNodeChangedEventArgs(TableNode node)
		{
			this.Node = node;
		}

		public TableNode Node { get; private set; }
	}

	public delegate void TableFocusedNodeChangedEventHandler(object sender, TableFocusedNodeChangedEventArgs e);

	/// <summary>
	/// Location is on the screen.
	/// </summary>
	public class TableNodeClickEventArgs : EventArgs
	{
		public TableNodeClickEventArgs(Point location)
		{
			this.Location = location;
		}

		public Point Location { get; private set; }
	}

	public delegate void TableNodeClickEventHandler(object sender, TableNodeClickEventArgs e);

	public class TableNodeCollection
	{
		private readonly TreeNodeCollection nodes;

		internal TableNodeCollection(TreeNodeCollection nodes)
		{
			this.nodes = nodes;
		}

		public int Count
		{
			get { return this.nodes.Count; }
		}

		/// <summary>
		/// Null when there is no such node.
		/// </summary>
		public TableNode this[int index]
		{
			get { return index >= 0 && index < this.nodes.Count ? (TableNode)this.nodes[index] : null; }
		}

		public TableNode Add()
		{
			TableNode node = new TableNode();
			this.nodes.Add(node);
			return node;
		}

		/// <summary>
		/// The text is the node's value in the first column.
		/// </summary>
		public TableNode Add(string text)
		{
			TableNode node = this.Add();
			node.setValue(0, text);
			return node;
		}

		/// <summary>
		/// Removes the node from whichever node list holds it.
		/// </summary>
		public void Remove(TableNode node)
		{
			node.Remove();
		}

		public void Clear()
		{
			this.nodes.Clear();
		}
	}

	/// <summary>
	/// A row of the table: one value per column, by the column's place in Table.Columns; the first
	/// column's value is the text shown.
	/// </summary>
	public class TableNode : TreeNode
	{
		private readonly Dictionary<int, object> values = new Dictionary<int, object>();

		public new TableNodeCollection Nodes
		{
			get { return new TableNodeCollection(base.Nodes); }
		}

		public TableNode ParentNode
		{
			get { return this.Parent as TableNode; }
		}

		public new TableNode PrevNode
		{
			get { return base.PrevNode as TableNode; }
		}

		public bool HasChilds
		{
			get { return base.Nodes.Count > 0; }
		}

		public bool Focused
		{
			get { return this.table != null && this.table.FocusedNode == this; }
			set
			{
				if (value)
					this.table.SelectedNode = this;
				else if (this.Focused)
					this.table.SelectedNode = null;
				this.table.raiseFocusedNodeChanged();
			}
		}

		private Table table
		{
			get { return this.TreeView as Table; }
		}

		public object GetValue(TableColumn column)
		{
			return this.GetValue(this.table.Columns.IndexOf(column));
		}

		public object GetValue(int index)
		{
			object value;
			this.values.TryGetValue(index, out value);
			return value;
		}

		public void SetValue(TableColumn column, object value)
		{
			this.setValue(this.table.Columns.IndexOf(column), value);
		}

		internal void setValue(int index, object value)
		{
			this.values[index] = value;
			if (index == 0)
				this.Text = Convert.ToString(value);
		}
	}

	/// <summary>
	/// A tree of TableNodes. The focused node is the tree's selected node; FocusedNodeChanged is
	/// raised once for each change, whichever way it came. A right click focuses the node under
	/// the mouse before NodeRightClick.
	/// </summary>
	public class Table : TreeView
	{
		private TableNode lastFocusedNode;
		private bool collapsing;

		public Table()
		{
			this.HideSelection = false;
			this.Columns = new List<TableColumn>();
		}

		public event TableFocusedNodeChangedEventHandler FocusedNodeChanged;
		public event TableNodeClickEventHandler NodeRightClick;

		public List<TableColumn> Columns { get; private set; }

		public new TableNodeCollection Nodes
		{
			get { return new TableNodeCollection(base.Nodes); }
		}

		/// <summary>
		/// Null also when the selected node is no longer in the tree, which Mono's TreeView can
		/// still report after its nodes are cleared.
		/// </summary>
		public TableNode FocusedNode
		{
			get
			{
				TableNode node = this.SelectedNode as TableNode;
				return node != null && node.TreeView == this ? node : null;
			}
		}

		public TableNode LastNode
		{
			get { return this.Nodes[base.Nodes.Count - 1]; }
		}

		public int AutoHeightMaxValue { get; set; }
		public bool ColumnHeadersVisible { get; set; }
		public TableEditorBehavior EditorBehavior { get; set; }
		public string HighlightedText { get; set; }
		public bool MultiSelect { get; set; }
		public bool UseDefaultStyle { get; set; }

		public void BeginLoadNodes()
		{
			this.BeginUpdate();
		}

		public void EndLoadNodes()
		{
			this.EndUpdate();
		}

		/// <summary>
		/// The first node, at any level, whose value in the column equals the given one.
		/// </summary>
		public TableNode FindNode(TableColumn column, object value)
		{
			return findNode(this.Nodes, this.Columns.IndexOf(column), value);
		}

		private static TableNode findNode(TableNodeCollection nodes, int index, object value)
		{
			for (int i = 0; i < nodes.Count; i++)
			{
				TableNode node = nodes[i];
				if (object.Equals(node.GetValue(index), value))
					return node;
				node = findNode(node.Nodes, index, value);
				if (node != null)
					return node;
			}
			return null;
		}

		/// <summary>
		/// A collapse would move the selection off a hidden item; the focused node stays focused
		/// and so stays in view.
		/// </summary>
		public new void CollapseAll()
		{
			TableNode node = this.FocusedNode;
			this.collapsing = true;
			try
			{
				base.CollapseAll();
				this.SelectedNode = node;
				if (node != null)
					node.EnsureVisible();
			}
			finally
			{
				this.collapsing = false;
			}
			this.raiseFocusedNodeChanged();
		}

		internal void raiseFocusedNodeChanged()
		{
			TableNode node = this.FocusedNode;
			if (node == this.lastFocusedNode)
				return;
			this.lastFocusedNode = node;
			if (this.FocusedNodeChanged != null)
				this.FocusedNodeChanged(this, new TableFocusedNodeChangedEventArgs(node));
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (!this.collapsing)
				this.raiseFocusedNodeChanged();
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			if (e.Button == MouseButtons.Right)
			{
				this.SelectedNode = e.Node;
				this.raiseFocusedNodeChanged();
				if (this.NodeRightClick != null)
					this.NodeRightClick(this, new TableNodeClickEventArgs(this.PointToScreen(e.Location)));
			}
		}
	}
}
