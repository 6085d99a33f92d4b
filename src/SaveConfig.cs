/*
 * Holds the program's saved settings as a plain data object with public fields and no logic.
 * Fields fall into groups: management permissions, display and rounding, passwords, PLU field
 * switches, scale and device, main-screen options, printing and barcode layout, and transfer.
 * Every default comes from a field initializer, because the constructor is empty. Other code reads
 * and writes the fields directly, and the object is marked for runtime serialization so it can be
 * stored and loaded as a whole.
 */
using System;

namespace DORDANOR
{
    /// <summary>
    /// Runtime serialization works on fields, so each field below, arrays and the font included, is
    /// part of the stored form.
    /// </summary>
    [Serializable]
    public class SaveConfig
    {
        /// <summary>
        /// 抹除選項讀寫權限
        /// </summary>
        public string MG_xxxRight = "0000";
        ////管理模式A
        /// <summary>
        /// 負責人專屬(權限1)
        /// </summary>
        public int MG_AdminInCharge = 2;
        /// <summary>
        /// 修改單價簽入禁止
        /// </summary>
        public bool MG_UnitPriceChangeForbidden = true;
        /// <summary>
        /// 修改合計簽入禁止
        /// </summary>
        public bool MG_GrandTotalChangeForbidden = true;
        /// <summary>
        /// 累計清零(權限2)
        /// </summary>
        public int MG_AccuClear = 2;
        /// <summary>
        /// 秤已結算未締時結算畫面
        /// </summary>
        public int MG_Unconfirm = 0;
        /// <summary>
        /// 允許帳號抹除(權限3)
        /// </summary>
        public int MG_ZeroBack = 2;
        /// <summary>
        /// 允許單價改變抹除(權限4)
        /// </summary>
        public int MG_PriceFProg = 2;
        /// <summary>
        /// 退貨輸入(權限5)
        /// </summary>
        public int MG_ZeroReturn = 2;
        /// <summary>
        /// 回算輸入(權限6)
        /// </summary>
        public int MG_BuyBack = 2;
        /// <summary>
        /// 內用付錢管理(權限7)
        /// </summary>
        public int MG_Payments = 2;
        /// <summary>
        /// 結算時Hangup
        /// </summary>
        public int MG_Hangup = 2;
        ////管理模式B
        /// <summary>
        /// UP秤
        /// </summary>
        public int MISC_UPPoint = 2;//[set=FixedPoint]2,FreePoint(5)
        /// <summary>
        /// TP秤
        /// </summary>
        public int MISC_TPPoint = 2;//[set=FixedPoint]2,FreePoint(5)
        /// <summary>
        /// 帳單四捨五入
        /// </summary>
        public int MISC_STRounding = 0;//[set=Rounding]0,5,10,50
        /// <summary>
        /// 總金額位數
        /// </summary>
        public int MISC_TTRounding = 0;//[set=TTRounding]0,1,10,50,100
        /// <summary>
        /// 價格前加
        /// </summary>
        public string MISC_Prefix = "";
        /// <summary>
        /// 價格後加
        /// </summary>
        public string MISC_Suffix = "";
        /// <summary>
        /// 顯示總數
        /// </summary>
        public bool MISC_PrintUnit_Amount = true;
        /// <summary>
        /// 顯示單價
        /// </summary>
        public bool MISC_PrintUnit_UPrice = true;
        /// <summary>
        /// 顯示金額
        /// </summary>
        public bool MISC_PrintUnit_Money = true;
        /// <summary>
        /// 外帶閒置頁面
        /// </summary>
        public int MISC_PLUInfo_Font = 2;
        /// <summary>
        /// Both values are plain integers with defaults 1 and 4; nothing in this class limits their
        /// range.
        /// </summary>
        public int MISC_PLUInfo_S1 = 1;
        public int MISC_PLUInfo_S2 = 4;
        /// <summary>
        /// 內用閒置頁面
        /// </summary>
        public int MISC_IdleInfo_Font = 3;
        public int MISC_IdleInfo_S = 1;
        /// <summary>
        /// The default is an HTML paragraph fragment rather than plain text.
        /// </summary>
        public string MISC_IdleInfo_SS = @"<p>在畫面右方選擇一項以開始使用。</p>";
        /// <summary>
        /// 累計標籤
        /// </summary>
        public int MISC_AccuInfo_S = 0;
        ////密碼
        public bool PW_Admin_Sel;
        /// <summary>
        /// Each password is a pair: a bool selector and its string. Only the program password
        /// starts enabled, with "0000". The other strings start as null, so code that reads them
        /// must handle null.
        /// </summary>
        public string PW_Admin_String;
        public bool PW_Sale_Sel;
        public string PW_Sale_String;
        public bool PW_Prog_Sel = true;
        public string PW_Prog_String = "0000";
        public bool PW_Account_Sel;
        public string PW_Account_String;
        public bool PW_Drawer_Sel;
        public string PW_Drawer_String;
        public bool PW_PriceFProg_Sel;
        public string PW_PriceFProg_String;
        ////PLU規格
        public bool PLU_Remark = true;
        /// <summary>
        /// The PLU switches default to true except PLU_PS_UD, PLU_Cost, PLU_Text6 and PLU_Text7,
        /// which start false.
        /// </summary>
        public bool PLU_Index = true;
        public bool PLU_PS_UD;
        public bool PLU_Cost;
        public bool PLU_Tare = true;
        public bool PLU_Class = true;
        public bool PLU_Tax = true;
        public bool PLU_SspValue1 = true;
        public bool PLU_SspValue2 = true;
        public bool PLU_SspValue3 = true;
        public bool PLU_SspValue4 = true;
        public bool PLU_labelID1 = true;
        public bool PLU_barT1 = true;
        public bool PLU_barF1 = true;
        public bool PLU_labelID2 = true;
        public bool PLU_barT2 = true;
        public bool PLU_barF2 = true;
        public bool PLU_Bitmap = true;
        public bool PLU_Text1 = true;
        public bool PLU_Text2 = true;
        public bool PLU_Text3 = true;
        public bool PLU_Text4 = true;
        public bool PLU_Text5 = true;
        public bool PLU_Text6;
        public bool PLU_Text7;
        ////磅秤設定
        public string SCP_ScaleID = "OHAUS";
        public string SCP_Page = "A";
        /// <summary>
        /// Each new instance creates its own Font here, 8.25-point bold Courier New.
        /// System.Drawing.Font implements IDisposable.
        /// </summary>
        public System.Drawing.Font SCP_Font = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Bold);
        /// <summary>
        /// The three device strings have no initializer and start as null.
        /// </summary>
        public string Device;
        public string Device_A;
        public string Device_C;
        ////OpMain
        public string OpMain;
        public bool OpMain_LabelBarcode;
        public bool OpMain_Management = true;
        public bool OpMain_SaleOperation;
        public bool OpMain_UnitDisplay;
        public bool OpMain_PLU = true;
        public bool OpMain_ShortcutKey = true;
        ////列印設定
        public bool Mode_Prepack;
        public bool Mode_OneItemOnly;
        public bool Mode_PrintDirect;
        public bool Mode_ScanInternalBarcode;
        public bool Mode_GapPaper;
        public int Mode_Gray;
        public int Mode_GapPaperType;
        public int Mode_PlainPaperType;
        /// <summary>
        /// 是否列印明細標籤
        /// </summary>
        public int PT_ItemLabel;
        /// <summary>
        /// 是否列印外帶標籤
        /// </summary>
        public int PT_SumLabel;
        /// <summary>
        /// 是否列印發票
        /// </summary>
        public int PT_Receipt;
        public bool PT_Bitmap_Used;
        /// <summary>
        /// The text and enable arrays are paired by index and each holds four slots. Text slots
        /// start null and enable flags start false.
        /// </summary>
        public string[] PT_GlobalText = new string[4];
        public bool[] PT_GlobalText_ED = new bool[4];
        public bool Barcode_ED;
        public int Barcode_Main;
        public int Barcode_CR_Type;
        public int Barcode_CR_Flag_Item;
        public int Barcode_CR_Flag_Sum;
        public bool Barcode_CR_Flag_SumUsingItem;
        public int Barcode_CR_Item_P2;
        public bool Barcode_CR_Item_P3_Weight;
        public int Barcode_CR_CheckType;
        public bool Barcode_CR_Sum_UsePcsAsAmount;
        public bool Barcode_CR_QR;
        public int Barcode_CR_QR_Para;
        public int Barcode_CR_QR_Version;
        public bool Barcode_CR_Decimal_Money_Use;
        public bool Barcode_CR_Decimal_Weight_Use;
        public bool Barcode_CR_Decimal_Pcs_Use;
        public int Barcode_CR_Decimal_Money;
        public int Barcode_CR_Decimal_Weight;
        public int Barcode_CR_Decimal_Pcs;
        /// <summary>
        /// This is the only barcode integer that starts at -1; every other barcode integer starts
        /// at 0.
        /// </summary>
        public int Barcode_SP_Type=-1;
        public int Barcode_SP_PLUInfo;
        public string Barcode_SP_Constant;
        public int Barcode_SP_BType;
        public bool Barcode_SP_TryAddCheckDigit;
        public int Barcode_ME_BType;
        public bool Barcode_ME_TryAddCheckDigit;
        public string Barcode_ME_Source;
        // 傳送
        public bool[] wcStep = { false, false, false, false, false, false };
        /// <summary>
        /// The path is built when the object is constructed, so it depends on the process working
        /// directory at that moment. For example, with a working directory of C:\App it becomes
        /// C:\App\TMS1.csv. The backslash separator makes it a Windows-style path.
        /// </summary>
        public string TMSout = Environment.CurrentDirectory + @"\TMS1.csv";
        public int ValidCheck = 0;

        /// <summary>
        /// The empty body runs after the field initializers, so the defaults above are already in
        /// place when construction finishes.
        /// </summary>
        public SaveConfig()
        {
        }
    }
}
