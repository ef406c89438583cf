using System.Windows.Forms;

namespace MulSync
{
	partial class DetailSetForm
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
			this.groupBoxDir = new System.Windows.Forms.GroupBox();
			this.listViewDir = new System.Windows.Forms.ListView();
			this.columnHeaderDirPattern = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDirType = new System.Windows.Forms.ColumnHeader();
			this.textBoxDir = new System.Windows.Forms.TextBox();
			this.comboBoxDirType = new System.Windows.Forms.ComboBox();
			this.buttonDirAdd = new System.Windows.Forms.Button();
			this.buttonDirUpdate = new System.Windows.Forms.Button();
			this.buttonDirRemove = new System.Windows.Forms.Button();
			this.buttonDirSource = new System.Windows.Forms.Button();
			this.buttonDirTarget = new System.Windows.Forms.Button();
			this.groupBoxFile = new System.Windows.Forms.GroupBox();
			this.listViewFile = new System.Windows.Forms.ListView();
			this.columnHeaderFilePattern = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFileType = new System.Windows.Forms.ColumnHeader();
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.comboBoxFileType = new System.Windows.Forms.ComboBox();
			this.buttonFileAdd = new System.Windows.Forms.Button();
			this.buttonFileUpdate = new System.Windows.Forms.Button();
			this.buttonFileRemove = new System.Windows.Forms.Button();
			this.groupBoxCopy = new System.Windows.Forms.GroupBox();
			this.listViewCopy = new System.Windows.Forms.ListView();
			this.columnHeaderCopyPath = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCopyDirection = new System.Windows.Forms.ColumnHeader();
			this.textBoxCopy = new System.Windows.Forms.TextBox();
			this.comboBoxCopyDirection = new System.Windows.Forms.ComboBox();
			this.buttonCopyAdd = new System.Windows.Forms.Button();
			this.buttonCopyUpdate = new System.Windows.Forms.Button();
			this.buttonCopyRemove = new System.Windows.Forms.Button();
			this.buttonCopySource = new System.Windows.Forms.Button();
			this.buttonCopyTarget = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxDir.SuspendLayout();
			this.groupBoxFile.SuspendLayout();
			this.groupBoxCopy.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDir
			// 
			this.groupBoxDir.Controls.Add(this.listViewDir);
			this.groupBoxDir.Controls.Add(this.textBoxDir);
			this.groupBoxDir.Controls.Add(this.comboBoxDirType);
			this.groupBoxDir.Controls.Add(this.buttonDirAdd);
			this.groupBoxDir.Controls.Add(this.buttonDirUpdate);
			this.groupBoxDir.Controls.Add(this.buttonDirRemove);
			this.groupBoxDir.Controls.Add(this.buttonDirSource);
			this.groupBoxDir.Controls.Add(this.buttonDirTarget);
			this.groupBoxDir.Location = new System.Drawing.Point(10, 10);
			this.groupBoxDir.Name = "groupBoxDir";
			this.groupBoxDir.Size = new System.Drawing.Size(580, 180);
			this.groupBoxDir.TabIndex = 0;
			this.groupBoxDir.TabStop = false;
			this.groupBoxDir.Text = global::MulSync.Properties.Resources.mesFolderExcludeCondition;
			// 
			// listViewDir
			// 
			this.listViewDir.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderDirPattern,
			this.columnHeaderDirType});
			this.listViewDir.FullRowSelect = true;
			this.listViewDir.HideSelection = false;
			this.listViewDir.Location = new System.Drawing.Point(10, 20);
			this.listViewDir.MultiSelect = false;
			this.listViewDir.Name = "listViewDir";
			this.listViewDir.Size = new System.Drawing.Size(440, 120);
			this.listViewDir.TabIndex = 0;
			this.listViewDir.UseCompatibleStateImageBehavior = false;
			this.listViewDir.View = System.Windows.Forms.View.Details;
			this.listViewDir.SelectedIndexChanged += new System.EventHandler(this.ListViewDir_SelectedIndexChanged);
			// 
			// columnHeaderDirPattern
			// 
			this.columnHeaderDirPattern.Text = "Folder";
			this.columnHeaderDirPattern.Width = 270;
			// 
			// columnHeaderDirType
			// 
			this.columnHeaderDirType.Text = "Kind";
			this.columnHeaderDirType.Width = 165;
			// 
			// textBoxDir
			// 
			this.textBoxDir.Location = new System.Drawing.Point(10, 148);
			this.textBoxDir.Name = "textBoxDir";
			this.textBoxDir.Size = new System.Drawing.Size(270, 23);
			this.textBoxDir.TabIndex = 1;
			// 
			// comboBoxDirType
			// 
			this.comboBoxDirType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDirType.Items.AddRange(new object[] {
			global::MulSync.Properties.Resources.mesExactMatch,
			global::MulSync.Properties.Resources.mesWildcard,
			global::MulSync.Properties.Resources.mesRegularExpression});
			this.comboBoxDirType.Location = new System.Drawing.Point(286, 148);
			this.comboBoxDirType.Name = "comboBoxDirType";
			this.comboBoxDirType.Size = new System.Drawing.Size(164, 23);
			this.comboBoxDirType.TabIndex = 2;
			// 
			// buttonDirAdd
			// 
			this.buttonDirAdd.Location = new System.Drawing.Point(460, 20);
			this.buttonDirAdd.Name = "buttonDirAdd";
			this.buttonDirAdd.Size = new System.Drawing.Size(110, 25);
			this.buttonDirAdd.TabIndex = 3;
			this.buttonDirAdd.Text = "Add";
			this.buttonDirAdd.UseVisualStyleBackColor = true;
			this.buttonDirAdd.Click += new System.EventHandler(this.ButtonDirAdd_Click);
			// 
			// buttonDirUpdate
			// 
			this.buttonDirUpdate.Location = new System.Drawing.Point(460, 50);
			this.buttonDirUpdate.Name = "buttonDirUpdate";
			this.buttonDirUpdate.Size = new System.Drawing.Size(110, 25);
			this.buttonDirUpdate.TabIndex = 4;
			this.buttonDirUpdate.Text = "Update";
			this.buttonDirUpdate.UseVisualStyleBackColor = true;
			this.buttonDirUpdate.Click += new System.EventHandler(this.ButtonDirUpdate_Click);
			// 
			// buttonDirRemove
			// 
			this.buttonDirRemove.Location = new System.Drawing.Point(460, 80);
			this.buttonDirRemove.Name = "buttonDirRemove";
			this.buttonDirRemove.Size = new System.Drawing.Size(110, 25);
			this.buttonDirRemove.TabIndex = 5;
			this.buttonDirRemove.Text = "Remove";
			this.buttonDirRemove.UseVisualStyleBackColor = true;
			this.buttonDirRemove.Click += new System.EventHandler(this.ButtonDirRemove_Click);
			// 
			// buttonDirSource
			// 
			this.buttonDirSource.Location = new System.Drawing.Point(460, 115);
			this.buttonDirSource.Name = "buttonDirSource";
			this.buttonDirSource.Size = new System.Drawing.Size(110, 25);
			this.buttonDirSource.TabIndex = 6;
			this.buttonDirSource.Text = "Source...";
			this.buttonDirSource.UseVisualStyleBackColor = true;
			this.buttonDirSource.Click += new System.EventHandler(this.ButtonDirSource_Click);
			// 
			// buttonDirTarget
			// 
			this.buttonDirTarget.Location = new System.Drawing.Point(460, 146);
			this.buttonDirTarget.Name = "buttonDirTarget";
			this.buttonDirTarget.Size = new System.Drawing.Size(110, 25);
			this.buttonDirTarget.TabIndex = 7;
			this.buttonDirTarget.Text = "Destination...";
			this.buttonDirTarget.UseVisualStyleBackColor = true;
			this.buttonDirTarget.Click += new System.EventHandler(this.ButtonDirTarget_Click);
			// 
			// groupBoxFile
			// 
			this.groupBoxFile.Controls.Add(this.listViewFile);
			this.groupBoxFile.Controls.Add(this.textBoxFile);
			this.groupBoxFile.Controls.Add(this.comboBoxFileType);
			this.groupBoxFile.Controls.Add(this.buttonFileAdd);
			this.groupBoxFile.Controls.Add(this.buttonFileUpdate);
			this.groupBoxFile.Controls.Add(this.buttonFileRemove);
			this.groupBoxFile.Location = new System.Drawing.Point(10, 196);
			this.groupBoxFile.Name = "groupBoxFile";
			this.groupBoxFile.Size = new System.Drawing.Size(580, 180);
			this.groupBoxFile.TabIndex = 1;
			this.groupBoxFile.TabStop = false;
			this.groupBoxFile.Text = global::MulSync.Properties.Resources.mesFileExcludeCondition;
			// 
			// listViewFile
			// 
			this.listViewFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderFilePattern,
			this.columnHeaderFileType});
			this.listViewFile.FullRowSelect = true;
			this.listViewFile.HideSelection = false;
			this.listViewFile.Location = new System.Drawing.Point(10, 20);
			this.listViewFile.MultiSelect = false;
			this.listViewFile.Name = "listViewFile";
			this.listViewFile.Size = new System.Drawing.Size(440, 120);
			this.listViewFile.TabIndex = 0;
			this.listViewFile.UseCompatibleStateImageBehavior = false;
			this.listViewFile.View = System.Windows.Forms.View.Details;
			this.listViewFile.SelectedIndexChanged += new System.EventHandler(this.ListViewFile_SelectedIndexChanged);
			// 
			// columnHeaderFilePattern
			// 
			this.columnHeaderFilePattern.Text = "File";
			this.columnHeaderFilePattern.Width = 270;
			// 
			// columnHeaderFileType
			// 
			this.columnHeaderFileType.Text = "Kind";
			this.columnHeaderFileType.Width = 165;
			// 
			// textBoxFile
			// 
			this.textBoxFile.Location = new System.Drawing.Point(10, 148);
			this.textBoxFile.Name = "textBoxFile";
			this.textBoxFile.Size = new System.Drawing.Size(270, 23);
			this.textBoxFile.TabIndex = 1;
			// 
			// comboBoxFileType
			// 
			this.comboBoxFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFileType.Items.AddRange(new object[] {
			global::MulSync.Properties.Resources.mesExactMatch,
			global::MulSync.Properties.Resources.mesWildcard,
			global::MulSync.Properties.Resources.mesRegularExpression});
			this.comboBoxFileType.Location = new System.Drawing.Point(286, 148);
			this.comboBoxFileType.Name = "comboBoxFileType";
			this.comboBoxFileType.Size = new System.Drawing.Size(164, 23);
			this.comboBoxFileType.TabIndex = 2;
			// 
			// buttonFileAdd
			// 
			this.buttonFileAdd.Location = new System.Drawing.Point(460, 20);
			this.buttonFileAdd.Name = "buttonFileAdd";
			this.buttonFileAdd.Size = new System.Drawing.Size(110, 25);
			this.buttonFileAdd.TabIndex = 3;
			this.buttonFileAdd.Text = "Add";
			this.buttonFileAdd.UseVisualStyleBackColor = true;
			this.buttonFileAdd.Click += new System.EventHandler(this.ButtonFileAdd_Click);
			// 
			// buttonFileUpdate
			// 
			this.buttonFileUpdate.Location = new System.Drawing.Point(460, 50);
			this.buttonFileUpdate.Name = "buttonFileUpdate";
			this.buttonFileUpdate.Size = new System.Drawing.Size(110, 25);
			this.buttonFileUpdate.TabIndex = 4;
			this.buttonFileUpdate.Text = "Update";
			this.buttonFileUpdate.UseVisualStyleBackColor = true;
			this.buttonFileUpdate.Click += new System.EventHandler(this.ButtonFileUpdate_Click);
			// 
			// buttonFileRemove
			// 
			this.buttonFileRemove.Location = new System.Drawing.Point(460, 80);
			this.buttonFileRemove.Name = "buttonFileRemove";
			this.buttonFileRemove.Size = new System.Drawing.Size(110, 25);
			this.buttonFileRemove.TabIndex = 5;
			this.buttonFileRemove.Text = "Remove";
			this.buttonFileRemove.UseVisualStyleBackColor = true;
			this.buttonFileRemove.Click += new System.EventHandler(this.ButtonFileRemove_Click);
			// 
			// groupBoxCopy
			// 
			this.groupBoxCopy.Controls.Add(this.listViewCopy);
			this.groupBoxCopy.Controls.Add(this.textBoxCopy);
			this.groupBoxCopy.Controls.Add(this.comboBoxCopyDirection);
			this.groupBoxCopy.Controls.Add(this.buttonCopyAdd);
			this.groupBoxCopy.Controls.Add(this.buttonCopyUpdate);
			this.groupBoxCopy.Controls.Add(this.buttonCopyRemove);
			this.groupBoxCopy.Controls.Add(this.buttonCopySource);
			this.groupBoxCopy.Controls.Add(this.buttonCopyTarget);
			this.groupBoxCopy.Location = new System.Drawing.Point(10, 382);
			this.groupBoxCopy.Name = "groupBoxCopy";
			this.groupBoxCopy.Size = new System.Drawing.Size(580, 180);
			this.groupBoxCopy.TabIndex = 2;
			this.groupBoxCopy.TabStop = false;
			this.groupBoxCopy.Text = "Copy direction";
			// 
			// listViewCopy
			// 
			this.listViewCopy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderCopyPath,
			this.columnHeaderCopyDirection});
			this.listViewCopy.FullRowSelect = true;
			this.listViewCopy.HideSelection = false;
			this.listViewCopy.Location = new System.Drawing.Point(10, 20);
			this.listViewCopy.MultiSelect = false;
			this.listViewCopy.Name = "listViewCopy";
			this.listViewCopy.Size = new System.Drawing.Size(440, 120);
			this.listViewCopy.TabIndex = 0;
			this.listViewCopy.UseCompatibleStateImageBehavior = false;
			this.listViewCopy.View = System.Windows.Forms.View.Details;
			this.listViewCopy.SelectedIndexChanged += new System.EventHandler(this.ListViewCopy_SelectedIndexChanged);
			// 
			// columnHeaderCopyPath
			// 
			this.columnHeaderCopyPath.Text = "Folder";
			this.columnHeaderCopyPath.Width = 270;
			// 
			// columnHeaderCopyDirection
			// 
			this.columnHeaderCopyDirection.Text = "Direction";
			this.columnHeaderCopyDirection.Width = 165;
			// 
			// textBoxCopy
			// 
			this.textBoxCopy.Location = new System.Drawing.Point(10, 148);
			this.textBoxCopy.Name = "textBoxCopy";
			this.textBoxCopy.Size = new System.Drawing.Size(270, 23);
			this.textBoxCopy.TabIndex = 1;
			// 
			// comboBoxCopyDirection
			// 
			this.comboBoxCopyDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCopyDirection.Items.AddRange(new object[] {
			"Source → Destination",
			"Destination → Source"});
			this.comboBoxCopyDirection.Location = new System.Drawing.Point(286, 148);
			this.comboBoxCopyDirection.Name = "comboBoxCopyDirection";
			this.comboBoxCopyDirection.Size = new System.Drawing.Size(164, 23);
			this.comboBoxCopyDirection.TabIndex = 2;
			// 
			// buttonCopyAdd
			// 
			this.buttonCopyAdd.Location = new System.Drawing.Point(460, 20);
			this.buttonCopyAdd.Name = "buttonCopyAdd";
			this.buttonCopyAdd.Size = new System.Drawing.Size(110, 25);
			this.buttonCopyAdd.TabIndex = 3;
			this.buttonCopyAdd.Text = "Add";
			this.buttonCopyAdd.UseVisualStyleBackColor = true;
			this.buttonCopyAdd.Click += new System.EventHandler(this.ButtonCopyAdd_Click);
			// 
			// buttonCopyUpdate
			// 
			this.buttonCopyUpdate.Location = new System.Drawing.Point(460, 50);
			this.buttonCopyUpdate.Name = "buttonCopyUpdate";
			this.buttonCopyUpdate.Size = new System.Drawing.Size(110, 25);
			this.buttonCopyUpdate.TabIndex = 4;
			this.buttonCopyUpdate.Text = "Update";
			this.buttonCopyUpdate.UseVisualStyleBackColor = true;
			this.buttonCopyUpdate.Click += new System.EventHandler(this.ButtonCopyUpdate_Click);
			// 
			// buttonCopyRemove
			// 
			this.buttonCopyRemove.Location = new System.Drawing.Point(460, 80);
			this.buttonCopyRemove.Name = "buttonCopyRemove";
			this.buttonCopyRemove.Size = new System.Drawing.Size(110, 25);
			this.buttonCopyRemove.TabIndex = 5;
			this.buttonCopyRemove.Text = "Remove";
			this.buttonCopyRemove.UseVisualStyleBackColor = true;
			this.buttonCopyRemove.Click += new System.EventHandler(this.ButtonCopyRemove_Click);
			// 
			// buttonCopySource
			// 
			this.buttonCopySource.Location = new System.Drawing.Point(460, 115);
			this.buttonCopySource.Name = "buttonCopySource";
			this.buttonCopySource.Size = new System.Drawing.Size(110, 25);
			this.buttonCopySource.TabIndex = 6;
			this.buttonCopySource.Text = "Source...";
			this.buttonCopySource.UseVisualStyleBackColor = true;
			this.buttonCopySource.Click += new System.EventHandler(this.ButtonCopySource_Click);
			// 
			// buttonCopyTarget
			// 
			this.buttonCopyTarget.Location = new System.Drawing.Point(460, 146);
			this.buttonCopyTarget.Name = "buttonCopyTarget";
			this.buttonCopyTarget.Size = new System.Drawing.Size(110, 25);
			this.buttonCopyTarget.TabIndex = 7;
			this.buttonCopyTarget.Text = "Destination...";
			this.buttonCopyTarget.UseVisualStyleBackColor = true;
			this.buttonCopyTarget.Click += new System.EventHandler(this.ButtonCopyTarget_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(414, 572);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(85, 27);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(505, 572);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(85, 27);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// DetailSetForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(600, 610);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxCopy);
			this.Controls.Add(this.groupBoxFile);
			this.Controls.Add(this.groupBoxDir);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DetailSetForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Detail settings";
			this.Shown += new System.EventHandler(this.DetailSetForm_Shown);
			this.groupBoxDir.ResumeLayout(false);
			this.groupBoxDir.PerformLayout();
			this.groupBoxFile.ResumeLayout(false);
			this.groupBoxFile.PerformLayout();
			this.groupBoxCopy.ResumeLayout(false);
			this.groupBoxCopy.PerformLayout();
			this.ResumeLayout(false);

		}
		private GroupBox groupBoxDir;
		private ListView listViewDir;
		private ColumnHeader columnHeaderDirPattern;
		private ColumnHeader columnHeaderDirType;
		private TextBox textBoxDir;
		private ComboBox comboBoxDirType;
		private Button buttonDirAdd;
		private Button buttonDirUpdate;
		private Button buttonDirRemove;
		private Button buttonDirSource;
		private Button buttonDirTarget;
		private GroupBox groupBoxFile;
		private ListView listViewFile;
		private ColumnHeader columnHeaderFilePattern;
		private ColumnHeader columnHeaderFileType;
		private TextBox textBoxFile;
		private ComboBox comboBoxFileType;
		private Button buttonFileAdd;
		private Button buttonFileUpdate;
		private Button buttonFileRemove;
		private GroupBox groupBoxCopy;
		private ListView listViewCopy;
		private ColumnHeader columnHeaderCopyPath;
		private ColumnHeader columnHeaderCopyDirection;
		private TextBox textBoxCopy;
		private ComboBox comboBoxCopyDirection;
		private Button buttonCopyAdd;
		private Button buttonCopyUpdate;
		private Button buttonCopyRemove;
		private Button buttonCopySource;
		private Button buttonCopyTarget;
		private Button buttonOK;
		private Button buttonCancel;
		#endregion


	}
}
