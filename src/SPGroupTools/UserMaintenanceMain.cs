/*
 * Lets a user pick a SharePoint group, then view and edit its members, its role assignments, and
 * the lists that carry their own permissions. Form_Load runs a LogOn dialog and takes the client
 * objects from it; if no group data comes back, the form closes. The connect toggle drives
 * SPGetSwitch. Switched on, it stores the chosen group in spgInfo, fills the user and role grids
 * and locks the combo box; switched off, it clears all three grids and disables the tab contents.
 * Member edits, role changes and profile edits all go through the shared userGroup client, and
 * enableCellChanged marks rows added by code rather than typed in. CSV export writes CsvHeader and
 * then one line per row, and import skips that header when it finds it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.IO;

using Common;
using SPGroupTools.Services;



namespace SPGroupTools {
  /// <summary>
  /// メインフォーム
  /// </summary>
  public partial class UserMaintenanceMain : Form {

    /// <summary>ユーザー関連処理クラス</summary>
    private UserGroupClient userGroup;

    /// <summary>ロール関連処理クラス</summary>
    private PermissionSet permissions;

    /// <summary>ライセンス情報クラス</summary>
    private LicenseValidator license;

    /// <summary>セルの値変更中フラグ</summary>
    private bool enableCellChanged = false;

    /// <summary>デリートセル選択トグル用変数</summary>
    private bool allDeleteCheckedChanged = true;

    /// <summary>通信認証オブジェクト</summary>
    private ICredentials credentials;

    /// <summary>接続先SPサイト</summary>
    private string spSiteUrl = string.Empty;

    /// <summary>SPGroup情報格納用クラス</summary>
    private SiteGroup spgInfo;

    /// <summary>エクスポートするCSVのヘッダ行（インポートでは読み飛ばす）</summary>
    private const string CsvHeader = "LoginName,Name,IsSiteAdmin,IsDomainGroup";



    //========================
    // イニシャライザ
    //========================

    /// <summary>
    /// コンストラクタ。
    /// </summary>
    public UserMaintenanceMain() {
      // Only builds the controls and wires their events; userGroup, permissions and license stay
      // null until Form_Load fills them.
      InitializeComponent();
    }



    /// <summary>
    /// フォームの読み込みが行われるときに発生します。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void Form_Load(object sender, EventArgs e) {

      // ログオンフォームからの戻り値受け取り
      using(LogOn logOn = new LogOn()) {
        // The logon dialog is modal, so the three values below are read only after it closes,
        // whichever way it was closed.
        logOn.ShowDialog();
        
        // A null result leaves userGroup null, and the check below then closes the form.
        userGroup = (UserGroupClient)logOn.UserGroup();
        permissions = (PermissionSet)logOn.Permissions();
        license = (LicenseValidator)logOn.License();
      }

      // 本ツールを終了
      if(userGroup == null || userGroup.SiteGroups == null) {
        // Closing here, inside Load, stops the tool before anything reads the credentials, the
        // license or the group list from a client that has no data.
        this.Close();
        return;
      }

      // 取得した認証情報を格納
      this.credentials = userGroup.Credentials;
      // 接続先SPサイトを格納
      this.spSiteUrl = userGroup.SPSiteUrl;

      // 接続先SPSITEを表示
      LblSPSiteUrl.Text = userGroup.SPSiteUrl;

      // タイトルバー変更
      if(license.LicenseStatus > 0) {
        // A positive status counts as registered; zero or below gets the evaluation title and the
        // red label. The row limits elsewhere test for below zero, so a status of exactly 0 shows
        // the label but is not capped.
        this.Text = "SharePoint Group メンテナンスツール" + VersionInfo.GetVersion();
        LblTrial.Visible = false;
      } else {
        this.Text = "【評価版】SharePoint Group メンテナンスツール" + VersionInfo.GetVersion();
        LblTrial.Visible = true;
      }

      // SPGroupXML読み込みデータをコンボボックスに展開
      foreach(SiteGroup spGroup in userGroup.SiteGroups) {
        // The items are the SiteGroup objects themselves, so SPGetSwitch can cast a selected item
        // straight back, and the list shows each object's ToString text.
        cmbSPGroup.Items.Add(spGroup);
      }

      // UI初期化（非アクティブ）
      SPGetSwitch(false);
    }


    /// <summary>
    /// SPGroup選択トグルボタンのチェック状態が変わったときに発生します。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void CheckedSPGroupSelect_CheckedChanged(object sender, EventArgs e) {

      // The toggle stays disabled while the grids load and is enabled again afterwards, whichever
      // branch ran.
      chkGetSPGroup.Enabled = false;
      if(chkGetSPGroup.Checked) {
        // With no group selected, SPGetSwitch(true) unchecks the toggle. That raises this handler
        // again and runs SPGetSwitch(false) before the outer call returns.
        SPGetSwitch(true);
      } else {
        SPGetSwitch(false);
      }
      chkGetSPGroup.Enabled = true;
    }


    /// <summary>
    /// SPグループデータ取得可不可状態の切替
    /// </summary>
    /// <param name="switchState">true : SPGroup情報取得可</param>
    private void SPGetSwitch(bool switchState) {

      // True loads the selected group and locks the choice of group; false forgets the group,
      // empties every grid and disables the inner tabs' controls.
      if(switchState) {
        
        // 選択チェック
        int selectedIndex = cmbSPGroup.SelectedIndex;
        // SelectedIndex is -1 when nothing is selected.
        if(selectedIndex <= -1) {
          System.Windows.Forms.MessageBox.Show("SharePointグループを選択して下さい。");
          // Unchecking raises CheckedChanged, which calls back into this method with false and
          // resets the UI.
          chkGetSPGroup.Checked = false;
          return;
        }
        // 選択したSPGroupを格納
        this.spgInfo = (SiteGroup)cmbSPGroup.Items[selectedIndex];
        // ユーザータブ情報取得
        UserInfoRefresh();
        // ロールタブ情報取得
        UserRoleRefresh();

        // メインFORMアクティブ状態変更
        chkGetSPGroup.BackColor = Color.Blue;
        // Locking the combo box keeps spgInfo in step with SelectedIndex. The update handlers read
        // the group from the combo box, and a different group can be picked only after
        // disconnecting, which clears the grids.
        cmbSPGroup.Enabled = false;

        // Only the controls placed directly on each page change; this method never touches the tab
        // control's own Enabled flag, so the pages can still be switched.
        foreach(TabPage tabP in tabSPGUserControl.TabPages) {
          foreach(Control ctlEl in tabP.Controls) {
            ctlEl.Enabled = true;
          }
        }
        tabSPGUserControl.Cursor = Cursors.Default;

      } else {
        // 情報クラスにnullを格納
        spgInfo = null;
        // ユーザーグリッド初期化
        userGridView.Rows.Clear();
        // ロールグリッド初期化
        roleGridView.Rows.Clear();
        // リストパーミッショングリッド初期化
        permissionGridView.Rows.Clear();

        // メインFORMアクティブ状態変更
        chkGetSPGroup.BackColor = System.Drawing.SystemColors.Control;
        // Its SelectedIndexChanged handler decides whether the toggle may be used again.
        cmbSPGroup.Enabled = true;

        // Grids and buttons alike are disabled, including the permission tab's refresh button.
        foreach(TabPage tabPage in tabSPGUserControl.TabPages) {
          foreach(Control ctlE in tabPage.Controls) {
            ctlE.Enabled = false;
          }
        }
        tabSPGUserControl.Cursor = Cursors.No;
      }
    }



    //========================
    // 「ユーザー管理」タブに対する処理
    //========================


    /// <summary>
    /// ユーザー編集グリッドの修正ユーザーを確定
    /// </summary>
    private void UpdateSPGroupUserBtn_Click(object sender, EventArgs e) {

      // Collects rows to drop from the grid afterwards: empty rows and rows whose removal
      // succeeded.
      ArrayList delList = new ArrayList();
      SiteUser user = null;
      // Set by any failed add or remove; it decides between reloading the grid and keeping the
      // per-row error marks.
      bool userRecFailure = false;

      // 無償版制限チェック
      if(license.LicenseStatus < 0) {
        // The grid still allows added rows, so Count includes the blank bottom row. With
        // RegisteredStatus 5, five users plus the blank row give 6, and the update is refused.
        if(userGridView.Rows.Count > license.RegisteredStatus) {
          System.Windows.Forms.MessageBox.Show("評価版では" +
                                               license.RegisteredStatus.ToString() +
                                               "件以上を更新できません。");
          return;
        }
      }

      // The index is read here but only checked after the confirmation, so a missing selection is
      // reported once the user has answered Yes.
      int selectedIndex = cmbSPGroup.SelectedIndex;
      System.Windows.Forms.DialogResult result;
      result = System.Windows.Forms.MessageBox.Show(
                                       "SharePointグループに登録されるユーザーを更新しても宜しいですか？",
                                       "SharePoint Group更新",
                                       System.Windows.Forms.MessageBoxButtons.YesNo,
                                       System.Windows.Forms.MessageBoxIcon.Question,
                                       System.Windows.Forms.MessageBoxDefaultButton.Button2);
      // Button2 (No) is the default, so pressing Enter cancels.
      if(result == System.Windows.Forms.DialogResult.No) {
        return;
      }


      if(selectedIndex <= -1) {
        System.Windows.Forms.MessageBox.Show("SharePointグループを選択してください。");
        return;
      }
      // This is the same group spgInfo holds, because the combo box is locked while connected.
      SiteGroup selectedSPG = (SiteGroup)cmbSPGroup.Items[selectedIndex];

      // The inner tabs are disabled during the server calls; the finally block turns them back on
      // even if a call throws.
      tabSPGUserControl.Enabled = false;

      try {

        // テーブル分ループ
        foreach(DataGridViewRow userDataRow in userGridView.Rows) {

          // The blank bottom row holds no user.
          if(userDataRow.IsNewRow) {
            continue;
          }

          // リスト初期のからのレコードを削除
          if(userDataRow.Cells["UserID"].Value == null) {
            // Taken out of the grid after the loop with the deleted rows, so that the rows being
            // enumerated do not change.
            delList.Add(userDataRow);
            continue;
          }

          // 更新対象のユーザーID
          string userID = userDataRow.Cells["UserID"].Value.ToString();
          // deleteカラムバリュー取得
          object deleteChecked = userDataRow.Cells["Delete"].Value;

          // Only the login name is set on this fresh object; the row's Tag is not used for the
          // call.
          user = new SiteUser(userID);
          // An untouched Delete cell holds null and counts as unchecked. Once set, it holds the
          // column's TrueValue or FalseValue text, "True" or "False", which bool.Parse reads; the
          // header double-click writes the same strings.
          if(deleteChecked != null) {
            bool rec = bool.Parse(deleteChecked.ToString());

            // ユーザー削除
            if(rec) {
              // A failed removal leaves the row, with its error text, in the grid and does not
              // fall through to the add below.
              if(!userGroup.RemoveUserFromGroup(selectedSPG, user)) {
                userRecFailure = true;
                userDataRow.ErrorText = "ユーザーの削除が出来ませんでした。";
                continue;
              }
              delList.Add(userDataRow);
              continue;
            }
          }
          // ユーザー登録
          if(!userGroup.AddUserToGroup(selectedSPG, user)) {
            // Every row not marked for deletion reaches AddUserToGroup, including users already
            // loaded from the group.
            userRecFailure = true;
            userDataRow.ErrorText = "ユーザーの登録が出来ませんでした。";
            continue;
          }
          // 追加できた場合は削除可能に
          userDataRow.Cells["Delete"].ReadOnly = false;
          // A successfully added row now behaves like a loaded one: Delete is editable and the ID
          // is fixed. Its Tag stays null until the grid reloads.
          userDataRow.Cells["UserID"].ReadOnly = true;
        }

        // ユーザー情報一覧更新
        if(!userRecFailure) {

          // ユーザー情報更新
          UserInfoRefresh();

          // メッセージ表示
          System.Windows.Forms.MessageBox.Show("ユーザーの登録・削除は完了しました。",
                                               "ユーザー情報更新",
                                               System.Windows.Forms.MessageBoxButtons.OK,
                                               System.Windows.Forms.MessageBoxIcon.Information);
        } else {

          // On any failure the grid is not reloaded, so rows keep their ErrorText and only the
          // deleted and empty rows are removed.
          if(delList.Count > 0) {
            // 削除できたものはビューから消去
            foreach(object recRows in delList) {
              // Rows are removed only after the loop, once delList is complete.
              userGridView.Rows.Remove((DataGridViewRow)recRows);
            }
          }

          // メッセージ表示
          System.Windows.Forms.MessageBox.Show("ユーザーの登録・削除でエラーが発生しました。\nエラー分以外の更新は完了しています。",
                                               "ユーザー情報更新",
                                               System.Windows.Forms.MessageBoxButtons.OK,
                                               System.Windows.Forms.MessageBoxIcon.Warning);
        }
      
      } finally {
        tabSPGUserControl.Enabled = true;
      }
    }




    /// <summary>
    /// 一覧を再読込
    /// </summary>
    private void UserInfoRefresh() {
      // ユーザー一覧初期化
      userGridView.Rows.Clear();

      // Needs spgInfo, which SPGetSwitch(true) sets before calling this. A null result leaves the
      // grid cleared and empty.
      SiteUser[] selectedUsers = userGroup.GetUsersInGroup(spgInfo.Name);
      if(selectedUsers != null) {
        // 更新中⇒セル変更イベントの蹴りこみ抑制
        enableCellChanged = true;
        // With the flag set, UserGridView_RowsAdded leaves these rows as AddUserGridView built
        // them: Delete editable, and the Up button in ButtonFace.
        foreach(SiteUser spUser in selectedUsers) {
          AddUserGridView(spUser);
        }
        // セル変更イベント再設定
        enableCellChanged = false;
      }
    }



    /// <summary>
    /// ユーザー編集ビューに登録ユーザー情報を書き込み
    /// </summary>
    /// <param name="user">登録ユーザー情報</param>
    private void AddUserGridView(SiteUser user) {

      // Cells are found through the column names, so their order in the grid does not matter.
      int userUpdateCell = userGridView.Columns["UpdateBtn"].Index;
      int userIDCell = userGridView.Columns["UserID"].Index;
      int userNameCell = userGridView.Columns["UserName"].Index;
      int userDeleteCell = userGridView.Columns["Delete"].Index;

      DataGridViewRow userDataRow = new DataGridViewRow();
      // CreateCells gives the row one cell of the matching type for each grid column.
      userDataRow.CreateCells(userGridView);

      // ユーザー情報Btn
      userDataRow.Cells[userUpdateCell].ReadOnly = false;
      userDataRow.Cells[userUpdateCell].ToolTipText = "ユーザープロファイルの更新";
      // ButtonFace marks an active Up button; rows added without the flag get ButtonShadow in
      // RowsAdded.
      userDataRow.Cells[userUpdateCell].Style.BackColor = SystemColors.ButtonFace;

      // 削除チェックボックス
      userDataRow.Cells[userDeleteCell].ReadOnly = false;
      // ユーザーID
      userDataRow.Cells[userIDCell].Value = user.LoginName;
      // A loaded user's ID is fixed; only Delete and the Up button act on the row.
      userDataRow.Cells[userIDCell].ReadOnly = true;
      // ユーザー名
      userDataRow.Cells[userNameCell].Value = user.Name;

      // Tagにspユーザー情報を保持
      userDataRow.Tag = user;

      // Adding raises RowsAdded, so callers set enableCellChanged first.
      userGridView.Rows.Add(userDataRow);
    }


    /// <summary>
    /// ユーザー編集ビューに登録ユーザー情報を書き込み
    /// </summary>
    /// <param name="loginName">ログイン名</param>
    private void AddUserGridView(string loginName) {

      int userUpdateCell = userGridView.Columns["UpdateBtn"].Index;
      int userIDCell = userGridView.Columns["UserID"].Index;
      int userDeleteCell = userGridView.Columns["Delete"].Index;

      DataGridViewRow userDataRow = new DataGridViewRow();
      userDataRow.CreateCells(userGridView);

      // 削除チェックボックス
      userDataRow.Cells[userDeleteCell].ReadOnly = true;
      // ユーザーID
      userDataRow.Cells[userIDCell].Value = loginName;
      // An imported ID stays editable until it is added to the group. Delete is read-only and no
      // Tag is set, so the Up button does nothing for this row. Import runs with the flag false,
      // so RowsAdded also greys the button.
      userDataRow.Cells[userIDCell].ReadOnly = false;
      // ユーザー情報Btn
      userDataRow.Cells[userUpdateCell].ReadOnly = false;

      userGridView.Rows.Add(userDataRow);
    }


    /// <summary>
    /// SPGroup選択コンボボックスでキーが押された際に発生します。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void cmbSPGroup_KeyDown(object sender, KeyEventArgs e) {
      if(e.KeyCode == Keys.Enter) {
        if(cmbSPGroup.SelectedIndex == -1) {
          return;
        }
        // Setting Checked raises CheckedChanged and connects exactly as a click on the toggle
        // would.
        chkGetSPGroup.Checked = true;
      }
    }


    /// <summary>
    /// 行が追加された際に発生します。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void UserGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
      // Only the row at e.RowIndex is changed, which covers the single-row adds made here.
      int addedRowIndex = e.RowIndex;

      // 追加時はDeleteを押せなくし、背景のグレーをUnfocusColor
      if(!enableCellChanged) {
        // Rows typed in or imported arrive here with the flag false and get a read-only Delete
        // cell and a greyed Up button.
        DataGridViewRow dataRow = userGridView.Rows[addedRowIndex];
        dataRow.Cells["Delete"].ReadOnly = true;
        dataRow.Cells["UpdateBtn"].Style.BackColor = SystemColors.ButtonShadow;
      }
    }


    /// <summary>
    /// Delete全選択用ヘッダがマウスダブルクリックされた際に発生します。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void UserGridView_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {

      DataGridView dataGridView = (DataGridView)sender;
      // A double-click on the Delete header sets every editable Delete cell at once.
      if(dataGridView.Columns[e.ColumnIndex].Name == "Delete") {

        // The first use writes "True", the next "False", and so on. The flag is form-wide and not
        // reset on reload, so after one use a newly connected group starts with "False".
        string trueFalse = allDeleteCheckedChanged.ToString();
        foreach(DataGridViewRow dataRow in userGridView.Rows) {
          // Rows whose Delete cell is read-only (typed in or imported rows not yet added) keep
          // their value.
          if(!dataRow.IsNewRow && !dataRow.Cells[e.ColumnIndex].ReadOnly) {
            userGridView.BeginEdit(false);
            dataRow.Cells[e.ColumnIndex].Value = trueFalse;
            userGridView.EndEdit();
          }
        }
        
        allDeleteCheckedChanged = !allDeleteCheckedChanged;

        // Gives focus back to the grid.
        userGridView.Select();
      }
    }

    /// <summary>
    /// 「SPGメンテ」の適用Btnのロック処理
    /// </summary>
    private void cmbSPGroup_SelectedIndexChanged(object sender, EventArgs e) {
      // The connect button is usable only when a group is selected.
      if(cmbSPGroup.SelectedIndex > -1) {
        chkGetSPGroup.Enabled = true;
        return;
      }
      chkGetSPGroup.Enabled = false;
    }


    /// <summary>
    /// ユーザー一覧をCSVへエクスポート
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void btnExport_Click(object sender, EventArgs e) {

      // 無償版制限チェック
      if(license.LicenseStatus < 0) {
        // The same trial cap as the update, and the count again includes the blank bottom row.
        if(userGridView.Rows.Count > license.RegisteredStatus) {
          System.Windows.Forms.MessageBox.Show("評価版では" +
                                               license.RegisteredStatus.ToString() +
                                               "件以上をエクスポート出来ません。");
          return;
        }
      }

      // The dialog settings are reset on every export: desktop folder, default name and a CSV-only
      // filter.
      SaveCsvDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
      SaveCsvDlg.DefaultExt = "CSV";
      SaveCsvDlg.FileName = "SharePointUser.CSV";
      SaveCsvDlg.Filter = "CSV ファイル (*.csv)|*.csv";
      SaveCsvDlg.FilterIndex = 1;
      SaveCsvDlg.RestoreDirectory = true;

      if(SaveCsvDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
        return;
      }

      // SaveFileDialog.OpenFile creates the chosen file or overwrites it.
      using(Stream csvStream = SaveCsvDlg.OpenFile()) {
        if(!csvStream.CanWrite) {
          System.Windows.Forms.MessageBox.Show("CSV出力出来ませんでした。");
          return;
        }

        using(StreamWriter csvWriter = new StreamWriter(csvStream)) {
          // ヘッダ行
          csvWriter.WriteLine(CsvHeader);

          foreach(DataGridViewRow userDataRow in userGridView.Rows) {
            if(userDataRow.IsNewRow) {
              continue;
            }
            object dataRowValue = userDataRow.Tag;
            object userID = userDataRow.Cells["UserID"].Value;
            csvWriter.BaseStream.Seek(0L, SeekOrigin.End);

            // Rows without a Tag (typed in or imported) only have an ID, so it is written with
            // three empty fields to keep CsvHeader's four columns, e.g. "user1,,,"; a row with
            // neither Tag nor ID is left out.
            if(dataRowValue == null) {
              // 未登録ユーザーはIDのみ出力
              if(userID != null) {
                csvWriter.WriteLine(userID.ToString() + ",,,");
              }
            } else {
              // Loaded users are written through the SiteUser held in the row's Tag.
              csvWriter.WriteLine(((SiteUser)dataRowValue).ToCsvLine());
            }
          }
          csvWriter.Flush();
        }
      }

      System.Windows.Forms.MessageBox.Show("CSVへのエクスポートは完了しました");
    }


    /// <summary>
    /// CSVからユーザーIDをインポート
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void btnImport_Click(object sender, EventArgs e) {

      string csvLine = string.Empty;
      string loginName = string.Empty;

      OpenCsvDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
      OpenCsvDlg.DefaultExt = "CSV";
      OpenCsvDlg.Filter = "CSV ファイル (*.csv)|*.csv|すべてのファイル|*.*";
      OpenCsvDlg.FilterIndex = 1;
      OpenCsvDlg.RestoreDirectory = true;

      if(OpenCsvDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
        return;
      }

      using(Stream csvStream = OpenCsvDlg.OpenFile()) {
        if(!csvStream.CanRead) {
          System.Windows.Forms.MessageBox.Show("CSVを読み込めませんでした。");
          return;
        }

        using(StreamReader csvReader = new StreamReader(csvStream)) {
          // Only a first line equal to CsvHeader, as export writes it, is skipped; any other first
          // line is read as data. An empty file adds nothing but still reports completion.
          csvLine = csvReader.ReadLine();
          // エクスポートしたCSVのヘッダ行は読み飛ばす
          if(csvLine == CsvHeader) {
            csvLine = csvReader.ReadLine();
          }
          while(csvLine != null) {
            // 先頭カラムをユーザーIDとして取得
            int commaIndex = csvLine.IndexOf(",");
            if(commaIndex > -1) {
              loginName = csvLine.Substring(0, commaIndex);
            } else {
              loginName = csvLine;
            }
            // The next line is read before the row is added, so the loop test sees it.
            csvLine = csvReader.ReadLine();
            // IDs are not checked against the grid, so a repeated ID gets a second row.
            AddUserGridView(loginName);
          }
        }
      }

      System.Windows.Forms.MessageBox.Show("CSVのインポートは完了しました");
    }


    /// <summary>
    /// SPユーザー情報更新ボタンアクション
    /// </summary>
    private void userGridView_CellContentClick(object sender, DataGridViewCellEventArgs e) {

      // 0行？
      if(e.RowIndex == -1) {
        // Clicks on the header row come with RowIndex -1.
        return;
      }
      // セルの名前を取得
      DataGridView dataGridView = (DataGridView)sender;
      if(dataGridView.Columns[e.ColumnIndex].Name == "UpdateBtn") {
        using(EditUserInfo editUser = new EditUserInfo()) {

          object dataRowValue = userGridView.Rows[e.RowIndex].Tag;
          // Rows without a Tag have no loaded user to edit; returning inside the using still
          // disposes the editor.
          if(dataRowValue == null) {
            return;
          }

          SiteUser spUser = (SiteUser)dataRowValue;

          // 無償版制御
          if(license.LicenseStatus < 0) {
            // Only a status below zero sets IsTrial.
            editUser.IsTrial = true;
          }

          // The editor starts with the current values from the SiteUser.
          editUser.LoginName = spUser.LoginName;
          editUser.UserName = spUser.Name;
          editUser.UserEMail = spUser.Email;
          editUser.UserNotes = spUser.Notes;

          editUser.ShowDialog();

          if(editUser.IsCancel == false) {
            // These writes change the SiteUser held in the row's Tag, before the server call is
            // made; a failed call puts the old values back.
            string[] savedValues = { spUser.Name, spUser.Email, spUser.Notes };
            spUser.Name = editUser.UserName;
            spUser.Email = editUser.UserEMail;
            spUser.Notes = editUser.UserNotes;

            // The whole SiteUser is sent, with its LoginName unchanged.
            bool result = userGroup.UpdateUserInfo(spUser);

            if(result == true) {
              int userIDCell = userGridView.Columns["UserID"].Index;
              int userNameCell = userGridView.Columns["UserName"].Index;

              // On success the row shows the new name, and the Tag keeps the same object.
              DataGridViewRow userDataRow = userGridView.Rows[e.RowIndex];
              // ユーザーID
              userDataRow.Cells[userIDCell].Value = spUser.LoginName;
              // ユーザー名
              userDataRow.Cells[userNameCell].Value = spUser.Name;
              // Tagにspユーザー情報を格納
              userDataRow.Tag = spUser;

            } else {
              // The saved values go back in the order they were saved: Name, Email, Notes.
              spUser.Name = savedValues[0];
              spUser.Email = savedValues[1];
              spUser.Notes = savedValues[2];
              // メッセージ表示
              System.Windows.Forms.MessageBox.Show("ユーザー情報の更新を失敗しました。",
                                                   "ユーザー情報の更新",
                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                   System.Windows.Forms.MessageBoxIcon.Error);
            }
          }
        }
      }
    }


    //========================
    // 「ロール管理」タブに対する処理
    //========================


    /// <summary>
    /// ロール管理タブを再読込
    /// </summary>
    private void UserRoleRefresh() {

      // ロール管理グリッド初期化
      roleGridView.Rows.Clear();

      // ロール管理の選択状態を保持
      RoleDefinition[] spgRoles = userGroup.GetRolesForGroup(spgInfo.Name);
      // A working copy that the matching loop removes from, so each group role matches at most one
      // site role.
      ArrayList spgRolesLists = null;
      if(spgRoles != null) {
        spgRolesLists = new ArrayList(spgRoles);
      }


      // Without site roles the grid stays empty, even if the group has roles.
      if(userGroup.Roles == null) {
        return;
      }
     
      enableCellChanged = true;
      bool exitLoop = false;
      // Each site role gives one row, checked when a group role has the same name. Site roles A,
      // B, C with group role B give rows A unchecked, B checked, C unchecked. Group roles whose
      // names are not among the site roles get no row.
      foreach(RoleDefinition spRole in userGroup.Roles) {
        if(spgRoles != null) {
          // A fresh array is taken on each pass, so the Remove below does not change the
          // collection being enumerated.
          foreach(RoleDefinition spgRole in spgRolesLists.ToArray(typeof(RoleDefinition))) {
            if(spRole.Name == spgRole.Name) {
              AddRoleGridView(spRole, true);
              spgRolesLists.Remove(spgRole);
              // Carries the match out of the inner loop, so the unchecked row below is not added
              // as well.
              exitLoop = true;
              break;
            }
          }
          if(exitLoop) {
            exitLoop = false;
            continue;
          }
        }
        AddRoleGridView(spRole, false);
      }
      enableCellChanged = false;
      return;
    }


    /// <summary>
    /// ロール編集ビューに登録ロール情報を表示
    /// </summary>
    private void AddRoleGridView(RoleDefinition spRole, bool isSelected) {

      int roleCheckbox = roleGridView.Columns["RoleCheck"].Index;
      int roleNameCell = roleGridView.Columns["RoleName"].Index;
      int roleParmNameCell = roleGridView.Columns["RolePermissions"].Index;
      int roleSelectedCell = roleGridView.Columns["SPGRole"].Index;

      DataGridViewRow roleDataRow = new DataGridViewRow();
      roleDataRow.CreateCells(roleGridView);

      // 選択状態を格納
      roleDataRow.Cells[roleSelectedCell].Value = isSelected;

      // RoleCheck is what the user edits, and the hidden SPGRole keeps the loaded state.
      // RoleUpdateBtn_Click compares the two.
      roleDataRow.Cells[roleCheckbox].Value = isSelected;
      roleDataRow.Cells[roleCheckbox].ToolTipText = "権限の設定";

      roleDataRow.Cells[roleNameCell].ReadOnly = true;
      roleDataRow.Cells[roleNameCell].Value = spRole.Name;

      roleDataRow.Cells[roleParmNameCell].ReadOnly = true;
      // The same text also goes into the tooltip, so a description cut off in the cell can still
      // be read.
      roleDataRow.Cells[roleParmNameCell].Value = spRole.DescribePermissions();
      roleDataRow.Cells[roleParmNameCell].ToolTipText = spRole.DescribePermissions();
      roleDataRow.Tag = spRole;

      // Guest rows are made read-only as a whole, so their checkbox cannot change and the update
      // never sends them.
      if(spRole.Type == "Guest") {
        roleDataRow.Cells[roleCheckbox].Style.BackColor = Color.Gray;
        roleDataRow.Cells[roleCheckbox].ToolTipText = "更新できません。";
        roleDataRow.ReadOnly = true;
      }
      

      roleGridView.Rows.Add(roleDataRow);
    }


    /// <summary>
    /// ロール更新ボタンが押された時に発生します。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void RoleUpdateBtn_Click(object sender, EventArgs e) {

      int selectedIndex = cmbSPGroup.SelectedIndex;
      if(selectedIndex <= -1) {
        System.Windows.Forms.MessageBox.Show("SharePointグループを選択して下さい。");
        // Unchecking the toggle disconnects through CheckedChanged.
        chkGetSPGroup.Checked = false;
        return;
      }

      System.Windows.Forms.DialogResult result;
      result = System.Windows.Forms.MessageBox.Show(
                                       "SharePointグループのロールを更新しても宜しいですか？",
                                       "SharePoint Group更新",
                                       System.Windows.Forms.MessageBoxButtons.YesNo,
                                       System.Windows.Forms.MessageBoxIcon.Question,
                                       System.Windows.Forms.MessageBoxDefaultButton.Button2);
      if(result == System.Windows.Forms.DialogResult.No) {
        return;
      }

      // ロール値取得用のカラムインデックス取得
      int checkedColumn = roleGridView.Columns["RoleCheck"].Index;
      int selectedColumn = roleGridView.Columns["SPGRole"].Index;

      SiteGroup spGroup = (SiteGroup)cmbSPGroup.Items[selectedIndex];
      RoleDefinition role = null;

      // updateExists records that any row differed; updateFailed records that any server call
      // failed.
      bool updateFailed = false;
      bool updateExists = false;

      bool rowAssigned;
      bool rowSelected;

      foreach(DataGridViewRow roleDataRow in roleGridView.Rows) {

        // チェック取得時にロールの状態も取得しているのでKey必ず存在
        // 以下ルーチンはコーディング規約に反しているが・・・
        try {
          // rowAssigned holds the hidden SPGRole value, which is the state loaded from the server.
          // A cell that is not a bool makes the cast throw, and that row is marked and skipped.
          rowAssigned = (bool)roleDataRow.Cells[selectedColumn].Value;
          rowSelected = (bool)roleDataRow.Cells[checkedColumn].Value;
        } catch {
          // A row whose values cannot be read gets this error text and is skipped, and it does not
          // count as changed.
          roleDataRow.ErrorText = "エラーが発生しました。\n再起動後再度設定し直して下さい。";
          continue;
        }


        // Only rows whose checkbox differs from the loaded state are sent: loaded true and now
        // false calls RemoveGroupFromRole, and the reverse calls AddGroupPermissions.
        if (rowAssigned != rowSelected) {
          // 選択状態か
          if(rowSelected) {
            role = (RoleDefinition)roleDataRow.Tag;
            // ロールの追加
            if(!userGroup.AddGroupPermissions(role, spGroup)) {
              updateFailed = true;
              roleDataRow.ErrorText = "(Add)ロールの更新でエラーが発生しました。";
            } else {
              // Writing the new state into SPGRole means a second click without a reload does not
              // send the row again.
              roleDataRow.Cells[selectedColumn].Value = rowSelected;
            }
          } else {
            // ロールの削除
            role = (RoleDefinition)roleDataRow.Tag;
            if(!userGroup.RemoveGroupFromRole(role, spGroup)) {
              updateFailed = true;
              roleDataRow.ErrorText = "(Remove)ロールの更新でエラーが発生しました。";
            } else {
              roleDataRow.Cells[selectedColumn].Value = rowSelected;
            }
          }
          // 更新対象存在フラグ
          updateExists = true;
        }
      }

      // 更新対象が存在しない場合
      if(!updateExists) {
        // Nothing differed, so no server call was made and nothing is reloaded.
        System.Windows.Forms.MessageBox.Show("更新対象がありません。",
                                             "ユーザー情報更新",
                                             System.Windows.Forms.MessageBoxButtons.OK,
                                             System.Windows.Forms.MessageBoxIcon.Information);
        return;
      }

      // 更新対象成功
      if(!updateFailed) {
        // A full success reloads the roles from the server. On partial failure the grid is kept,
        // showing its error texts, while successful rows already hold their new SPGRole value.
        UserRoleRefresh();
        System.Windows.Forms.MessageBox.Show("ロールの更新を成功しました。",
                                             "ユーザー情報更新",
                                             System.Windows.Forms.MessageBoxButtons.OK,
                                             System.Windows.Forms.MessageBoxIcon.Information);
      // 更新対象一部失敗
      } else {
        System.Windows.Forms.MessageBox.Show("ロールの更新を一部失敗しました。",
                                             "ユーザー情報更新",
                                             System.Windows.Forms.MessageBoxButtons.OK,
                                             System.Windows.Forms.MessageBoxIcon.Warning);
      }
    }



    //========================


    /// <summary>
    /// 接続先サイトのリンクがクリックされた際に発生します。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void LblSPSiteUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      // Only an absolute http or https address is opened, and any exception from starting it is
      // swallowed.
      try {
        Uri siteUri;
        if(Uri.TryCreate(LblSPSiteUrl.Text, UriKind.Absolute, out siteUri) &&
           (siteUri.Scheme == Uri.UriSchemeHttp || siteUri.Scheme == Uri.UriSchemeHttps)) {
          // Process.Start with an address hands it to the system's handler for that scheme.
          Process.Start(LblSPSiteUrl.Text);
        }
      } catch {
      }
    }


    /// <summary>
    /// サイトの権限を継承していないリスト一覧を再読込します。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントデータを格納しているイベント引数。</param>
    private void btnPermissionRenew_Click(object sender, EventArgs e) {

      int listTitleCell = permissionGridView.Columns["Title"].Index;
      int listTypeCell = permissionGridView.Columns["Type"].Index;
      int listUrlCell = permissionGridView.Columns["Url"].Index;

      // The grid is cleared before the service call, so a failed call leaves it empty.
      permissionGridView.Rows.Clear();

      using(ListService spList = new ListService(this.spSiteUrl, this.credentials)) {

        ListInfo[] spLists = spList.GetLists();

        foreach(ListInfo obj in spLists) {
          // Only lists that do not inherit the site's permissions are examined.
          if(!obj.InheritedSecurity) {
            // Role assignments are looked up by list title and the type "List", through the
            // permissions object from the logon.
            GroupMember[] grpPermissions = permissions.SelectRoleAssignments(obj.Title, "List");
            if(grpPermissions != null) {
              foreach(GroupMember spgPermissions in grpPermissions) {
                if(!spgPermissions.IsUser) {
                  // Entries for users are skipped, and with no group connected nothing matches.
                  if(spgInfo != null && spgInfo.Name == spgPermissions.GroupName) {
                    DataGridViewRow permissionDataRow = new DataGridViewRow();
                    permissionDataRow.CreateCells(permissionGridView);
                    // タイトル
                    permissionDataRow.Cells[listTitleCell].Value = obj.Title;
                    // リストの種類
                    permissionDataRow.Cells[listTypeCell].Value = "List";
                    // リストのパス
                    permissionDataRow.Cells[listUrlCell].Value = obj.DefaultViewUrl;
                    permissionDataRow.Tag = obj;
                    permissionGridView.Rows.Add(permissionDataRow);
                    // Stops at the first matching group entry, so each list appears at most once.
                    break;
                  }
                }
              }
            }
          }
        }
      }
    }


    //========================
    // オブジェクト破棄メソッド
    //========================


    /// <summary>
    /// 使用中のリソースに対してアプリケーションで定義されているタスクを実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
    protected override void Dispose(bool disposing) {
      // With disposing false, only the base class cleanup runs.
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
