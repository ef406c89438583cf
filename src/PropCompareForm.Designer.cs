using System.Windows.Forms;

namespace MulSync
{
	partial class PropCompareForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewCompare = new System.Windows.Forms.ListView();
			this.columnHeaderItem = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSource = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTarget = new System.Windows.Forms.ColumnHeader();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewCompare
			// 
			this.listViewCompare.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewCompare.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderItem,
			this.columnHeaderSource,
			this.columnHeaderTarget});
			this.listViewCompare.FullRowSelect = true;
			this.listViewCompare.GridLines = true;
			this.listViewCompare.Location = new System.Drawing.Point(12, 12);
			this.listViewCompare.Name = "listViewCompare";
			this.listViewCompare.Size = new System.Drawing.Size(560, 140);
			this.listViewCompare.TabIndex = 0;
			this.listViewCompare.UseCompatibleStateImageBehavior = false;
			this.listViewCompare.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderItem
			// 
			this.columnHeaderItem.Text = "";
			this.columnHeaderItem.Width = 100;
			// 
			// columnHeaderSource
			// 
			this.columnHeaderSource.Width = 220;
			// 
			// columnHeaderTarget
			// 
			this.columnHeaderTarget.Width = 220;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(497, 162);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 27);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// PropCompareForm
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(584, 201);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.listViewCompare);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PropCompareForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MulSync";
			this.Load += new System.EventHandler(this.PropCompareFormLoad);
			this.ResumeLayout(false);

		}
		private ListView listViewCompare;
		private ColumnHeader columnHeaderItem;
		private ColumnHeader columnHeaderSource;
		private ColumnHeader columnHeaderTarget;
		private Button buttonClose;
		#endregion


	}
}
