namespace SPGroupTools {

  /// <summary>
  /// UserMaintenanceMain クラスのデザイナによる部分メソッドです。
  /// </summary>
  partial class UserMaintenanceMain {

    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Windows フォーム デザイナで覧のコードを使用する必要があります。
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {

      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMaintenanceMain));
      this.cmbSPGroup = new System.Windows.Forms.ComboBox();
      this.LblTrial = new System.Windows.Forms.Label();
      this.btnImport = new System.Windows.Forms.Button();
      this.btnExport = new System.Windows.Forms.Button();
      this.btnUpdate = new System.Windows.Forms.Button();
      this.userGridView = new System.Windows.Forms.DataGridView();
      this.chkGetSPGroup = new System.Windows.Forms.CheckBox();
      this.SaveCsvDlg = new System.Windows.Forms.SaveFileDialog();
      this.OpenCsvDlg = new System.Windows.Forms.OpenFileDialog();
      this.LblSPSiteUrl = new System.Windows.Forms.LinkLabel();
      this.tabSPGUserControl = new System.Windows.Forms.TabControl();
      this.tabSPGroupEdit = new System.Windows.Forms.TabPage();
      this.tabRoleEdit = new System.Windows.Forms.TabPage();
      this.roleGridView = new System.Windows.Forms.DataGridView();
      this.RoleCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.RoleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.RolePermissions = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.SPGRole = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.btnRoleUpdate = new System.Windows.Forms.Button();
      this.tabSPGListPermissions = new System.Windows.Forms.TabPage();
      this.LblSetteizumiPermission = new System.Windows.Forms.Label();
      this.permissionGridView = new System.Windows.Forms.DataGridView();
      this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.btnPermissionRenew = new System.Windows.Forms.Button();
      this.tabControlList = new System.Windows.Forms.TabControl();
      this.tabSPG = new System.Windows.Forms.TabPage();
      this.UpdateBtn = new System.Windows.Forms.DataGridViewButtonColumn();
      this.Delete = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.userGridView)).BeginInit();
      this.tabSPGUserControl.SuspendLayout();
      this.tabSPGroupEdit.SuspendLayout();
      this.tabRoleEdit.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.roleGridView)).BeginInit();
      this.tabSPGListPermissions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.permissionGridView)).BeginInit();
      this.tabControlList.SuspendLayout();
      this.tabSPG.SuspendLayout();
      this.SuspendLayout();
      // 
      // cmbSPGroup
      // 
      this.cmbSPGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSPGroup.FormattingEnabled = true;
      this.cmbSPGroup.Location = new System.Drawing.Point(6, 16);
      this.cmbSPGroup.Name = "cmbSPGroup";
      this.cmbSPGroup.Size = new System.Drawing.Size(319, 20);
      this.cmbSPGroup.TabIndex = 0;
      this.cmbSPGroup.SelectedIndexChanged += new System.EventHandler(this.cmbSPGroup_SelectedIndexChanged);
      this.cmbSPGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSPGroup_KeyDown);
      // 
      // LblTrial
      // 
      this.LblTrial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.LblTrial.AutoSize = true;
      this.LblTrial.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.LblTrial.ForeColor = System.Drawing.Color.Red;
      this.LblTrial.Location = new System.Drawing.Point(277, 39);
      this.LblTrial.Name = "lblTrial";
      this.LblTrial.Size = new System.Drawing.Size(115, 15);
      this.LblTrial.TabIndex = 7;
      this.LblTrial.Text = "ライセンス未登録";
      this.LblTrial.Visible = false;
      // 
      // btnImport
      // 
      this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnImport.Location = new System.Drawing.Point(6, 192);
      this.btnImport.Name = "btnImport";
      this.btnImport.Size = new System.Drawing.Size(75, 23);
      this.btnImport.TabIndex = 0;
      this.btnImport.Text = "Import (&I)";
      this.btnImport.UseVisualStyleBackColor = true;
      this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
      // 
      // btnExport
      // 
      this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnExport.Location = new System.Drawing.Point(87, 192);
      this.btnExport.Name = "btnExport";
      this.btnExport.Size = new System.Drawing.Size(75, 23);
      this.btnExport.TabIndex = 6;
      this.btnExport.Text = "Export (&E)";
      this.btnExport.UseVisualStyleBackColor = true;
      this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
      // 
      // btnUpdate
      // 
      this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnUpdate.Location = new System.Drawing.Point(276, 192);
      this.btnUpdate.Name = "btnUpdate";
      this.btnUpdate.Size = new System.Drawing.Size(106, 23);
      this.btnUpdate.TabIndex = 5;
      this.btnUpdate.Text = "ユーザー更新 (&U)";
      this.btnUpdate.UseVisualStyleBackColor = true;
      this.btnUpdate.Click += new System.EventHandler(this.UpdateSPGroupUserBtn_Click);
      // 
      // userGridView
      // 
      this.userGridView.AllowUserToDeleteRows = false;
      this.userGridView.AllowUserToResizeRows = false;
      this.userGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.userGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.userGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UpdateBtn,
            this.Delete,
            this.UserID,
            this.UserName});
      this.userGridView.Location = new System.Drawing.Point(6, 8);
      this.userGridView.MultiSelect = false;
      this.userGridView.Name = "userGridView";
      this.userGridView.RowHeadersWidth = 40;
      this.userGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.userGridView.RowTemplate.Height = 21;
      this.userGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.userGridView.Size = new System.Drawing.Size(376, 178);
      this.userGridView.TabIndex = 4;
      this.userGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.userGridView_CellContentClick);
      this.userGridView.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.UserGridView_ColumnHeaderMouseDoubleClick);
      this.userGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.UserGridView_RowsAdded);
      // 
      // chkGetSPGroup
      // 
      this.chkGetSPGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkGetSPGroup.Appearance = System.Windows.Forms.Appearance.Button;
      this.chkGetSPGroup.AutoSize = true;
      this.chkGetSPGroup.Enabled = false;
      this.chkGetSPGroup.Location = new System.Drawing.Point(353, 14);
      this.chkGetSPGroup.Name = "chkGetSPGroup";
      this.chkGetSPGroup.Size = new System.Drawing.Size(39, 22);
      this.chkGetSPGroup.TabIndex = 5;
      this.chkGetSPGroup.Text = "接続";
      this.chkGetSPGroup.UseVisualStyleBackColor = true;
      this.chkGetSPGroup.CheckedChanged += new System.EventHandler(this.CheckedSPGroupSelect_CheckedChanged);
      // 
      // SaveCsvDlg
      // 
      this.SaveCsvDlg.DefaultExt = "CSV";
      // 
      // OpenCsvDlg
      // 
      this.OpenCsvDlg.DefaultExt = "CSV";
      // 
      // LblSPSiteUrl
      // 
      this.LblSPSiteUrl.AutoSize = true;
      this.LblSPSiteUrl.Location = new System.Drawing.Point(4, 39);
      this.LblSPSiteUrl.Name = "linkLblSiteUrl";
      this.LblSPSiteUrl.Size = new System.Drawing.Size(94, 12);
      this.LblSPSiteUrl.TabIndex = 6;
      this.LblSPSiteUrl.TabStop = true;
      this.LblSPSiteUrl.Text = "http://SharePoint";
      this.LblSPSiteUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblSPSiteUrl_LinkClicked);
      // 
      // tabSPGUserControl
      // 
      this.tabSPGUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tabSPGUserControl.Controls.Add(this.tabSPGroupEdit);
      this.tabSPGUserControl.Controls.Add(this.tabRoleEdit);
      this.tabSPGUserControl.Controls.Add(this.tabSPGListPermissions);
      this.tabSPGUserControl.Location = new System.Drawing.Point(3, 57);
      this.tabSPGUserControl.Name = "tabSPGUserControl";
      this.tabSPGUserControl.SelectedIndex = 0;
      this.tabSPGUserControl.Size = new System.Drawing.Size(396, 256);
      this.tabSPGUserControl.TabIndex = 7;
      // 
      // tabSPGroupEdit
      // 
      this.tabSPGroupEdit.Controls.Add(this.userGridView);
      this.tabSPGroupEdit.Controls.Add(this.btnImport);
      this.tabSPGroupEdit.Controls.Add(this.btnUpdate);
      this.tabSPGroupEdit.Controls.Add(this.btnExport);
      this.tabSPGroupEdit.Location = new System.Drawing.Point(4, 21);
      this.tabSPGroupEdit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.tabSPGroupEdit.Name = "tabSPGroupEdit";
      this.tabSPGroupEdit.Padding = new System.Windows.Forms.Padding(3);
      this.tabSPGroupEdit.Size = new System.Drawing.Size(388, 231);
      this.tabSPGroupEdit.TabIndex = 0;
      this.tabSPGroupEdit.Text = "ユーザー管理";
      this.tabSPGroupEdit.UseVisualStyleBackColor = true;
      // 
      // tabRoleEdit
      // 
      this.tabRoleEdit.Controls.Add(this.roleGridView);
      this.tabRoleEdit.Controls.Add(this.btnRoleUpdate);
      this.tabRoleEdit.Location = new System.Drawing.Point(4, 21);
      this.tabRoleEdit.Name = "tabRoleEdit";
      this.tabRoleEdit.Padding = new System.Windows.Forms.Padding(3);
      this.tabRoleEdit.Size = new System.Drawing.Size(388, 231);
      this.tabRoleEdit.TabIndex = 1;
      this.tabRoleEdit.Text = "ロール管理";
      this.tabRoleEdit.UseVisualStyleBackColor = true;
      // 
      // roleGridView
      // 
      this.roleGridView.AllowUserToAddRows = false;
      this.roleGridView.AllowUserToDeleteRows = false;
      this.roleGridView.AllowUserToResizeRows = false;
      this.roleGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.roleGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.roleGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RoleCheck,
            this.RoleName,
            this.RolePermissions,
            this.SPGRole});
      this.roleGridView.Location = new System.Drawing.Point(6, 6);
      this.roleGridView.Name = "roleGridView";
      this.roleGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.roleGridView.RowTemplate.Height = 21;
      this.roleGridView.Size = new System.Drawing.Size(376, 178);
      this.roleGridView.TabIndex = 1;
      // 
      // RoleCheck
      // 
      this.RoleCheck.Frozen = true;
      this.RoleCheck.HeaderText = "選択";
      this.RoleCheck.Name = "RoleCheck";
      this.RoleCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.RoleCheck.Width = 40;
      // 
      // RoleName
      // 
      this.RoleName.HeaderText = "ロール名";
      this.RoleName.Name = "RoleName";
      // 
      // RolePermissions
      // 
      this.RolePermissions.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.RolePermissions.HeaderText = "権限";
      this.RolePermissions.Name = "RolePermissions";
      this.RolePermissions.ReadOnly = true;
      this.RolePermissions.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // SPGRole
      // 
      this.SPGRole.HeaderText = "SPGRole";
      this.SPGRole.Name = "SPGRole";
      this.SPGRole.Visible = false;
      // 
      // btnRoleUpdate
      // 
      this.btnRoleUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnRoleUpdate.Location = new System.Drawing.Point(276, 192);
      this.btnRoleUpdate.Name = "btnRoleUpdate";
      this.btnRoleUpdate.Size = new System.Drawing.Size(106, 23);
      this.btnRoleUpdate.TabIndex = 0;
      this.btnRoleUpdate.Text = "ロール更新(&R)";
      this.btnRoleUpdate.UseVisualStyleBackColor = true;
      this.btnRoleUpdate.Click += new System.EventHandler(this.RoleUpdateBtn_Click);
      // 
      // tabSPGListPermissions
      // 
      this.tabSPGListPermissions.Controls.Add(this.LblSetteizumiPermission);
      this.tabSPGListPermissions.Controls.Add(this.permissionGridView);
      this.tabSPGListPermissions.Controls.Add(this.btnPermissionRenew);
      this.tabSPGListPermissions.Location = new System.Drawing.Point(4, 21);
      this.tabSPGListPermissions.Name = "tabSPGListPermissions";
      this.tabSPGListPermissions.Padding = new System.Windows.Forms.Padding(3);
      this.tabSPGListPermissions.Size = new System.Drawing.Size(388, 231);
      this.tabSPGListPermissions.TabIndex = 2;
      this.tabSPGListPermissions.Text = "独自権限リスト";
      this.tabSPGListPermissions.UseVisualStyleBackColor = true;
      // 
      // LblSetteizumiPermission
      // 
      this.LblSetteizumiPermission.AutoSize = true;
      this.LblSetteizumiPermission.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.LblSetteizumiPermission.Location = new System.Drawing.Point(64, 8);
      this.LblSetteizumiPermission.Name = "lblSetteizumiPermission";
      this.LblSetteizumiPermission.Size = new System.Drawing.Size(315, 13);
      this.LblSetteizumiPermission.TabIndex = 2;
      this.LblSetteizumiPermission.Text = "サイトの権限を継承していないリスト一覧を表示します。";
      // 
      // permissionGridView
      // 
      this.permissionGridView.AllowUserToAddRows = false;
      this.permissionGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.permissionGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.permissionGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Title,
            this.Type,
            this.Url});
      this.permissionGridView.Location = new System.Drawing.Point(7, 36);
      this.permissionGridView.Name = "permissionGridView";
      this.permissionGridView.ReadOnly = true;
      this.permissionGridView.RowTemplate.Height = 21;
      this.permissionGridView.Size = new System.Drawing.Size(375, 189);
      this.permissionGridView.TabIndex = 1;
      // 
      // Title
      // 
      this.Title.HeaderText = "Title";
      this.Title.Name = "Title";
      this.Title.ReadOnly = true;
      // 
      // Type
      // 
      this.Type.HeaderText = "Type";
      this.Type.MinimumWidth = 10;
      this.Type.Name = "Type";
      this.Type.ReadOnly = true;
      this.Type.Width = 60;
      // 
      // Url
      // 
      this.Url.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Url.HeaderText = "Url";
      this.Url.Name = "Url";
      this.Url.ReadOnly = true;
      // 
      // btnPermissionRenew
      // 
      this.btnPermissionRenew.Location = new System.Drawing.Point(6, 6);
      this.btnPermissionRenew.Name = "btnPermissionRenew";
      this.btnPermissionRenew.Size = new System.Drawing.Size(52, 23);
      this.btnPermissionRenew.TabIndex = 0;
      this.btnPermissionRenew.Text = "更新";
      this.btnPermissionRenew.UseVisualStyleBackColor = true;
      this.btnPermissionRenew.Click += new System.EventHandler(this.btnPermissionRenew_Click);
      // 
      // tabControlList
      // 
      this.tabControlList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControlList.Controls.Add(this.tabSPG);
      this.tabControlList.Location = new System.Drawing.Point(3, 12);
      this.tabControlList.Name = "tabControlList";
      this.tabControlList.SelectedIndex = 0;
      this.tabControlList.Size = new System.Drawing.Size(410, 341);
      this.tabControlList.TabIndex = 8;
      // 
      // tabSPG
      // 
      this.tabSPG.Controls.Add(this.cmbSPGroup);
      this.tabSPG.Controls.Add(this.tabSPGUserControl);
      this.tabSPG.Controls.Add(this.LblTrial);
      this.tabSPG.Controls.Add(this.chkGetSPGroup);
      this.tabSPG.Controls.Add(this.LblSPSiteUrl);
      this.tabSPG.Location = new System.Drawing.Point(4, 21);
      this.tabSPG.Name = "tabSPG";
      this.tabSPG.Padding = new System.Windows.Forms.Padding(3);
      this.tabSPG.Size = new System.Drawing.Size(402, 316);
      this.tabSPG.TabIndex = 0;
      this.tabSPG.Text = "SharePointグループ管理";
      this.tabSPG.UseVisualStyleBackColor = true;
      // 
      // UpdateBtn
      // 
      this.UpdateBtn.FillWeight = 25F;
      this.UpdateBtn.HeaderText = "Up";
      this.UpdateBtn.MinimumWidth = 25;
      this.UpdateBtn.Name = "UpdateBtn";
      this.UpdateBtn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.UpdateBtn.Text = "";
      this.UpdateBtn.ToolTipText = "ユーザープロファイルの更新";
      this.UpdateBtn.Width = 25;
      // 
      // Delete
      // 
      this.Delete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Delete.FalseValue = "False";
      this.Delete.FillWeight = 30F;
      this.Delete.HeaderText = "Del";
      this.Delete.IndeterminateValue = "Null";
      this.Delete.MinimumWidth = 30;
      this.Delete.Name = "Delete";
      this.Delete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.Delete.ToolTipText = "削除";
      this.Delete.TrueValue = "True";
      this.Delete.Width = 30;
      // 
      // UserID
      // 
      this.UserID.FillWeight = 180F;
      this.UserID.HeaderText = "UserID";
      this.UserID.MaxInputLength = 30;
      this.UserID.Name = "UserID";
      this.UserID.Width = 180;
      // 
      // UserName
      // 
      this.UserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.UserName.HeaderText = "UserName";
      this.UserName.MaxInputLength = 30;
      this.UserName.Name = "UserName";
      this.UserName.ReadOnly = true;
      // 
      // UserMaintenanceMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(415, 356);
      this.Controls.Add(this.tabControlList);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(400, 200);
      this.Name = "UserMaintenanceMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "SharePoint Group メンテナンスツール";
      this.Load += new System.EventHandler(this.Form_Load);
      ((System.ComponentModel.ISupportInitialize)(this.userGridView)).EndInit();
      this.tabSPGUserControl.ResumeLayout(false);
      this.tabSPGroupEdit.ResumeLayout(false);
      this.tabRoleEdit.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.roleGridView)).EndInit();
      this.tabSPGListPermissions.ResumeLayout(false);
      this.tabSPGListPermissions.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.permissionGridView)).EndInit();
      this.tabControlList.ResumeLayout(false);
      this.tabSPG.ResumeLayout(false);
      this.tabSPG.PerformLayout();
      this.ResumeLayout(false);

    }
    private System.Windows.Forms.ComboBox cmbSPGroup;
    private System.Windows.Forms.Button btnUpdate;
    private System.Windows.Forms.DataGridView userGridView;
    private System.Windows.Forms.CheckBox chkGetSPGroup;
    private System.Windows.Forms.SaveFileDialog SaveCsvDlg;
    private System.Windows.Forms.OpenFileDialog OpenCsvDlg;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.Button btnImport;
    private System.Windows.Forms.Label LblTrial;
    private System.Windows.Forms.LinkLabel LblSPSiteUrl;
    private System.Windows.Forms.TabControl tabSPGUserControl;
    private System.Windows.Forms.TabPage tabSPGroupEdit;
    private System.Windows.Forms.TabPage tabRoleEdit;
    private System.Windows.Forms.Button btnRoleUpdate;
    private System.Windows.Forms.DataGridView roleGridView;
    private System.Windows.Forms.DataGridViewButtonColumn UpdateBtn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn Delete;
    private System.Windows.Forms.DataGridViewTextBoxColumn UserID;
    private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
    private System.Windows.Forms.DataGridViewCheckBoxColumn RoleCheck;
    private System.Windows.Forms.DataGridViewTextBoxColumn RoleName;
    private System.Windows.Forms.DataGridViewTextBoxColumn RolePermissions;
    private System.Windows.Forms.DataGridViewCheckBoxColumn SPGRole;
    private System.Windows.Forms.TabPage tabSPGListPermissions;
    private System.Windows.Forms.DataGridView permissionGridView;
    private System.Windows.Forms.DataGridViewTextBoxColumn Title;
    private System.Windows.Forms.DataGridViewTextBoxColumn Type;
    private System.Windows.Forms.DataGridViewTextBoxColumn Url;
    private System.Windows.Forms.Button btnPermissionRenew;
    private System.Windows.Forms.TabControl tabControlList;
    private System.Windows.Forms.TabPage tabSPG;
    private System.Windows.Forms.Label LblSetteizumiPermission;

  }
}
