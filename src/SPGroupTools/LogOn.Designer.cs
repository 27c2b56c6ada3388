using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SPGroupTools {
	partial class LogOn {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblUrl;
		private System.Windows.Forms.ComboBox cmbUrl;
		private System.Windows.Forms.RadioButton radioWindowsAuth;
		private System.Windows.Forms.RadioButton radioBasicAuth;
		private System.Windows.Forms.Panel panelBasicAuth;
		private System.Windows.Forms.Label lblPasswrd;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox textUserId;
		private System.Windows.Forms.MaskedTextBox textPassword;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblUrlText;
		private System.Windows.Forms.LinkLabel lblLinkLicense;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogOn));
			this.lblUrl = new System.Windows.Forms.Label();
			this.cmbUrl = new System.Windows.Forms.ComboBox();
			this.radioWindowsAuth = new System.Windows.Forms.RadioButton();
			this.radioBasicAuth = new System.Windows.Forms.RadioButton();
			this.panelBasicAuth = new System.Windows.Forms.Panel();
			this.lblPasswrd = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.textUserId = new System.Windows.Forms.TextBox();
			this.textPassword = new System.Windows.Forms.MaskedTextBox();
			this.btnConnect = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblUrlText = new System.Windows.Forms.Label();
			this.lblLinkLicense = new System.Windows.Forms.LinkLabel();
			this.panelBasicAuth.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUrl
			// 
			this.lblUrl.AutoSize = true;
			this.lblUrl.Location = new System.Drawing.Point(13, 24);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new System.Drawing.Size(18, 12);
			this.lblUrl.TabIndex = 0;
			this.lblUrl.Text = "url";
			// 
			// cmbUrl
			// 
			this.cmbUrl.FormattingEnabled = true;
			this.cmbUrl.Location = new System.Drawing.Point(37, 16);
			this.cmbUrl.Name = "cmbUrl";
			this.cmbUrl.Size = new System.Drawing.Size(235, 20);
			this.cmbUrl.TabIndex = 1;
			this.cmbUrl.SelectedIndexChanged += new System.EventHandler(this.cmbUrl_SelectedIndexChanged);
			// 
			// radioWindowsAuth
			// 
			this.radioWindowsAuth.AutoSize = true;
			this.radioWindowsAuth.Checked = true;
			this.radioWindowsAuth.Location = new System.Drawing.Point(15, 60);
			this.radioWindowsAuth.Name = "radioWindowsAuth";
			this.radioWindowsAuth.Size = new System.Drawing.Size(115, 16);
			this.radioWindowsAuth.TabIndex = 2;
			this.radioWindowsAuth.TabStop = true;
			this.radioWindowsAuth.Text = "Windows統合認証";
			this.radioWindowsAuth.UseVisualStyleBackColor = true;
			// 
			// radioBasicAuth
			// 
			this.radioBasicAuth.AutoSize = true;
			this.radioBasicAuth.Location = new System.Drawing.Point(15, 82);
			this.radioBasicAuth.Name = "radioBasicAuth";
			this.radioBasicAuth.Size = new System.Drawing.Size(219, 16);
			this.radioBasicAuth.TabIndex = 3;
			this.radioBasicAuth.Text = "ユーザー情報を入力する（Domain\\User）";
			this.radioBasicAuth.UseVisualStyleBackColor = true;
			this.radioBasicAuth.CheckedChanged += new System.EventHandler(this.radioBasicAuth_CheckedChanged);
			// 
			// panelBasicAuth
			// 
			this.panelBasicAuth.Controls.Add(this.lblPasswrd);
			this.panelBasicAuth.Controls.Add(this.lblUser);
			this.panelBasicAuth.Controls.Add(this.textUserId);
			this.panelBasicAuth.Controls.Add(this.textPassword);
			this.panelBasicAuth.Enabled = false;
			this.panelBasicAuth.Location = new System.Drawing.Point(3, 102);
			this.panelBasicAuth.Name = "panelBasicAuth";
			this.panelBasicAuth.Size = new System.Drawing.Size(277, 62);
			this.panelBasicAuth.TabIndex = 4;
			// 
			// lblPasswrd
			// 
			this.lblPasswrd.AutoSize = true;
			this.lblPasswrd.Location = new System.Drawing.Point(10, 39);
			this.lblPasswrd.Name = "lblPasswrd";
			this.lblPasswrd.Size = new System.Drawing.Size(52, 12);
			this.lblPasswrd.TabIndex = 11;
			this.lblPasswrd.Text = "パスワード";
			// 
			// lblUser
			// 
			this.lblUser.AutoSize = true;
			this.lblUser.Location = new System.Drawing.Point(10, 11);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(56, 12);
			this.lblUser.TabIndex = 10;
			this.lblUser.Text = "ユーザーID";
			// 
			// textUserId
			// 
			this.textUserId.Location = new System.Drawing.Point(94, 4);
			this.textUserId.Name = "textUserId";
			this.textUserId.Size = new System.Drawing.Size(175, 19);
			this.textUserId.TabIndex = 5;
			// 
			// textPassword
			// 
			this.textPassword.Location = new System.Drawing.Point(94, 32);
			this.textPassword.Name = "textPassword";
			this.textPassword.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(175, 19);
			this.textPassword.TabIndex = 6;
			// 
			// btnConnect
			// 
			this.btnConnect.Location = new System.Drawing.Point(131, 169);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(66, 23);
			this.btnConnect.TabIndex = 7;
			this.btnConnect.Text = "接続";
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(206, 169);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(66, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblUrlText
			// 
			this.lblUrlText.AutoSize = true;
			this.lblUrlText.Location = new System.Drawing.Point(40, 39);
			this.lblUrlText.Name = "lblUrlText";
			this.lblUrlText.Size = new System.Drawing.Size(230, 12);
			this.lblUrlText.TabIndex = 8;
			this.lblUrlText.Text = "ex: http://SharePointServer/sites/TeamSite";
			// 
			// lblLinkLicense
			// 
			this.lblLinkLicense.AutoSize = true;
			this.lblLinkLicense.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblLinkLicense.Location = new System.Drawing.Point(12, 176);
			this.lblLinkLicense.Name = "lblLinkLicense";
			this.lblLinkLicense.Size = new System.Drawing.Size(113, 16);
			this.lblLinkLicense.TabIndex = 10;
			this.lblLinkLicense.TabStop = true;
			this.lblLinkLicense.Text = "ライセンスの設定";
			this.lblLinkLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkLicense_LinkClicked);
			// 
			// LogOn
			// 
			this.AcceptButton = this.btnConnect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 205);
			this.Controls.Add(this.lblLinkLicense);
			this.Controls.Add(this.lblUrlText);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.panelBasicAuth);
			this.Controls.Add(this.radioBasicAuth);
			this.Controls.Add(this.radioWindowsAuth);
			this.Controls.Add(this.cmbUrl);
			this.Controls.Add(this.lblUrl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LogOn";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SharePointユーザー管理ツール";
			this.Load += new System.EventHandler(this.LogOn_Load);
			this.panelBasicAuth.ResumeLayout(false);
			this.panelBasicAuth.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
