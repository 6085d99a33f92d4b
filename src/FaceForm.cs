/*
 * Edits a scale's shortcut-key face: a page bitmap overlaid with a grid of key cells, each holding
 * a PLU ID or a negative function code stored in Face rows keyed by scale ID, key offset and page.
 * FaceForm_Load fills the tables, reads Combo.xml and picks the scale, layout and page, then hooks
 * the combo and row-change handlers and calls ChangeFace, which loads the layout XML sections and
 * the page bitmap. DrawFace_bmp renders key names onto a copy of that bitmap, and painting, JPEG
 * export and printing all draw from it. Clicking a cell maps panel pixels back to bitmap pixels,
 * opens SelForm and writes the result into Face, and the row-change handlers push every edit to
 * the database at once. The layout and page combos are bound to the current FaceList row's Layout
 * and PageMode, so picking one writes back to that row, and DataSet_Changed makes Leave report the
 * change through Program.mf.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DORDANOR.Properties;

namespace DORDANOR
{
    public partial class FaceForm : Form
    {
        /// <summary>
        /// Lets DataSet_Refresh re-enter itself on the UI thread through Control.Invoke when it is
        /// called from another thread.
        /// </summary>
        private delegate void DataSet_RefreshCallback(String Type);

        /// <summary>
        /// Font for key names; it comes from Settings.Default.faceFont at load and is replaced by
        /// fontButton_Click, while _idFont is a fixed 9 pt font in the form's family for the PLU
        /// numbers.
        /// </summary>
        private Font _font;
        private Font _idFont;
        /// <summary>
        /// The G values are the screen's DPI and the B values the bitmap's resolution; their ratio
        /// converts between bitmap pixels and panel pixels. With a 96 dpi bitmap on a 120 dpi
        /// screen, an 800 px wide bitmap gives an 800*120/96+5 = 1005 px panel, and a click at
        /// panel x=500 maps back to 500*96/120 = 400.
        /// </summary>
        private float _dpiGx, _dpiBx;
        private float _dpiGy, _dpiBy;

        /// <summary>
        /// Background of the current page; it stays null until ChangeFace finds the page, and
        /// painting does nothing while it is null. _page is the string compared against every
        /// section row's Page to select the cells that belong to it.
        /// </summary>
        private Bitmap _bitmap = null;
        private string _layout = null;
        private string _page = null;

        /// <summary>
        /// One value/display pair parsed in FaceForm_Load from the "Shortcut Fuction" entry of
        /// Combo.xml.
        /// </summary>
        private class SimComboVD_No
        {
            private Int32 value;
            private String display;
            public Int32 Value { get { return value; } set { this.value = value; } }
            public String Display { get { return display; } set { display = value; } }
        }
        /// <summary>
        /// Table of function-key captions that GetPLUName searches by absolute value when a key
        /// holds a negative code.
        /// </summary>
        private SimComboVD_No[] ctFuc = null;

        /// <summary>
        /// Set after any Face or FaceList change made through this form; FaceForm_Leave reports it
        /// once and resets it.
        /// </summary>
        private bool DataSet_Changed = false;

        /// <summary>
        /// Carries SelForm's SG_Filter from one cell click to the next, so the selection dialog
        /// reopens with the filter the user left in it.
        /// </summary>
        private String LastFilter = "";

        //--------------------------------------------------------------------
        public FaceForm()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------------------
        private Bitmap DrawFace_bmp()
        {
            // Drawing goes onto a copy so _bitmap stays a clean background and each render starts
            // fresh; the copy gets the source's resolution so printing and DPI scaling size it
            // like the original.
            Bitmap buffbitmap = new Bitmap(this._bitmap);
            buffbitmap.SetResolution(this._bitmap.HorizontalResolution, this._bitmap.VerticalResolution);
            using (Graphics g = Graphics.FromImage(buffbitmap))
            {
                //顯示字符繪製方式
                StringFormat SF = new StringFormat();
                // SF centres the name in the whole cell; SF1 pushes the PLU number to the
                // bottom-right corner of the lower half of the cell.
                SF.Alignment = StringAlignment.Center;
                SF.LineAlignment = StringAlignment.Center;
                //
                StringFormat SF1 = new StringFormat();
                SF1.Alignment = StringAlignment.Far;
                SF1.LineAlignment = StringAlignment.Far;
                //
                foreach (UIDataSet.ScPLU_SectionRow _row in this.uiDataSet.ScPLU_Section)
                {
                    // A layout file can hold sections for several pages, so only sections whose
                    // Page matches the selected page are drawn.
                    if (_row.Page == _page)
                    {
                        string tstr;
                        int _value;
                        // Cells are numbered row-major from Data_Offset. With Num_X=10 and
                        // Data_Offset=20, row i=2, column j=3 reads key 20+3+2*10 = 43, and its
                        // rectangle starts at Start_X+3*Offset_X, Start_Y+2*Offset_Y in bitmap
                        // pixels.
                        for (int i = 0; i < _row.Num_Y; i++)
                            for (int j = 0; j < _row.Num_X; j++)
                            {
                                _value = GetFacePLUa(_row.Data_Page, _row.Data_Offset + j + i * _row.Num_X);
                                // Zero means an empty key, and GetFacePLUa also returns zero when
                                // no Face row exists, so nothing is drawn for either. Negative
                                // codes draw their function caption but no number, because the ID
                                // is drawn only when the value is above zero.
                                if (_value != 0)
                                {
                                    tstr = GetPLUName(_value);
                                    //字符

                                    g.DrawString(tstr, this._font, Brushes.Black,
                                        new RectangleF(
                                            _row.Start_X + j * _row.Offset_X,
                                            _row.Start_Y + i * _row.Offset_Y,
                                            _row.Rect_X,
                                            _row.Rect_Y),
                                            SF);
                                    //ID
                                    //讓id顯示在下半部
                                    if (idCheckBox.Checked && _value > 0)
                                        g.DrawString(_value.ToString(), this._idFont, Brushes.Black,
                                        new RectangleF(
                                            _row.Start_X + j * _row.Offset_X,
                                            _row.Start_Y + i * _row.Offset_Y + _row.Rect_Y / 2,
                                            _row.Rect_X,
                                            _row.Rect_Y / 2),
                                            SF1);
                                }
                            }
                    }
                }
                SF.Dispose();
                SF1.Dispose();
            }

            // The caller owns the returned bitmap and must dispose it, as painting, export and
            // printing do.
            return buffbitmap;
        }

        /// <summary>
        /// Saves FaceList edits to the database as soon as a row changes. Commit and Rollback
        /// actions are skipped because AcceptChanges and RejectChanges raise them, and the
        /// adapter's Update accepts each row it writes, so reacting to them would start another
        /// Update from inside this one.
        /// </summary>
        private void FaceList_FaceListRowChanged(object sender, global::DORDANOR.DORDANORDataSet.FaceListRowChangeEvent e)
        {
            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Commit)
                return;

            try
            {
                //If a database connection is not available,
                //the Update method successfully returns
                //without generating an exception.
                faceListTableAdapter.Update(dordaNorDataSet.FaceList);
                //標記數據集已經改變
                DataSet_Changed = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(this, Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine + err.Message,
                    Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same immediate save for Face rows: every PLUID assignment or new row made by a click, a
        /// clear or an auto allocation triggers a full Face table Update through this handler.
        /// </summary>
        private void Face_FaceRowChanged(object sender, global::DORDANOR.DORDANORDataSet.FaceRowChangeEvent e)
        {
            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Commit)
                return;

            try
            {
                //If a database connection is not available,
                //the Update method successfully returns
                //without generating an exception.
                faceTableAdapter.Update(dordaNorDataSet.Face);
                //標記數據集已經改變
                DataSet_Changed = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(this, Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine + err.Message,
                    Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        //--------------------------------------------------------------------
        public void DataSet_Refresh(String Type)
        {
            // Invoke blocks the calling thread until the refresh has run on the UI thread, so
            // callers see the reloaded data once the call returns.
            if (InvokeRequired)
            {
                DataSet_RefreshCallback d = new DataSet_RefreshCallback(DataSet_Refresh);
                this.Invoke(d, new object[] { Type });
            }
            else
            {
                // Type selects the table to reload; any string other than "Face" or "PLU" does
                // nothing.
                if (Type == "Face")
                {
                    //重新載入表格數據
                    dordaNorDataSet.Dept.Clear();
                    this.faceTableAdapter.Fill(this.dordaNorDataSet.Face);

                    myPanel.Invalidate();
                }
                // Reloading PLU lets the captions drawn on keys pick up names changed elsewhere,
                // and the Invalidate redraws with them.
                if (Type == "PLU")
                {
                    //重新載入表格數據
                    dordaNorDataSet.PLU.Clear();
                    this.pluTableAdapter.Fill(this.dordaNorDataSet.PLU);

                    //PLU因爲是多數據集聯動，那麽SetDataBinding可能使得選擇到其它部門的商品，
                    //而重新篩選可能使得DataGridView有選擇行數爲0，然後出現錯誤
                    //這是因爲ds.meat.findbyid(xx)可能返回null！而ds.meat[-1]將出錯！
                    //所以不管其它表格是否Changed，這個表格都刷新
                    myPanel.Invalidate();
                }
            }
        }
        /// <summary>
        /// Hands the table name and this form's Name to Program.mf.DataSet_Update.
        /// </summary>
        private void DataSet_Update(string Type)
        {
            Program.mf.DataSet_Update(Type, this.Name);
        }

        private void FaceForm_Load(object sender, EventArgs e)
        {
            this.Text = Program.GetLang("pw_Shortcutkey");
            addButton.Text = Program.GetLang("pw_AddNew");
            autoButton.Text = Program.GetLang("pw_AutoAllocation");
            clearButton.Text = Program.GetLang("pw_ClearAll");
            delButton.Text = Program.GetLang("pw_Delete");
            faceLabel.Text = Program.GetLang("pw_Page");
            fontButton.Text = Program.GetLang("pw_Font");
            idCheckBox.Text = Program.GetLang("pw_PLUNo");
            layoutLabel.Text = Program.GetLang("pw_Layout");
            P0_Ethernet_button.Text = Program.GetLang("pw_Ethernet");
            P0_TMSFile_button.Text = Program.GetLang("pw_TMSFile");
            Picture_Button.Text = Program.GetLang("pw_Picture");
            scaleID_Label.Text = Program.GetLang("pw_ID");
            Print_Button.Text = Program.GetLang("pw_Print");
            this.Font = Settings.Default.CustomFont;

            // The adapters are set to ClearBeforeFill, so each Fill replaces the table rather than
            // appending to it; FaceList is filled first so faceListComboBox, bound through
            // faceListBindingSource, has scale rows to select.
            this.faceListTableAdapter.Fill(this.dordaNorDataSet.FaceList);
            this.faceTableAdapter.Fill(this.dordaNorDataSet.Face);
            this.pluTableAdapter.Fill(this.dordaNorDataSet.PLU);
            // Deleting is allowed only while more than one scale row exists; addButton_Click and
            // delButton_Click re-evaluate this after they run.
            delButton.Enabled = dordaNorDataSet.FaceList.Count > 1;

            _font = Settings.Default.faceFont;
            _idFont = new Font(Font.FontFamily, 9);


            //Form Load
            String path = Application.StartupPath + "\\Combo.xml";
            // Combo.xml beside the executable supplies the ScPLU_Layout and ScPLU_Page lists the
            // layout and page combos show and the SimCombo entry parsed below.
            uiDataSet.ReadXml(path);

            //Combo
            //不知道爲啥：這裏的uiDataSet.ScPLU_Layout.Rows.Count一會兒是100個，一會兒是81個
            //可能上級程式中想恢復100個按鈕，運行正常，離開這裏不恢復 不知道爲啥
            int d = uiDataSet.ScPLU_Layout.Rows.Count;
            // Rows are walked from the end so a deletion cannot shift a row that is still to be
            // visited; any row whose second column is an empty string is removed, and
            // AcceptChanges commits the deletions so they drop out of the bound layout list, which
            // the designer also filters on Display <> '#NULL#'.
            while (d > 0)
            {
                //不知道爲啥，這裏數據總是和UIDataSet.ScPLU_Layout數據項不一樣
                d--;
                if ((uiDataSet.ScPLU_Layout.Rows[d].ItemArray[1] as String) == "")
                    uiDataSet.ScPLU_Layout.Rows[d].Delete();
            }
            uiDataSet.ScPLU_Layout.AcceptChanges();
            //

            String str = uiDataSet.SimCombo.FindByName("Shortcut Fuction").ValueDisplay;
            // ValueDisplay is a '|'-separated list of value, display pairs, so "1|A|2|B" yields
            // two entries; a trailing unpaired element is dropped by the integer division, and a
            // value that is not a number makes Int32.Parse throw here.
            String[] aStr = str.Split('|');
            ctFuc = new SimComboVD_No[aStr.Length / 2];
            for (int i = 0; i < aStr.Length / 2; i++)
            {
                SimComboVD_No a = new SimComboVD_No();
                a.Value = Int32.Parse(aStr[i * 2]);
                // For codes 63, 64 and 65 the display text is a format string whose {0} is filled
                // with a localized payment name; every other code uses its text unchanged.
                if (a.Value == 63) a.Display = String.Format(aStr[i * 2 + 1], Program.GetLang_Plus("pw_Payment1"));
                else if (a.Value == 64) a.Display = String.Format(aStr[i * 2 + 1], Program.GetLang_Plus("pw_Payment2"));
                else if (a.Value == 65) a.Display = String.Format(aStr[i * 2 + 1], Program.GetLang_Plus("pw_Payment3"));
                else a.Display = aStr[i * 2 + 1];
                ctFuc[i] = a;
            }

            //下面的設置佈局選擇可能會再次初始化併產生ChangePage();
            try
            {
                DORDANORDataSet.FaceListRow _fl;
                // This first lookup uses whatever scale the combo selected when binding completed,
                // before the saved scale is restored below.
                _fl = dordaNorDataSet.FaceList.FindByScaleID((string)faceListComboBox.SelectedValue);
                if (_fl != null)
                {
                    layoutComboBox.SelectedValue = _fl.Layout;
                    faceComboBox.SelectedValue = _fl.PageMode;
                }

                // Restores the scale last chosen by the user from settings and falls back to the
                // first scale when it is missing. Any exception in this block, such as a null row
                // from the lookup below, is swallowed and leaves the combos as they are.
                int indx= this.faceListBindingSource.Find("ScaleID", Settings.Default.ScFile_ScaleID);
                if (indx != -1)
                {
                    faceListComboBox.SelectedIndex = indx;
                }
                if (faceListComboBox.SelectedIndex == -1) faceListComboBox.SelectedIndex = 0;

                _fl = dordaNorDataSet.FaceList.FindByScaleID((string)faceListComboBox.SelectedValue);
                layoutComboBox.SelectedValue = _fl.Layout;
                // The layout falls back from the scale's stored value to the default setting and
                // then to the first item; the page falls back only to the default setting here,
                // and faceComboBox_SelectedIndexChanged supplies the first-item fallback later.
                if (layoutComboBox.SelectedIndex == -1) layoutComboBox.SelectedValue = Settings.Default.defaultSCP;
                if (layoutComboBox.SelectedIndex == -1) layoutComboBox.SelectedIndex = 0;
                faceComboBox.SelectedValue = _fl.PageMode;
                if (faceComboBox.SelectedIndex == -1) faceComboBox.SelectedValue = Settings.Default.defaultSCP_Page;
            }
            // ignore
            catch (Exception) { }

            //dll的ToolStripComboBox沒有bindingsource，所以不要用setbinding方法，自己添加事件調用BindingSource.Find()
            faceComboBox.SelectedIndexChanged += new EventHandler(faceComboBox_SelectedIndexChanged);
            // The selection handlers are attached only after the initial selections, so setting
            // those combos above neither re-runs ChangeFace nor rewrites the saved scale.
            layoutComboBox.SelectedIndexChanged += new EventHandler(layoutComboBox_SelectedIndexChanged);
            faceListComboBox.SelectedIndexChanged += new EventHandler(faceListComboBox_SelectedIndexChanged);

            // The row-change handlers are attached after all Fills, so loading the tables does not
            // fire per-row database updates.
            this.dordaNorDataSet.FaceList.FaceListRowChanged += new DORDANORDataSet.FaceListRowChangeEventHandler(FaceList_FaceListRowChanged);
            this.dordaNorDataSet.Face.FaceRowChanged += new DORDANORDataSet.FaceRowChangeEventHandler(Face_FaceRowChanged);
            // One explicit ChangeFace draws the initial face, since the combo events above were
            // not yet hooked when the selections were made.
            ChangeFace();
        }


        //--------------------------------------------------------------------
        private void ChangeFace()
        {
            // Both the layout and the page must be selected; until then the previous face stays in
            // place.
            if (layoutComboBox.SelectedValue == null) return;
            if (faceComboBox.SelectedValue == null) return;
            _layout = layoutComboBox.SelectedValue.ToString();
            _page = faceComboBox.SelectedValue.ToString();
            // One layout file holds both the page table and the section table; both are cleared
            // first so the new layout's rows replace the old ones rather than merging with them.
            string path = Application.StartupPath + "\\ScPLU\\" + _layout + ".xml";
            uiDataSet.ScPLU_PageInfo.Clear();
            uiDataSet.ScPLU_Section.Clear();
            uiDataSet.ScPLU_PageInfo.ReadXml(path);
            uiDataSet.ScPLU_Section.ReadXml(path);

            UIDataSet.ScPLU_PageInfoRow rowPage = (UIDataSet.ScPLU_PageInfoRow)
                uiDataSet.ScPLU_PageInfo.Rows.Find(new object[] { _page });
            // When the layout has no row for the chosen page, the method returns without loading a
            // bitmap or resizing the panel.
            if (rowPage == null) return;

            _bitmap = new Bitmap(System.IO.Path.Combine(Application.StartupPath, "ScPLU", rowPage.Bitmap));

            // Screen DPI is read again on every change, alongside the new bitmap's own resolution,
            // since both feed the coordinate conversions.
            using (Graphics g = this.CreateGraphics())
            {
                _dpiGx = g.DpiX;
                _dpiGy = g.DpiY;
            }
            _dpiBx = _bitmap.HorizontalResolution;
            _dpiBy = _bitmap.VerticalResolution;

            //畫布大小和圖片實際大小轉換
            myPanel.Width = (int)(_bitmap.Width * _dpiGx / _dpiBx + 5);
            myPanel.Height = (int)(_bitmap.Height * _dpiGy / _dpiBy + 5);

            myPanel.Invalidate();
        }

        //--------------------------------------------------------------------
        private void faceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is lost, the default page is tried and then the first item;
            // setting either raises this event again, and the nested call runs ChangeFace for the
            // new value.
            if (faceComboBox.SelectedIndex == -1)
            {
                faceComboBox.SelectedValue = Settings.Default.defaultSCP_Page;
                if (faceComboBox.SelectedIndex == -1)
                    faceComboBox.SelectedIndex = 0;
            }
            ChangeFace();
        }

        /// <summary>
        /// Choosing a layout also writes it into the current FaceList row through the designer
        /// binding, which saves it via faceListBindingSource_BindingComplete and
        /// FaceList_FaceListRowChanged.
        /// </summary>
        private void layoutComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (layoutComboBox.SelectedIndex == -1)
            {
                layoutComboBox.SelectedValue = Settings.Default.defaultSCP;
                if (layoutComboBox.SelectedIndex == -1)
                    layoutComboBox.SelectedIndex = 0;
            }
            ChangeFace();
        }

        private void faceListComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            faceListBindingSource.Find("ScaleID", (string)faceListComboBox.SelectedValue);
            // The chosen scale is stored and saved to settings so FaceForm_Load can restore it
            // next time; changing the scale also moves the bound layout and page combos to that
            // scale's Layout and PageMode.
            Settings.Default.ScFile_ScaleID = (String)faceListComboBox.SelectedValue;
            Settings.Default.Save();

            ChangeFace();
            DataSet_Changed = true;//數據集改變了
        }

        //--------------------------------------------------------------------
        // Get Encoder
        //--------------------------------------------------------------------
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            // Linear search over the installed GDI+ encoders; it returns null when no encoder
            // matches the MIME type.
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        //--------------------------------------------------------------------
        // Save jpeg file with quality setting
        //--------------------------------------------------------------------
        private static void SaveJPGWithCompressionSetting(Image image, String szFileName, long lCompression)
        {
            // GDI+ JPEG quality runs from 0 to 100, and Picture_Button_Click passes 100, the
            // highest quality.
            EncoderParameters eps = new EncoderParameters(1);
            eps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, lCompression);

            ImageCodecInfo ici = GetEncoderInfo("image/jpeg");
            image.Save(szFileName, ici, eps);
        }

        private void Picture_Button_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = Program.GetLang("pw_JPEGFile___jpg____jpg_AllFile_________");
            dlg.AddExtension = true;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The rendered face is built only after a file name is chosen, saved as JPEG and
                // then disposed.
                Bitmap btemp = DrawFace_bmp();
                SaveJPGWithCompressionSetting(btemp, dlg.FileName, 100);
                btemp.Dispose();
            }
        }

        private void fontButton_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            dlg.Font = _font;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The new font is stored in the settings object in memory; it reaches disk on the
                // next Settings.Default.Save, such as the one made when the scale selection
                // changes.
                _font = dlg.Font;
                Settings.Default.faceFont = _font;
                myPanel.Invalidate();
            }
        }

        //--------------------------------------------------------------------
        private String GetPLUName(Int32 PLUID)
        {
            // Zero and positive values are PLU IDs looked up by key, with an empty name when none
            // exists. A negative value is a function code matched by its absolute value in ctFuc,
            // so -64 shows the caption built for code 64, and an unmatched code gives an empty
            // string.
            if (PLUID >= 0)
            {
                DORDANORDataSet.PLURow pr = dordaNorDataSet.PLU.FindByPLUID(PLUID);
                if (pr == null) return String.Empty;
                return pr.Name;
            }
            else //組合功能鍵
            {
                for (int i = 0; i < ctFuc.Length; i++)
                    if (ctFuc[i].Value == -PLUID)
                        return ctFuc[i].Display;
            }
            return String.Empty;
        }

        //--------------------------------------------------------------------
        private Int32 GetFacePLUa(Int32 page, Int32 offset)
        {
            // A Face row is keyed by the selected scale ID, the key offset and the page, and
            // offset comes before page in the lookup; zero is returned when the key has no row.
            DORDANORDataSet.FaceRow fr = dordaNorDataSet.Face.FindByScaleIDKeyIDPageID((String)faceListComboBox.SelectedValue, offset, page);
            if (fr == null) return 0;
            return fr.PLUID;
        }

        /// <summary>
        /// Updates the key's row when it exists and otherwise adds one under the current scale's
        /// FaceList row; either change raises Face_FaceRowChanged and is saved at once. Passing 0
        /// keeps the row with PLUID 0 instead of removing it.
        /// </summary>
        private void UpdateFacePLUa(Int32 page, Int32 offset, Int32 PLUID)
        {
            DORDANORDataSet.FaceRow fr = dordaNorDataSet.Face.FindByScaleIDKeyIDPageID((String)faceListComboBox.SelectedValue, offset, page);
            if (fr != null)
            {
                fr.PLUID = PLUID;
            }
            else
            {
                DORDANORDataSet.FaceListRow r = dordaNorDataSet.FaceList.FindByScaleID((String)faceListComboBox.SelectedValue);
                dordaNorDataSet.Face.AddFaceRow(r, offset, page, PLUID);
            }
        }

        /// <summary>
        /// Unlike UpdateFacePLUa with 0, this removes the key's row entirely.
        /// </summary>
        private void ClearFacePLUa(Int32 page, Int32 offset)
        {
            DORDANORDataSet.FaceRow fr = dordaNorDataSet.Face.FindByScaleIDKeyIDPageID((String)faceListComboBox.SelectedValue, offset, page);
            if (fr != null)
                fr.Delete();
        }

        public void SaveData()
        {
            // FaceList is written before Face; any failure is shown and the pending changes stay
            // in the data set.
            if (dordaNorDataSet.HasChanges())
            {
                try
                {
                    faceListTableAdapter.Update(dordaNorDataSet.FaceList);
                    faceTableAdapter.Update(dordaNorDataSet.Face);
                }
                catch (Exception err)
                {
                    MessageBox.Show(this, Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine + err.Message,
                        Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        private void FaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Handlers are unhooked before the final save so nothing raised while the form tears
            // down runs ChangeFace, rewrites settings or starts per-row updates; SaveData then
            // writes whatever is still pending.
            dordaNorDataSet.FaceList.FaceListRowChanged -= new DORDANORDataSet.FaceListRowChangeEventHandler(FaceList_FaceListRowChanged);
            dordaNorDataSet.Face.FaceRowChanged -= new DORDANORDataSet.FaceRowChangeEventHandler(Face_FaceRowChanged);
            faceComboBox.SelectedIndexChanged -= new EventHandler(faceComboBox_SelectedIndexChanged);
            layoutComboBox.SelectedIndexChanged -= new EventHandler(layoutComboBox_SelectedIndexChanged);
            faceListComboBox.SelectedIndexChanged -= new EventHandler(faceListComboBox_SelectedIndexChanged);
            SaveData();
        }

        //--------------------------------------------------------------------
        private void myPanel_MouseClick(object sender, MouseEventArgs e)
        {
            // Converts a panel pixel to a bitmap pixel, the inverse of the scaling in ChangeFace,
            // so hit tests use the section coordinates from the layout XML.
            Point pos = new Point((int)(e.X * _dpiBx / _dpiGx), (int)(e.Y * _dpiBy / _dpiGy));
            Rectangle rect;
            foreach (UIDataSet.ScPLU_SectionRow _row in this.uiDataSet.ScPLU_Section)
            {
                if (_row.Page == _page)
                    for (int i = 0; i < _row.Num_Y; i++)
                        for (int j = 0; j < _row.Num_X; j++)
                        {
                            rect = new Rectangle(
                                _row.Start_X + j * _row.Offset_X,
                                _row.Start_Y + i * _row.Offset_Y,
                                _row.Rect_X, _row.Rect_Y);
                            // The first cell containing the point wins, and the method returns
                            // after handling it, so at most one dialog opens per click.
                            if (rect.Contains(pos))
                            {
                                Int32 _value = this.GetFacePLUa(_row.Data_Page, _row.Data_Offset + j + i * _row.Num_X);
                                using (SelForm c = new SelForm())
                                {
                                    // OK stores the PLU chosen in SelForm, Ignore sets the key to
                                    // 0, and any other result leaves it unchanged; PLU is refilled
                                    // afterwards so the captions reflect the database's current
                                    // PLU rows.
                                    c.PLU = _value;
                                    c.SG_Filter = LastFilter;
                                    DialogResult r = c.ShowDialog(this);
                                    if (r == DialogResult.OK)
                                        this.UpdateFacePLUa(_row.Data_Page, _row.Data_Offset + j + i * _row.Num_X, c.PLU);
                                    else if (r == DialogResult.Ignore)
                                        this.UpdateFacePLUa(_row.Data_Page, _row.Data_Offset + j + i * _row.Num_X, 0);
                                    this.pluTableAdapter.Fill(this.dordaNorDataSet.PLU);
                                    LastFilter = c.SG_Filter;
                                }
                                myPanel.Invalidate();
                                return;
                            }
                        }
            }
        }

        private void myPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Same hit test as the click handler, used only to show a hand cursor over cells and
            // an arrow elsewhere.
            Point pos = new Point((int)(e.X * _dpiBx / _dpiGx), (int)(e.Y * _dpiBy / _dpiGy));
            Rectangle rect;
            foreach (UIDataSet.ScPLU_SectionRow _row in this.uiDataSet.ScPLU_Section)
            {
                if (_row.Page == _page)
                    for (int i = 0; i < _row.Num_Y; i++)
                        for (int j = 0; j < _row.Num_X; j++)
                        {
                            rect = new Rectangle(
                                _row.Start_X + j * _row.Offset_X,
                                _row.Start_Y + i * _row.Offset_Y,
                                _row.Rect_X, _row.Rect_Y);
                            if (rect.Contains(pos))
                            {
                                myPanel.Cursor = Cursors.Hand;
                                return;
                            }
                        }
            }
            myPanel.Cursor = Cursors.Arrow;
        }

        private void myPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // A fresh composite is built for every paint and drawn at its own resolution, which
            // scales it by screen DPI over bitmap DPI to fit the panel size set in ChangeFace.
            if (_bitmap == null) return;

            using (Bitmap b = DrawFace_bmp())
            {
                //高質量插值法
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                g.DrawImage(b, new Point(0, 0));
            }
        }

        private void idCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Redraw so key numbers appear or disappear with the check box.
            myPanel.Invalidate();
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // Zeroes every Face row of the current scale on all pages, not only the page shown;
            // the rows are kept, and the table is then written and the panel redrawn.
            foreach (DORDANORDataSet.FaceRow fr in dordaNorDataSet.Face)
                if (fr.ScaleID == (String)faceListComboBox.SelectedValue)
                    fr.PLUID = 0;
            faceTableAdapter.Update(dordaNorDataSet.Face);
            DataSet_Changed = true;
            myPanel.Invalidate();
        }

        private void autoButton_Click(object sender, EventArgs e)
        {
            // Allocation starts from a cleared scale, then lists the current page's key slots in
            // section order.
            clearButton_Click(null, null);

            Int32 m;

            Int32 IndexCount = 0;
            foreach (UIDataSet.ScPLU_SectionRow _row in this.uiDataSet.ScPLU_Section)
                if (_row.Page == _page)
                    IndexCount += _row.Num_X * _row.Num_Y;

            // AutoPageID and AutoIdenID are parallel slot lists. For a 3x2 section at offset 0
            // followed by a 1x4 section at offset 50, slots 0 to 5 get keys 0 to 5 and slots 6 to
            // 9 get keys 50 to 53.
            Int32[] AutoIdenID = new Int32[IndexCount];
            Int32[] AutoPageID = new Int32[IndexCount];
            Int32 n;
            IndexCount = 0;
            foreach (UIDataSet.ScPLU_SectionRow _row in this.uiDataSet.ScPLU_Section)
                if (_row.Page == _page)
                {
                    n = IndexCount;
                    m = IndexCount;
                    IndexCount += _row.Num_X * _row.Num_Y;
                    for (; m < IndexCount; m++)
                    {
                        AutoPageID[m] = _row.Data_Page;
                        AutoIdenID[m] = _row.Data_Offset + m - n;
                    }
                }

            int rowAutoFilter = 0;
            int rowAutoP1 = 0;
            int rowAutoP2 = 0;
            bool rowAutoP3 = false;
            DialogResult dlgAutoFilterFormResult;

            // The filter dialog is offered only when at least two scales exist; otherwise, or when
            // it is not confirmed with OK, rowAutoFilter stays 0 and PLUs are placed in table
            // order without filtering.
            if (dordaNorDataSet.FaceList.Count >= 2)
            {
                using (FaceAutoFilterForm a = new FaceAutoFilterForm())
                {
                    dlgAutoFilterFormResult = a.ShowDialog(this);
                    if (dlgAutoFilterFormResult == DialogResult.OK)
                    {
                        rowAutoFilter = a.GetSort;
                        rowAutoP1 = a.GetP1;
                        rowAutoP2 = a.GetP2;
                        rowAutoP3 = a.GetP3;
                    }
                }
            }

            // When the dialog's third option is set, the current scale's rows are zeroed before
            // allocation.
            if (rowAutoP3)
            {
                foreach (DORDANORDataSet.FaceRow fr in dordaNorDataSet.Face)
                    if (fr.ScaleID == (String)faceListComboBox.SelectedValue)
                        fr.PLUID = 0;
            }

            this.pluTableAdapter.Fill(this.dordaNorDataSet.PLU);

            // length equals the slot count computed above, and allocation stops once every slot
            // has a PLU or the PLU rows run out.
            Int32 length = 0;
            foreach (UIDataSet.ScPLU_SectionRow _row in this.uiDataSet.ScPLU_Section)
                if (_row.Page == _page)
                    length += _row.Num_X * _row.Num_Y;

            // Mode 1 keeps PLU IDs within P1 to P2, mode 2 keeps Remark values within P1 to P2,
            // mode 3 keeps ClassID equal to P1, and mode 4 keeps PLUs whose class belongs to
            // department P1, which needs the Class table loaded only for that mode; a skipped PLU
            // uses no slot.
            if (rowAutoFilter == 4)
                this.classTableAdapter.Fill(this.dordaNorDataSet.Class);

            Int32 j = 0;
            foreach (DORDANORDataSet.PLURow t in dordaNorDataSet.PLU)
            {
                if (j >= length) break;
                switch (rowAutoFilter)
                {
                    case 1: if (!(t.PLUID <= rowAutoP2 && t.PLUID >= rowAutoP1)) continue; break;
                    case 2: if (!(t.Remark <= rowAutoP2 && t.Remark >= rowAutoP1)) continue; break;
                    case 3: if (t.ClassID != rowAutoP1) continue; break;
                    case 4:
                        {
                            DORDANORDataSet.ClassRow s = dordaNorDataSet.Class.FindByClassID(t.ClassID);
                            if (s == null || s.DeptID != rowAutoP1)
                                continue;
                        }
                        break;
                }

                // The same add-or-update as UpdateFacePLUa, here addressed by the slot's key
                // offset and page.
                DORDANORDataSet.FaceRow fr = dordaNorDataSet.Face.FindByScaleIDKeyIDPageID((String)faceListComboBox.SelectedValue, AutoIdenID[j], AutoPageID[j]);
                if (fr != null)
                    fr.PLUID = t.PLUID;
                else
                {
                    DORDANORDataSet.FaceListRow r = dordaNorDataSet.FaceList.FindByScaleID((String)faceListComboBox.SelectedValue);
                    dordaNorDataSet.Face.AddFaceRow(r, AutoIdenID[j], AutoPageID[j], t.PLUID);
                }
                j++;
            }
            faceTableAdapter.Update(dordaNorDataSet.Face);
            DataSet_Changed = true;
            myPanel.Invalidate();
        }

        private void P0_Ethernet_button_Click(object sender, EventArgs e)
        {
            // When Program.mf.m_netForm reports mf_Docked, this form is restored to normal size
            // and closed.
            Program.mf.PopMdiChild_Ethernet_Hold(false, false, false, false, false, true, true, false, false, false, false, false, false, false, false, false, false, false);

            //Program.mf.m_netForm.mf_Docked 這個只有程式剛啓動那時窗口打開纔爲false
            if (Program.mf.m_netForm.mf_Docked == true)
            {
                this.WindowState = FormWindowState.Normal;
                this.Close();
            }
        }

        private void P0_TMSFile_button_Click(object sender, EventArgs e)
        {
            Program.mf.ShowDialog_TMSfile_Hold(false, false, false, false, false, true, true, false, false, false, false, false, false, false, false, false, false, false);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            string scaleID = string.Empty;
            using (InputForm addform = new InputForm())
            {
                if (addform.ShowDialog(this) == DialogResult.OK)
                {
                    // An empty ID or a cancelled dialog ends the method without any change.
                    if (addform.inputTextBox.Text.Length == 0)
                    {
                        return;
                    }
                    scaleID = addform.inputTextBox.Text;
                }
                else
                {
                    return;
                }
            }
            if (MessageBox.Show(this, string.Format(Program.GetLang("pw_Add_0__"), scaleID), Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Program.Public_Cal_NewSCP receives the data set by reference together with
                    // the new ID, and any failure there or in saving is shown without stopping the
                    // steps below.
                    Program.Public_Cal_NewSCP(ref dordaNorDataSet, scaleID);
                    SaveData();
                }
                catch (Exception err)
                {
                    MessageBox.Show(this, Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine + err.Message,
                        Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                // The new scale is selected and the selection handler is called directly, so
                // settings, the face and the change flag are refreshed even if the combo raised no
                // event.
                faceListComboBox.SelectedValue = scaleID;
                SaveData();
                DataSet_Changed = true;
                faceListComboBox_SelectedIndexChanged(null, null);
            }
            delButton.Enabled = dordaNorDataSet.FaceList.Count > 1;
        }

        private void delButton_Click(object sender, EventArgs e)
        {
            if (faceListComboBox.SelectedIndex == -1) return;

            string scaleID = (string)faceListComboBox.SelectedValue;

            // A scale is removed only while more than one exists, which matches the enabled state
            // of the button.
            if (dordaNorDataSet.FaceList.Count > 1)
            {
                if (MessageBox.Show(this, string.Format(Program.GetLang("pw_Delete_0__"), scaleID), Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        global::DORDANOR.DORDANORDataSet.FaceListRow r = dordaNorDataSet.FaceList.FindByScaleID((string)faceListComboBox.SelectedValue);
                        r.Delete();
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(this, Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine + err.Message,
                            Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        MessageBox.Show(this, Program.GetLang("pw_Error_OperationFailed"), Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // SaveData writes the deletion, then the selection handler re-runs for
                    // whichever scale the combo now shows.
                    SaveData();
                    DataSet_Changed = true;
                    faceListComboBox_SelectedIndexChanged(null, null);
                }
            }

            delButton.Enabled = dordaNorDataSet.FaceList.Count > 1;
        }

        private void faceListBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
            // Runs after the layout or page combo pushes its value into the FaceList row. EndEdit
            // commits that edit so the row-change handler saves it; if committing throws,
            // CancelEdit restores the row's previous values.
            if (e.BindingCompleteContext ==
            BindingCompleteContext.DataSourceUpdate)
            {
                BindingSource bindSource = sender as BindingSource;

                try
                {
                    bindSource.EndEdit();
                }
                catch (Exception err)
                {
                    MessageBox.Show(this, Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine + err.Message,
                        Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    bindSource.CancelEdit();
                }
            }
        }

        private void FaceForm_Leave(object sender, EventArgs e)
        {
            // Changes are reported as "Face" only once per batch, then the flag is cleared.
            if (DataSet_Changed)
            {
                DataSet_Update("Face");
                DataSet_Changed = false;
            }
        }

        //--------------------------------------------------------------------
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Paper orientation is compared with image orientation and the image is turned 90
            // degrees when they differ, before any size is measured.
            Bitmap b = DrawFace_bmp();

            System.Drawing.Printing.PrintDocument doc = sender as System.Drawing.Printing.PrintDocument;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // modified  for bitmap oversize page
            if (((float)doc.DefaultPageSettings.PaperSize.Width / doc.DefaultPageSettings.PaperSize.Height) > 1f != ((float)b.Width / b.Height > 1f))
                b.RotateFlip(RotateFlipType.Rotate90FlipNone);
            // PaperSize is in hundredths of an inch, and pixels*100/dpi converts the image to the
            // same unit. Paper 850 wide with a 1200 px image at 200 dpi gives (850-600)/2 = 125,
            // centring it; an image larger than the paper is clamped to the top-left corner.
            int x = (int)(e.PageSettings.PaperSize.Width - b.Width * 100 / b.HorizontalResolution) / 2;
            int y = (int)(e.PageSettings.PaperSize.Height - b.Height * 100 / b.VerticalResolution) / 2;
            if (x < 0) x = 0;
            if (y < 0) y = 0;
            e.Graphics.DrawImage(b, new Point(x, y));
            b.Dispose();
        }

        private void Print_Button_Click(object sender, EventArgs e)
        {
            // The print dialog shares the document, so the printer and page settings picked by the
            // user are used when printPage renders the face.
            using (System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument())
            {
                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);

                PrintDialog pDialog = new PrintDialog();

                pDialog.Document = pd;

                if (pDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        pd.Print();
                    }
                    catch (Exception ex)
                    {
                        //打印异常消息
                        MessageBox.Show(ex.Message, Program.GetLang("pw_Error_OperationFailed"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                        //层序的时候进入了异常情况，这时候就需要强行设置页面设置的EndPrint标识为真
                        pd.PrintController.OnEndPrint(pd, new System.Drawing.Printing.PrintEventArgs());
                    }
                }
            }
        }
    }
}
