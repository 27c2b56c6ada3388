using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SPGroupTools {
	partial class EditUserInfo {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblLoginName;
		private System.Windows.Forms.TextBox txtLoginName;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblUserEMail;
		private System.Windows.Forms.TextBox txtUserEMail;
		private System.Windows.Forms.Label lblUserNotes;
		private System.Windows.Forms.TextBox txtUserNotes;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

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
			this.lblLoginName = new System.Windows.Forms.Label();
			this.txtLoginName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUserEMail = new System.Windows.Forms.Label();
			this.txtUserEMail = new System.Windows.Forms.TextBox();
			this.lblUserNotes = new System.Windows.Forms.Label();
			this.txtUserNotes = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLoginName
			// 
			this.lblLoginName.AutoSize = true;
			this.lblLoginName.Location = new System.Drawing.Point(12, 15);
			this.lblLoginName.Name = "lblLoginName";
			this.lblLoginName.Size = new System.Drawing.Size(56, 12);
			this.lblLoginName.TabIndex = 0;
			this.lblLoginName.Text = "ユーザーID";
			// 
			// txtLoginName
			// 
			this.txtLoginName.Location = new System.Drawing.Point(90, 12);
			this.txtLoginName.Name = "txtLoginName";
			this.txtLoginName.ReadOnly = true;
			this.txtLoginName.Size = new System.Drawing.Size(230, 19);
			this.txtLoginName.TabIndex = 1;
			this.txtLoginName.TabStop = false;
			// 
			// lblUserName
			// 
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(12, 43);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(29, 12);
			this.lblUserName.TabIndex = 2;
			this.lblUserName.Text = "名前";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(90, 40);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(230, 19);
			this.txtUserName.TabIndex = 3;
			// 
			// lblUserEMail
			// 
			this.lblUserEMail.AutoSize = true;
			this.lblUserEMail.Location = new System.Drawing.Point(12, 71);
			this.lblUserEMail.Name = "lblUserEMail";
			this.lblUserEMail.Size = new System.Drawing.Size(53, 12);
			this.lblUserEMail.TabIndex = 4;
			this.lblUserEMail.Text = "電子メール";
			// 
			// txtUserEMail
			// 
			this.txtUserEMail.Location = new System.Drawing.Point(90, 68);
			this.txtUserEMail.Name = "txtUserEMail";
			this.txtUserEMail.Size = new System.Drawing.Size(230, 19);
			this.txtUserEMail.TabIndex = 5;
			// 
			// lblUserNotes
			// 
			this.lblUserNotes.AutoSize = true;
			this.lblUserNotes.Location = new System.Drawing.Point(12, 99);
			this.lblUserNotes.Name = "lblUserNotes";
			this.lblUserNotes.Size = new System.Drawing.Size(22, 12);
			this.lblUserNotes.TabIndex = 6;
			this.lblUserNotes.Text = "メモ";
			// 
			// txtUserNotes
			// 
			this.txtUserNotes.Location = new System.Drawing.Point(90, 96);
			this.txtUserNotes.Multiline = true;
			this.txtUserNotes.Name = "txtUserNotes";
			this.txtUserNotes.Size = new System.Drawing.Size(230, 60);
			this.txtUserNotes.TabIndex = 7;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(173, 168);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(66, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(254, 168);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(66, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// EditUserInfo
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(334, 203);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtUserNotes);
			this.Controls.Add(this.lblUserNotes);
			this.Controls.Add(this.txtUserEMail);
			this.Controls.Add(this.lblUserEMail);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.txtLoginName);
			this.Controls.Add(this.lblLoginName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditUserInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ユーザー情報の編集";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
