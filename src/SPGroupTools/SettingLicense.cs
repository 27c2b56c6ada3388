/*
 * Dialog for entering a license key and for deleting the stored license or the saved URL history.
 * On Load it creates a DataFileStore and a LicenseValidator, then uses LicenseStatus to set the
 * controls. Type 10 shows the registered label and locks key entry; any other value disables
 * license removal. The click handlers act only through those two objects and close the form after
 * a successful registration or a confirmed deletion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;


namespace SPGroupTools
{
    /// <summary>
    /// ライセンス情報の設定クラス
    /// </summary>
    public class SettingLicense : Form
    {
        #region フィールド
        private IContainer components;
        private Panel pnlLicense;
        private Button btnSetLicense;
        private Label lblLicense;
        private TextBox txtLicenseKey;
        private Button btnRemoveLicense;
        private Button btnRemoveUrl;
        private Label lblRemoveLicense;
        private Label lblRemoveUrl;
        private Label lblLicenseSumi;
        private Button btnClose;
        /// <summary>
        /// Both objects are created in SettingLicense_Load, so the click handlers depend on Load
        /// having run; before that they are null.
        /// </summary>
        private DataFileStore licenseFileController; // ライセンスファイル制御クラス
        private LicenseValidator licenseController; // ライセンス制御クラス
        #endregion

        #region コンストラクタ
        public SettingLicense()
        {
            InitializeComponent();
        }
        #endregion

        #region コンポーネントを破棄
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント設定で自動生成されたコード
        /// <summary>
        /// Designer サポートに必要なメソッドです。コード エディタで
        /// 内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingLicense));
            this.pnlLicense = new System.Windows.Forms.Panel();
            this.lblLicenseSumi = new System.Windows.Forms.Label();
            this.btnSetLicense = new System.Windows.Forms.Button();
            this.lblLicense = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.btnRemoveLicense = new System.Windows.Forms.Button();
            this.btnRemoveUrl = new System.Windows.Forms.Button();
            this.lblRemoveLicense = new System.Windows.Forms.Label();
            this.lblRemoveUrl = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlLicense.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLicense
            // 
            this.pnlLicense.Controls.Add(this.lblLicenseSumi);
            this.pnlLicense.Controls.Add(this.btnSetLicense);
            this.pnlLicense.Controls.Add(this.lblLicense);
            this.pnlLicense.Controls.Add(this.txtLicenseKey);
            this.pnlLicense.Location = new System.Drawing.Point(2, 2);
            this.pnlLicense.Name = "pnlLicense";
            this.pnlLicense.Size = new System.Drawing.Size(335, 120);
            this.pnlLicense.TabIndex = 3;
            // 
            // lblLicenseSumi
            // 
            this.lblLicenseSumi.AutoSize = true;
            this.lblLicenseSumi.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLicenseSumi.ForeColor = System.Drawing.Color.Blue;
            this.lblLicenseSumi.Location = new System.Drawing.Point(3, 91);
            this.lblLicenseSumi.Name = "lblLicenseSumi";
            this.lblLicenseSumi.Size = new System.Drawing.Size(212, 19);
            this.lblLicenseSumi.TabIndex = 9;
            this.lblLicenseSumi.Text = "ライセンス登録済みです。";
            this.lblLicenseSumi.Visible = false;
            // 
            // btnSetLicense
            // 
            this.btnSetLicense.Location = new System.Drawing.Point(239, 87);
            this.btnSetLicense.Name = "btnSetLicense";
            this.btnSetLicense.Size = new System.Drawing.Size(89, 23);
            this.btnSetLicense.TabIndex = 5;
            this.btnSetLicense.Text = "設定";
            this.btnSetLicense.UseVisualStyleBackColor = true;
            this.btnSetLicense.Click += new System.EventHandler(this.btnSetLicense_Click);
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.lblLicense.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLicense.Location = new System.Drawing.Point(6, 7);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(214, 16);
            this.lblLicense.TabIndex = 4;
            this.lblLicense.Text = "ライセンスキーを入力して下さい。";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new System.Drawing.Point(6, 30);
            this.txtLicenseKey.Multiline = true;
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(319, 51);
            this.txtLicenseKey.TabIndex = 3;
            // 
            // btnRemoveLicense
            // 
            this.btnRemoveLicense.Location = new System.Drawing.Point(241, 128);
            this.btnRemoveLicense.Name = "btnRemoveLicense";
            this.btnRemoveLicense.Size = new System.Drawing.Size(89, 23);
            this.btnRemoveLicense.TabIndex = 4;
            this.btnRemoveLicense.Text = "ライセンス削除";
            this.btnRemoveLicense.UseVisualStyleBackColor = true;
            this.btnRemoveLicense.Click += new System.EventHandler(this.btnRemoveLicense_Click);
            // 
            // btnRemoveUrl
            // 
            this.btnRemoveUrl.Location = new System.Drawing.Point(241, 170);
            this.btnRemoveUrl.Name = "btnRemoveUrl";
            this.btnRemoveUrl.Size = new System.Drawing.Size(89, 23);
            this.btnRemoveUrl.TabIndex = 5;
            this.btnRemoveUrl.Text = "URL削除";
            this.btnRemoveUrl.UseVisualStyleBackColor = true;
            this.btnRemoveUrl.Click += new System.EventHandler(this.btnRemoveUrl_Click);
            // 
            // lblRemoveLicense
            // 
            this.lblRemoveLicense.AutoSize = true;
            this.lblRemoveLicense.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRemoveLicense.Location = new System.Drawing.Point(5, 135);
            this.lblRemoveLicense.Name = "lblRemoveLicense";
            this.lblRemoveLicense.Size = new System.Drawing.Size(161, 16);
            this.lblRemoveLicense.TabIndex = 6;
            this.lblRemoveLicense.Text = "ライセンスを削除します。";
            // 
            // lblRemoveUrl
            // 
            this.lblRemoveUrl.AutoSize = true;
            this.lblRemoveUrl.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRemoveUrl.Location = new System.Drawing.Point(5, 177);
            this.lblRemoveUrl.Name = "lblRemoveUrl";
            this.lblRemoveUrl.Size = new System.Drawing.Size(219, 16);
            this.lblRemoveUrl.TabIndex = 7;
            this.lblRemoveUrl.Text = "保存したURL履歴を削除します。";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(241, 211);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(89, 23);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SettingLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(345, 254);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblRemoveUrl);
            this.Controls.Add(this.lblRemoveLicense);
            this.Controls.Add(this.btnRemoveUrl);
            this.Controls.Add(this.btnRemoveLicense);
            this.Controls.Add(this.pnlLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SettingLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ライセンスの設定";
            this.Load += new System.EventHandler(this.SettingLicense_Load);
            this.pnlLicense.ResumeLayout(false);
            this.pnlLicense.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region イベント ハンドラ関連
        /// <summary>
        /// ライセンスを保存
        /// </summary>
        private void btnSetLicense_Click(object sender, EventArgs e)
        {
            // The raw text box content is passed as is; TryRegister trims control characters from
            // its ends.
            bool hr = licenseController.TryRegister(this.txtLicenseKey.Text);
            if (hr)
            {
                System.Windows.Forms.MessageBox.Show("ライセンスの登録に成功しました。");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("ライセンスの登録を失敗しました。キーを間違えている可能性が有ります。");
                // On failure the form stays open so the key can be corrected.
                return;
            }
            this.Close();
        }


        /// <summary>
        /// ライセンス削除ボタンクリック
        /// </summary>
        private void btnRemoveLicense_Click(object sender, EventArgs e)
        {
            DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(
                            "ライセンス情報を削除しますか？",
                            "ライセンスの設定",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);

            // No is the default button, so pressing Enter on the prompt keeps the file.
            if (result == DialogResult.Yes)
            {
                // Only the file is removed; licenseController keeps the type it read in Load.
                licenseFileController.DeleteLicenseFile();
                this.Close();
            }
        }

        /// <summary>
        /// URL削除ボタンクリック
        /// </summary>
        private void btnRemoveUrl_Click(object sender, EventArgs e)
        {
            DialogResult result;
            result = System.Windows.Forms.MessageBox.Show(
                            "URL情報を削除しますか？",
                            "ライセンスの設定",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);

            if (result == DialogResult.Yes)
            {
                // DeleteUrlFile swallows errors, so the form closes even if the file remains.
                licenseFileController.DeleteUrlFile();
                this.Close();
            }
        }

        /// <summary>
        /// SettingLicenseForm初期後
        /// </summary>
        private void SettingLicense_Load(object sender, EventArgs e)
        {
            licenseFileController = new DataFileStore();
            // When no license file exists, constructing the validator writes a trial record, so
            // opening this dialog is enough to create that file.
            licenseController = new LicenseValidator(licenseFileController);
            int currentLicenseType = licenseController.LicenseStatus;
            // 10 is the type TryRegister records for a matching key. A trial leaves -1, which
            // falls to the else branch.
            if (currentLicenseType == 10)
            {
                this.lblLicenseSumi.Visible = true;
                this.txtLicenseKey.Enabled = false;
                this.btnSetLicense.Enabled = false;
            }
            else
            {
                this.btnRemoveLicense.Enabled = false;
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the form's CancelButton with DialogResult Cancel, so Esc closes the
            // dialog the same way.
            this.Close();
        }
        #endregion
    }
}
