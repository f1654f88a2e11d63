/*
 * Builds a per-client aged trial balance for one receivable account, rendered with DevExpress
 * XtraReports. The constructor builds the static layout. Init must then be called to load data,
 * bind it and generate the document. Init reads the account to compose the title, then runs one
 * SQL query that sums each client's outstanding invoice amounts into due-date buckets relative to
 * the month end. Detail labels show one row per client, and report-footer labels carry report-wide
 * summaries of the same columns.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace Veldazo.Report
{
    public class TradeTrialBalanceReport : DevExpress.XtraReports.UI.XtraReport
    {

        /// <summary>
        /// Set in Init; used for the entity description and for running the aggregate query.
        /// </summary>
        private CommonService cService;
        /// <summary>
        /// Set in Init; only used to load the receivable account's data set.
        /// </summary>
        private AccountService aService;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_ReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        /// <summary>
        /// Detail-band labels; each is bound in Init to the query column of the same meaning.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DT_ClosingBalance;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DT_Overdue90PlusDays;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DT_Overdue60Days;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DT_Overdue30Days;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DT_CurrentAmount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DT_OpeningBalance;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DT_Name;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DT_Code;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        /// <summary>
        /// Report-footer labels; InitializeComponent gives each a summary running over the whole
        /// report, so they show totals rather than one row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel_RF_OpeningBalance;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_RF_CurrentAmount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_RF_Overdue30Days;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_RF_Overdue60Days;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_RF_Overdue90PlusDays;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_RF_ClosingBalance;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_FooterTitle;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo2;


        /// <summary>
        /// Only lays out bands and labels; no data is present until Init runs.
        /// </summary>
        public TradeTrialBalanceReport()
        {
            InitializeComponent();
           

        }

        /// <summary>
        /// Main function to initialize the report
        /// </summary>
        /// <param name="receivableAccountOid"></param>
        /// <param name="monthEnding"></param>
        public void Init(int receivableAccountOid, DateTime monthEnding)
        {
            string strSQL = string.Empty;

            // Initialize the Service
            this.cService = ClientApplicationManager.Instance.Factory.GetCommonService();
            this.aService = ClientApplicationManager.Instance.Factory.GetAccountService();

            // Identify the Receivable account
            System.Data.DataSet resultDS = aService.GetAccountDataSet(receivableAccountOid);
            AccountDR receivableAccountDR = new AccountDR(resultDS);

            // The title starts from the account's main entity description and appends the account
            // description only when one exists, then adds " Trial Balance".
            string titleLabel = cService.GetEntityDescription(receivableAccountDR.MainEntity);
            if (!string.IsNullOrEmpty(receivableAccountDR.Description))
            {
                titleLabel = HelperString.AddWithSpace(titleLabel, receivableAccountDR.Description);
            }
            this.xrLabel_ReportTitle.Text = titleLabel + " Trial Balance";


            // Construct the SQL
            strSQL = string.Empty;
            // One row per trade client, each amount column being a conditional SUM over that
            // client's invoices.
            strSQL += "SELECT TradeClient.Code As Code, Tradeclient.Name AS Name, ";
            // Due on or before the month end; the three overdue columns below split exactly this
            // set.
            strSQL += " SUM(CASE WHEN DueDate <= " + HelperDate.SqlSafe(monthEnding) + " THEN outStandingAmount ELSE 0 END) AS OpeningBalance, ";
            // Not yet due at month end, including invoices with no due date; with OpeningBalance
            // this covers every selected invoice.
            strSQL += " SUM(CASE WHEN DueDate > " + HelperDate.SqlSafe(monthEnding) + " OR DueDate IS null THEN OutStandingAmount ELSE 0 END) AS CurrentAmount, ";
            // Buckets for month end 31 Jan: -30 days is 1 Jan and -60 days is 2 Dec. A due date of
            // 15 Jan falls in OD30, 10 Dec in OD60, and 1 Nov in OD90Plus. The lower bounds are
            // inclusive and the upper bounds exclusive, so no date is counted twice.
            strSQL += " SUM(CASE WHEN DueDate >= DATEADD(day, -30, " + HelperDate.SqlSafe(monthEnding) + ") AND  DueDate <= " + HelperDate.SqlSafe(monthEnding) + " THEN outStandingAmount ELSE 0 END ) AS OD30, ";
            strSQL += " SUM(CASE WHEN DueDate >= DATEADD(day, -60, " + HelperDate.SqlSafe(monthEnding) + ") AND  DueDate < DATEADD(day, -30, " + HelperDate.SqlSafe(monthEnding) + ") THEN outStandingAmount ELSE 0 END ) AS OD60, ";
            strSQL += " SUM(CASE WHEN DueDate < DATEADD(day, -60, " + HelperDate.SqlSafe(monthEnding) + ") THEN outStandingAmount ELSE 0 END) AS OD90Plus, ";
            // Compares against the database's current time, not monthEnding; the two halves
            // together still cover every selected invoice, including null due dates.
            strSQL += " SUM(CASE WHEN DueDate <= GetDate() THEN outStandingAmount ELSE 0 END) + SUM(CASE WHEN DueDate > GetDate() OR Duedate IS null then outStandingAmount ELSE 0 END) AS ClosingBalance ";
            strSQL += " FROM TradeInvoice INNER JOIN TradeClient ON TradeInvoice.TradeClient = TradeClient.Oid ";
            // Only completed invoices of the invoice type, for this receivable account, active,
            // with a non-zero outstanding amount and invoiced by the month end.
            strSQL += " WHERE TradeInvoice.Type = " + (int)enumTradeInvoiceType.Invoice + " AND TradeInvoice.Status = " + (int)enumTradeInvoiceStatus.Complete + " ";
            strSQL += " AND TradeInvoice.ReceivableAccount = " + receivableAccountOid.ToString() + " AND TradeInvoice.OutstandingAmount <> 0 AND TradeInvoice.Active = 1 ";
            strSQL += " AND TradeInvoice.InvoiceDate <= " + HelperDate.SqlSafe(monthEnding);
            // Grouping on the client key as well as code and name keeps two clients with the same
            // code and name as separate rows.
            strSQL += " GROUP BY TradeClient, TradeClient.Code, TradeClient.Name ";
            strSQL += " ORDER BY TradeClient.Code ";


            // Retrieve the Recordsets
            System.Data.DataTable dT = cService.GetDataTableFromSql(strSQL);

            // An empty result is reported to the caller as an exception rather than producing a
            // blank report.
            if (dT.Rows.Count == 0)
            {
                throw new Exception("No Details to report");
            }

            // Must be set before the bindings below, which take this DataSource as their data
            // source.
            this.DataSource = dT;

            // Set the string format 
            string currencyFormatStr = "{0:n2}";

            // Bind and format the labels
            this.xrLabel_DT_Code.DataBindings.Add("Text", this.DataSource, "Code");
            this.xrLabel_DT_Name.DataBindings.Add("Text", this.DataSource, "Name");
            // "{0:n2}" prints thousands separators and two decimals.
            this.xrLabel_DT_OpeningBalance.DataBindings.Add("Text", this.DataSource, "OpeningBalance", currencyFormatStr);
            this.xrLabel_DT_CurrentAmount.DataBindings.Add("Text", this.DataSource, "CurrentAmount", currencyFormatStr);
            this.xrLabel_DT_Overdue30Days.DataBindings.Add("Text", this.DataSource, "OD30", currencyFormatStr);
            this.xrLabel_DT_Overdue60Days.DataBindings.Add("Text", this.DataSource, "OD60", currencyFormatStr);
            this.xrLabel_DT_Overdue90PlusDays.DataBindings.Add("Text", this.DataSource, "OD90Plus", currencyFormatStr);
            this.xrLabel_DT_ClosingBalance.DataBindings.Add("Text", this.DataSource, "ClosingBalance", currencyFormatStr);

            // Bound to the same columns as the detail labels; their report-level summaries turn
            // these bindings into totals shown once in the report footer.
            this.xrLabel_RF_OpeningBalance.DataBindings.Add("Text", this.DataSource, "OpeningBalance", currencyFormatStr);
            this.xrLabel_RF_CurrentAmount.DataBindings.Add("Text", this.DataSource, "CurrentAmount", currencyFormatStr);
            this.xrLabel_RF_Overdue30Days.DataBindings.Add("Text", this.DataSource, "OD30", currencyFormatStr);
            this.xrLabel_RF_Overdue60Days.DataBindings.Add("Text", this.DataSource, "OD60", currencyFormatStr);
            this.xrLabel_RF_Overdue90PlusDays.DataBindings.Add("Text", this.DataSource, "OD90Plus", currencyFormatStr);
            this.xrLabel_RF_ClosingBalance.DataBindings.Add("Text", this.DataSource, "ClosingBalance", currencyFormatStr);

            // Run the report 
            this.CreateDocument();


        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added container components; the labels are
            // owned through the report's bands.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Report Designer generated code
        /// <summary>
        /// Initialize the report
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel_DT_ClosingBalance = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DT_Overdue90PlusDays = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DT_Overdue60Days = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DT_Overdue30Days = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DT_CurrentAmount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DT_OpeningBalance = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DT_Name = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_DT_Code = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_ReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLabel_FooterTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabel_RF_OpeningBalance = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_RF_CurrentAmount = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_RF_Overdue30Days = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_RF_Overdue60Days = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_RF_Overdue90PlusDays = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_RF_ClosingBalance = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_DT_ClosingBalance,
            this.xrLabel_DT_Overdue90PlusDays,
            this.xrLabel_DT_Overdue60Days,
            this.xrLabel_DT_Overdue30Days,
            this.xrLabel_DT_CurrentAmount,
            this.xrLabel_DT_OpeningBalance,
            this.xrLabel_DT_Name,
            this.xrLabel_DT_Code});
            this.Detail.Dpi = 254F;
            this.Detail.Height = 61;
            this.Detail.Name = "Detail";
            // 
            // xrLabel_DT_ClosingBalance
            // 
            this.xrLabel_DT_ClosingBalance.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_DT_ClosingBalance.Dpi = 254F;
            this.xrLabel_DT_ClosingBalance.Location = new System.Drawing.Point(1680, 0);
            this.xrLabel_DT_ClosingBalance.Name = "xrLabel_DT_ClosingBalance";
            this.xrLabel_DT_ClosingBalance.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_DT_ClosingBalance.Size = new System.Drawing.Size(212, 42);
            this.xrLabel_DT_ClosingBalance.Text = "xrLabel_DT_Code";
            this.xrLabel_DT_ClosingBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_DT_Overdue90PlusDays
            // 
            this.xrLabel_DT_Overdue90PlusDays.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_DT_Overdue90PlusDays.Dpi = 254F;
            this.xrLabel_DT_Overdue90PlusDays.Location = new System.Drawing.Point(1466, 0);
            this.xrLabel_DT_Overdue90PlusDays.Name = "xrLabel_DT_Overdue90PlusDays";
            this.xrLabel_DT_Overdue90PlusDays.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_DT_Overdue90PlusDays.Size = new System.Drawing.Size(212, 42);
            this.xrLabel_DT_Overdue90PlusDays.Text = "xrLabel_DT_Code";
            this.xrLabel_DT_Overdue90PlusDays.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_DT_Overdue60Days
            // 
            this.xrLabel_DT_Overdue60Days.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_DT_Overdue60Days.Dpi = 254F;
            this.xrLabel_DT_Overdue60Days.Location = new System.Drawing.Point(1254, 0);
            this.xrLabel_DT_Overdue60Days.Name = "xrLabel_DT_Overdue60Days";
            this.xrLabel_DT_Overdue60Days.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_DT_Overdue60Days.Size = new System.Drawing.Size(212, 42);
            this.xrLabel_DT_Overdue60Days.Text = "xrLabel_DT_Code";
            this.xrLabel_DT_Overdue60Days.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_DT_Overdue30Days
            // 
            this.xrLabel_DT_Overdue30Days.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_DT_Overdue30Days.Dpi = 254F;
            this.xrLabel_DT_Overdue30Days.Location = new System.Drawing.Point(1040, 0);
            this.xrLabel_DT_Overdue30Days.Name = "xrLabel_DT_Overdue30Days";
            this.xrLabel_DT_Overdue30Days.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_DT_Overdue30Days.Size = new System.Drawing.Size(212, 42);
            this.xrLabel_DT_Overdue30Days.Text = "xrLabel_DT_Code";
            this.xrLabel_DT_Overdue30Days.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_DT_CurrentAmount
            // 
            this.xrLabel_DT_CurrentAmount.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_DT_CurrentAmount.Dpi = 254F;
            this.xrLabel_DT_CurrentAmount.Location = new System.Drawing.Point(826, 0);
            this.xrLabel_DT_CurrentAmount.Name = "xrLabel_DT_CurrentAmount";
            this.xrLabel_DT_CurrentAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_DT_CurrentAmount.Size = new System.Drawing.Size(212, 42);
            this.xrLabel_DT_CurrentAmount.Text = "xrLabel_DT_Code";
            this.xrLabel_DT_CurrentAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_DT_OpeningBalance
            // 
            this.xrLabel_DT_OpeningBalance.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_DT_OpeningBalance.Dpi = 254F;
            this.xrLabel_DT_OpeningBalance.Location = new System.Drawing.Point(614, 0);
            this.xrLabel_DT_OpeningBalance.Name = "xrLabel_DT_OpeningBalance";
            this.xrLabel_DT_OpeningBalance.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_DT_OpeningBalance.Size = new System.Drawing.Size(212, 42);
            this.xrLabel_DT_OpeningBalance.Text = "xrLabel_DT_Code";
            this.xrLabel_DT_OpeningBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_DT_Name
            // 
            this.xrLabel_DT_Name.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_DT_Name.Dpi = 254F;
            this.xrLabel_DT_Name.Location = new System.Drawing.Point(169, 0);
            this.xrLabel_DT_Name.Name = "xrLabel_DT_Name";
            this.xrLabel_DT_Name.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_DT_Name.Size = new System.Drawing.Size(445, 42);
            this.xrLabel_DT_Name.Text = "xrLabel_DT_Code";
            // 
            // xrLabel_DT_Code
            // 
            this.xrLabel_DT_Code.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_DT_Code.Dpi = 254F;
            this.xrLabel_DT_Code.Location = new System.Drawing.Point(0, 0);
            this.xrLabel_DT_Code.Name = "xrLabel_DT_Code";
            this.xrLabel_DT_Code.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_DT_Code.Size = new System.Drawing.Size(169, 42);
            this.xrLabel_DT_Code.Text = "xrLabel_DT_Code";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel7,
            this.xrLabel6,
            this.xrLabel5,
            this.xrLabel4,
            this.xrLabel3,
            this.xrLabel2,
            this.xrLabel1,
            this.xrLabel12,
            this.xrLabel_ReportTitle});
            this.PageHeader.Dpi = 254F;
            this.PageHeader.Height = 180;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrLabel7
            // 
            this.xrLabel7.BorderColor = System.Drawing.Color.Black;
            this.xrLabel7.Dpi = 254F;
            this.xrLabel7.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.xrLabel7.ForeColor = System.Drawing.Color.Blue;
            this.xrLabel7.Location = new System.Drawing.Point(1674, 85);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel7.ParentStyleUsing.UseBorders = false;
            this.xrLabel7.ParentStyleUsing.UseFont = false;
            this.xrLabel7.ParentStyleUsing.UseForeColor = false;
            this.xrLabel7.Size = new System.Drawing.Size(212, 90);
            this.xrLabel7.Text = "Closing Balance";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel6
            // 
            this.xrLabel6.BorderColor = System.Drawing.Color.Black;
            this.xrLabel6.Dpi = 254F;
            this.xrLabel6.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.xrLabel6.ForeColor = System.Drawing.Color.Blue;
            this.xrLabel6.Location = new System.Drawing.Point(1462, 85);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel6.ParentStyleUsing.UseBorders = false;
            this.xrLabel6.ParentStyleUsing.UseFont = false;
            this.xrLabel6.ParentStyleUsing.UseForeColor = false;
            this.xrLabel6.Size = new System.Drawing.Size(212, 90);
            this.xrLabel6.Text = "Overdue 90 Plus Days";
            this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel5
            // 
            this.xrLabel5.BorderColor = System.Drawing.Color.Black;
            this.xrLabel5.Dpi = 254F;
            this.xrLabel5.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.xrLabel5.ForeColor = System.Drawing.Color.Blue;
            this.xrLabel5.Location = new System.Drawing.Point(1250, 85);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel5.ParentStyleUsing.UseBorders = false;
            this.xrLabel5.ParentStyleUsing.UseFont = false;
            this.xrLabel5.ParentStyleUsing.UseForeColor = false;
            this.xrLabel5.Size = new System.Drawing.Size(212, 90);
            this.xrLabel5.Text = "Overdue 60 Days";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel4
            // 
            this.xrLabel4.BorderColor = System.Drawing.Color.Black;
            this.xrLabel4.Dpi = 254F;
            this.xrLabel4.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.xrLabel4.ForeColor = System.Drawing.Color.Blue;
            this.xrLabel4.Location = new System.Drawing.Point(1038, 85);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel4.ParentStyleUsing.UseBorders = false;
            this.xrLabel4.ParentStyleUsing.UseFont = false;
            this.xrLabel4.ParentStyleUsing.UseForeColor = false;
            this.xrLabel4.Size = new System.Drawing.Size(212, 90);
            this.xrLabel4.Text = "Overdue 30 Days";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel3
            // 
            this.xrLabel3.BorderColor = System.Drawing.Color.Black;
            this.xrLabel3.Dpi = 254F;
            this.xrLabel3.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.xrLabel3.ForeColor = System.Drawing.Color.Blue;
            this.xrLabel3.Location = new System.Drawing.Point(826, 85);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel3.ParentStyleUsing.UseBorders = false;
            this.xrLabel3.ParentStyleUsing.UseFont = false;
            this.xrLabel3.ParentStyleUsing.UseForeColor = false;
            this.xrLabel3.Size = new System.Drawing.Size(212, 90);
            this.xrLabel3.Text = "Current Amount";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel2
            // 
            this.xrLabel2.BorderColor = System.Drawing.Color.Black;
            this.xrLabel2.Dpi = 254F;
            this.xrLabel2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.xrLabel2.ForeColor = System.Drawing.Color.Blue;
            this.xrLabel2.Location = new System.Drawing.Point(614, 85);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel2.ParentStyleUsing.UseBorders = false;
            this.xrLabel2.ParentStyleUsing.UseFont = false;
            this.xrLabel2.ParentStyleUsing.UseForeColor = false;
            this.xrLabel2.Size = new System.Drawing.Size(212, 90);
            this.xrLabel2.Text = "Opening Balance";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.BorderColor = System.Drawing.Color.Black;
            this.xrLabel1.Dpi = 254F;
            this.xrLabel1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.xrLabel1.ForeColor = System.Drawing.Color.Blue;
            this.xrLabel1.Location = new System.Drawing.Point(169, 85);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel1.ParentStyleUsing.UseBorders = false;
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            this.xrLabel1.ParentStyleUsing.UseForeColor = false;
            this.xrLabel1.Size = new System.Drawing.Size(445, 90);
            this.xrLabel1.Text = "Name";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel12
            // 
            this.xrLabel12.BorderColor = System.Drawing.Color.Black;
            this.xrLabel12.Dpi = 254F;
            this.xrLabel12.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.xrLabel12.ForeColor = System.Drawing.Color.Blue;
            this.xrLabel12.Location = new System.Drawing.Point(0, 85);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel12.ParentStyleUsing.UseBorders = false;
            this.xrLabel12.ParentStyleUsing.UseFont = false;
            this.xrLabel12.ParentStyleUsing.UseForeColor = false;
            this.xrLabel12.Size = new System.Drawing.Size(169, 90);
            this.xrLabel12.Text = "Code";
            this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel_ReportTitle
            // 
            this.xrLabel_ReportTitle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.xrLabel_ReportTitle.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel_ReportTitle.BorderWidth = 2;
            this.xrLabel_ReportTitle.Dpi = 254F;
            this.xrLabel_ReportTitle.Font = new System.Drawing.Font("Verdana", 14.25F);
            this.xrLabel_ReportTitle.ForeColor = System.Drawing.Color.Navy;
            this.xrLabel_ReportTitle.Location = new System.Drawing.Point(0, 0);
            this.xrLabel_ReportTitle.Name = "xrLabel_ReportTitle";
            this.xrLabel_ReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_ReportTitle.ParentStyleUsing.UseBorderColor = false;
            this.xrLabel_ReportTitle.ParentStyleUsing.UseBorders = false;
            this.xrLabel_ReportTitle.ParentStyleUsing.UseBorderWidth = false;
            this.xrLabel_ReportTitle.ParentStyleUsing.UseFont = false;
            this.xrLabel_ReportTitle.ParentStyleUsing.UseForeColor = false;
            this.xrLabel_ReportTitle.Size = new System.Drawing.Size(1884, 69);
            this.xrLabel_ReportTitle.Text = "Trial Balance Report";
            this.xrLabel_ReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1,
            this.xrLabel_FooterTitle,
            this.xrPageInfo2});
            this.PageFooter.Dpi = 254F;
            this.PageFooter.Height = 71;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.BorderColor = System.Drawing.Color.Black;
            this.xrPageInfo1.Dpi = 254F;
            this.xrPageInfo1.Format = "Page {0} / {1}";
            this.xrPageInfo1.Location = new System.Drawing.Point(1334, 0);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrPageInfo1.Size = new System.Drawing.Size(550, 64);
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_FooterTitle
            // 
            this.xrLabel_FooterTitle.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_FooterTitle.Dpi = 254F;
            this.xrLabel_FooterTitle.Location = new System.Drawing.Point(572, 0);
            this.xrLabel_FooterTitle.Name = "xrLabel_FooterTitle";
            this.xrLabel_FooterTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_FooterTitle.Size = new System.Drawing.Size(741, 64);
            this.xrLabel_FooterTitle.Text = "Trade Trial Balance Report";
            this.xrLabel_FooterTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.BorderColor = System.Drawing.Color.Black;
            this.xrPageInfo2.Dpi = 254F;
            this.xrPageInfo2.Format = "{0:dddd, dd MMMM yyyy HH:mm}";
            this.xrPageInfo2.Location = new System.Drawing.Point(0, 0);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrPageInfo2.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo2.Size = new System.Drawing.Size(550, 64);
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel_RF_OpeningBalance,
            this.xrLabel_RF_CurrentAmount,
            this.xrLabel_RF_Overdue30Days,
            this.xrLabel_RF_Overdue60Days,
            this.xrLabel_RF_Overdue90PlusDays,
            this.xrLabel_RF_ClosingBalance});
            this.ReportFooter.Dpi = 254F;
            this.ReportFooter.Height = 48;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabel_RF_OpeningBalance
            // 
            this.xrLabel_RF_OpeningBalance.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_RF_OpeningBalance.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel_RF_OpeningBalance.Dpi = 254F;
            this.xrLabel_RF_OpeningBalance.Location = new System.Drawing.Point(614, 0);
            this.xrLabel_RF_OpeningBalance.Name = "xrLabel_RF_OpeningBalance";
            this.xrLabel_RF_OpeningBalance.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_RF_OpeningBalance.ParentStyleUsing.UseBorders = false;
            this.xrLabel_RF_OpeningBalance.Size = new System.Drawing.Size(212, 42);
            xrSummary1.FormatString = "{0:n2}";
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabel_RF_OpeningBalance.Summary = xrSummary1;
            this.xrLabel_RF_OpeningBalance.Text = "xrLabel_DT_Code";
            this.xrLabel_RF_OpeningBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_RF_CurrentAmount
            // 
            this.xrLabel_RF_CurrentAmount.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_RF_CurrentAmount.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel_RF_CurrentAmount.Dpi = 254F;
            this.xrLabel_RF_CurrentAmount.Location = new System.Drawing.Point(826, 0);
            this.xrLabel_RF_CurrentAmount.Name = "xrLabel_RF_CurrentAmount";
            this.xrLabel_RF_CurrentAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_RF_CurrentAmount.ParentStyleUsing.UseBorders = false;
            this.xrLabel_RF_CurrentAmount.Size = new System.Drawing.Size(212, 42);
            xrSummary2.FormatString = "{0:n2}";
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabel_RF_CurrentAmount.Summary = xrSummary2;
            this.xrLabel_RF_CurrentAmount.Text = "xrLabel_DT_Code";
            this.xrLabel_RF_CurrentAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_RF_Overdue30Days
            // 
            this.xrLabel_RF_Overdue30Days.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_RF_Overdue30Days.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel_RF_Overdue30Days.Dpi = 254F;
            this.xrLabel_RF_Overdue30Days.Location = new System.Drawing.Point(1040, 0);
            this.xrLabel_RF_Overdue30Days.Name = "xrLabel_RF_Overdue30Days";
            this.xrLabel_RF_Overdue30Days.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_RF_Overdue30Days.ParentStyleUsing.UseBorders = false;
            this.xrLabel_RF_Overdue30Days.Size = new System.Drawing.Size(212, 42);
            xrSummary3.FormatString = "{0:n2}";
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabel_RF_Overdue30Days.Summary = xrSummary3;
            this.xrLabel_RF_Overdue30Days.Text = "xrLabel_DT_Code";
            this.xrLabel_RF_Overdue30Days.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_RF_Overdue60Days
            // 
            this.xrLabel_RF_Overdue60Days.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_RF_Overdue60Days.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel_RF_Overdue60Days.Dpi = 254F;
            this.xrLabel_RF_Overdue60Days.Location = new System.Drawing.Point(1254, 0);
            this.xrLabel_RF_Overdue60Days.Name = "xrLabel_RF_Overdue60Days";
            this.xrLabel_RF_Overdue60Days.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_RF_Overdue60Days.ParentStyleUsing.UseBorders = false;
            this.xrLabel_RF_Overdue60Days.Size = new System.Drawing.Size(212, 42);
            xrSummary4.FormatString = "{0:n2}";
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabel_RF_Overdue60Days.Summary = xrSummary4;
            this.xrLabel_RF_Overdue60Days.Text = "xrLabel_DT_Code";
            this.xrLabel_RF_Overdue60Days.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_RF_Overdue90PlusDays
            // 
            this.xrLabel_RF_Overdue90PlusDays.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_RF_Overdue90PlusDays.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel_RF_Overdue90PlusDays.Dpi = 254F;
            this.xrLabel_RF_Overdue90PlusDays.Location = new System.Drawing.Point(1466, 0);
            this.xrLabel_RF_Overdue90PlusDays.Name = "xrLabel_RF_Overdue90PlusDays";
            this.xrLabel_RF_Overdue90PlusDays.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_RF_Overdue90PlusDays.ParentStyleUsing.UseBorders = false;
            this.xrLabel_RF_Overdue90PlusDays.Size = new System.Drawing.Size(212, 42);
            xrSummary5.FormatString = "{0:n2}";
            xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabel_RF_Overdue90PlusDays.Summary = xrSummary5;
            this.xrLabel_RF_Overdue90PlusDays.Text = "xrLabel_DT_Code";
            this.xrLabel_RF_Overdue90PlusDays.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel_RF_ClosingBalance
            // 
            this.xrLabel_RF_ClosingBalance.BorderColor = System.Drawing.Color.Black;
            this.xrLabel_RF_ClosingBalance.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel_RF_ClosingBalance.Dpi = 254F;
            this.xrLabel_RF_ClosingBalance.Location = new System.Drawing.Point(1680, 0);
            this.xrLabel_RF_ClosingBalance.Name = "xrLabel_RF_ClosingBalance";
            this.xrLabel_RF_ClosingBalance.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel_RF_ClosingBalance.ParentStyleUsing.UseBorders = false;
            this.xrLabel_RF_ClosingBalance.Size = new System.Drawing.Size(212, 42);
            xrSummary6.FormatString = "{0:n2}";
            xrSummary6.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.xrLabel_RF_ClosingBalance.Summary = xrSummary6;
            this.xrLabel_RF_ClosingBalance.Text = "xrLabel_DT_Code";
            this.xrLabel_RF_ClosingBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // TradeTrialBalanceReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.ReportFooter});
            this.Dpi = 254F;
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
