/*
 * Lays out a fixed one-page report entirely in code, and no text is computed here. Each value
 * label has an expression binding that reads one named field of the report's data source just
 * before printing, such as DiskCapacity or DatabaseStatus. The top margin holds the title. The
 * bottom margin holds the user name, the date-time and a third page-info field. The detail band
 * stacks blue section headers, two dash-bordered panels of caption/value rows, and the connection
 * results.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;

namespace HizliSatis.HelpDesk.Reports
{
    /// <summary>
    /// Health Check rapor şablonu.
    /// </summary>
    public class HealthCheckReport : XtraReport
    {
        private IContainer components;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRPanel xrPanel1;
        private XRLabel xrLabel6;
        private XRLabel xrLabel5;
        private XRLabel xrLabel4;
        private XRLabel xrLabel3;
        private XRLabel xrLabel7;
        private XRLabel xrLabel8;
        private XRLabel xrLabel9;
        private XRLabel xrLabel10;
        private XRPanel xrPanel2;
        private XRLabel xrLabel11;
        private XRLabel xrLabel14;
        private XRLabel xrLabel15;
        private XRLabel xrLabel18;
        private XRLabel xrLabel19;
        private XRLabel xrLabel20;
        private XRLabel xrLabel12;
        private XRLabel xrLabel13;
        private XRLabel xrLabel16;
        private XRLabel xrLabel17;
        private XRLabel xrLabel21;
        private XRLabel xrLabel22;
        private XRLabel xrLabel38;
        private XRLabel xrLabel39;
        private XRLabel xrLabel36;
        private XRLabel xrLabel37;
        private XRLabel xrLabel34;
        private XRLabel xrLabel35;
        private XRLabel xrLabel33;
        private XRLabel xrLabel31;
        private XRLabel xrLabel32;
        private XRLabel xrLabel29;
        private XRLabel xrLabel30;
        private XRLabel xrLabel27;
        private XRLabel xrLabel28;
        private XRLabel xrLabel25;
        private XRLabel xrLabel26;
        private XRLabel xrLabel23;
        private XRLabel xrLabel24;
        private XRLabel xrLabel43;
        private XRLabel xrLabel44;
        private XRLabel xrLabel41;
        private XRLabel xrLabel42;
        private XRLabel xrLabel40;
        private XRLabel xrLabel45;
        private XRPageInfo xrPageInfo3;
        private XRPageInfo xrPageInfo2;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel56;
        private XRLabel xrLabel57;
        private XRLabel xrLabel54;
        private XRLabel xrLabel55;
        private XRLabel xrLabel52;
        private XRLabel xrLabel53;
        private XRLabel xrLabel50;
        private XRLabel xrLabel51;
        private XRLabel xrLabel48;
        private XRLabel xrLabel49;
        private XRLabel xrLabel46;
        private XRLabel xrLabel47;

        /// <summary>
        /// The whole layout exists once construction ends, and no control is created later.
        /// </summary>
        public HealthCheckReport()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions are absolute report units, and each caption/value pair shares one Y
        /// coordinate, so moving a row means moving both labels. Inside a panel a caption spans x
        /// 10 to 175.625, where its value starts, and a value width of 444.375 ends at 620 within
        /// the 630-wide panel. Rows placed directly in Detail shift by the panel's 10 offset
        /// instead.
        /// </summary>
        private void InitializeComponent()
        {
            TopMargin = new TopMarginBand();
            xrLabel1 = new XRLabel();
            BottomMargin = new BottomMarginBand();
            xrPageInfo3 = new XRPageInfo();
            xrPageInfo2 = new XRPageInfo();
            xrPageInfo1 = new XRPageInfo();
            Detail = new DetailBand();
            xrLabel56 = new XRLabel();
            xrLabel57 = new XRLabel();
            xrLabel54 = new XRLabel();
            xrLabel55 = new XRLabel();
            xrLabel52 = new XRLabel();
            xrLabel53 = new XRLabel();
            xrLabel50 = new XRLabel();
            xrLabel51 = new XRLabel();
            xrLabel48 = new XRLabel();
            xrLabel49 = new XRLabel();
            xrLabel46 = new XRLabel();
            xrLabel47 = new XRLabel();
            xrLabel45 = new XRLabel();
            xrPanel2 = new XRPanel();
            xrLabel43 = new XRLabel();
            xrLabel44 = new XRLabel();
            xrLabel41 = new XRLabel();
            xrLabel42 = new XRLabel();
            xrLabel40 = new XRLabel();
            xrLabel38 = new XRLabel();
            xrLabel39 = new XRLabel();
            xrLabel36 = new XRLabel();
            xrLabel37 = new XRLabel();
            xrLabel34 = new XRLabel();
            xrLabel35 = new XRLabel();
            xrLabel33 = new XRLabel();
            xrLabel31 = new XRLabel();
            xrLabel32 = new XRLabel();
            xrLabel29 = new XRLabel();
            xrLabel30 = new XRLabel();
            xrLabel27 = new XRLabel();
            xrLabel28 = new XRLabel();
            xrLabel25 = new XRLabel();
            xrLabel26 = new XRLabel();
            xrLabel23 = new XRLabel();
            xrLabel24 = new XRLabel();
            xrLabel22 = new XRLabel();
            xrLabel12 = new XRLabel();
            xrLabel13 = new XRLabel();
            xrLabel16 = new XRLabel();
            xrLabel17 = new XRLabel();
            xrLabel21 = new XRLabel();
            xrLabel20 = new XRLabel();
            xrLabel11 = new XRLabel();
            xrLabel14 = new XRLabel();
            xrLabel15 = new XRLabel();
            xrLabel18 = new XRLabel();
            xrLabel19 = new XRLabel();
            xrLabel2 = new XRLabel();
            xrPanel1 = new XRPanel();
            xrLabel4 = new XRLabel();
            xrLabel7 = new XRLabel();
            xrLabel8 = new XRLabel();
            xrLabel9 = new XRLabel();
            xrLabel10 = new XRLabel();
            xrLabel6 = new XRLabel();
            xrLabel5 = new XRLabel();
            xrLabel3 = new XRLabel();
            ((ISupportInitialize)this).BeginInit();
            //
            // TopMargin
            //
            TopMargin.Controls.AddRange(new XRControl[] { xrLabel1 });
            TopMargin.HeightF = 47.95833F;
            TopMargin.Name = "TopMargin";
            //
            // xrLabel1
            //
            xrLabel1.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 10.00001F);
            xrLabel1.Multiline = true;
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new SizeF(629.9999F, 31.33333F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "SİSTEM ÖZET DURUM RAPORU";
            xrLabel1.TextAlignment = TextAlignment.MiddleLeft;
            //
            // BottomMargin
            //
            BottomMargin.Controls.AddRange(new XRControl[] { xrPageInfo3, xrPageInfo2, xrPageInfo1 });
            BottomMargin.HeightF = 30.20833F;
            BottomMargin.Name = "BottomMargin";
            //
            // xrPageInfo3
            //
            xrPageInfo3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPageInfo3.Name = "xrPageInfo3";
            xrPageInfo3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo3.PageInfo = PageInfo.UserName;
            xrPageInfo3.SizeF = new SizeF(100F, 23F);
            xrPageInfo3.StylePriority.UseTextAlignment = false;
            xrPageInfo3.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrPageInfo2
            //
            xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(474.7914F, 0F);
            xrPageInfo2.Name = "xrPageInfo2";
            xrPageInfo2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo2.PageInfo = PageInfo.DateTime;
            xrPageInfo2.SizeF = new SizeF(155.2083F, 23F);
            xrPageInfo2.StylePriority.UseTextAlignment = false;
            xrPageInfo2.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrPageInfo1
            //
            xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(279.9997F, 0F);
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrPageInfo1.SizeF = new SizeF(41.66669F, 23F);
            xrPageInfo1.StylePriority.UseTextAlignment = false;
            xrPageInfo1.TextAlignment = TextAlignment.MiddleCenter;
            //
            // Detail
            //
            Detail.Controls.AddRange(new XRControl[] {
                xrLabel56, xrLabel57, xrLabel54, xrLabel55, xrLabel52, xrLabel53, xrLabel50, xrLabel51,
                xrLabel48, xrLabel49, xrLabel46, xrLabel47, xrLabel45, xrPanel2, xrLabel19, xrLabel2, xrPanel1 });
            Detail.HeightF = 923.7917F;
            Detail.Name = "Detail";
            //
            // xrLabel56
            //
            xrLabel56.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel56.Borders = BorderSide.None;
            xrLabel56.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel56.LocationFloat = new DevExpress.Utils.PointFloat(10.00067F, 896.0417F);
            xrLabel56.Multiline = true;
            xrLabel56.Name = "xrLabel56";
            xrLabel56.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel56.SizeF = new SizeF(175.6247F, 16.75F);
            xrLabel56.StylePriority.UseBorderDashStyle = false;
            xrLabel56.StylePriority.UseBorders = false;
            xrLabel56.StylePriority.UseFont = false;
            xrLabel56.StylePriority.UseTextAlignment = false;
            xrLabel56.Text = "Veritabanı Durumu :";
            xrLabel56.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel57
            //
            xrLabel57.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel57.Borders = BorderSide.None;
            xrLabel57.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[DatabaseStatus]") });
            xrLabel57.Font = new DXFont("Arial", 9.75F);
            xrLabel57.LocationFloat = new DevExpress.Utils.PointFloat(185.6252F, 896.0417F);
            xrLabel57.Multiline = true;
            xrLabel57.Name = "xrLabel57";
            xrLabel57.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel57.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel57.StylePriority.UseBorderDashStyle = false;
            xrLabel57.StylePriority.UseBorders = false;
            xrLabel57.StylePriority.UseFont = false;
            xrLabel57.StylePriority.UseTextAlignment = false;
            xrLabel57.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel54
            //
            xrLabel54.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel54.Borders = BorderSide.None;
            xrLabel54.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[SyncStatus]") });
            xrLabel54.Font = new DXFont("Arial", 9.75F);
            xrLabel54.LocationFloat = new DevExpress.Utils.PointFloat(185.6246F, 872.5001F);
            xrLabel54.Multiline = true;
            xrLabel54.Name = "xrLabel54";
            xrLabel54.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel54.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel54.StylePriority.UseBorderDashStyle = false;
            xrLabel54.StylePriority.UseBorders = false;
            xrLabel54.StylePriority.UseFont = false;
            xrLabel54.StylePriority.UseTextAlignment = false;
            xrLabel54.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel55
            //
            xrLabel55.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel55.Borders = BorderSide.None;
            xrLabel55.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel55.LocationFloat = new DevExpress.Utils.PointFloat(10.00013F, 872.5001F);
            xrLabel55.Multiline = true;
            xrLabel55.Name = "xrLabel55";
            xrLabel55.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel55.SizeF = new SizeF(175.6247F, 16.75F);
            xrLabel55.StylePriority.UseBorderDashStyle = false;
            xrLabel55.StylePriority.UseBorders = false;
            xrLabel55.StylePriority.UseFont = false;
            xrLabel55.StylePriority.UseTextAlignment = false;
            xrLabel55.Text = "Senkronizasyon Durumu :";
            xrLabel55.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel52
            //
            xrLabel52.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel52.Borders = BorderSide.None;
            xrLabel52.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(19.99992F, 848.4167F);
            xrLabel52.Multiline = true;
            xrLabel52.Name = "xrLabel52";
            xrLabel52.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel52.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel52.StylePriority.UseBorderDashStyle = false;
            xrLabel52.StylePriority.UseBorders = false;
            xrLabel52.StylePriority.UseFont = false;
            xrLabel52.StylePriority.UseTextAlignment = false;
            xrLabel52.Text = "Data Servis Bağlantısı :";
            xrLabel52.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel53
            //
            xrLabel53.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel53.Borders = BorderSide.None;
            xrLabel53.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[DataServiceStatus]") });
            xrLabel53.Font = new DXFont("Arial", 9.75F);
            xrLabel53.LocationFloat = new DevExpress.Utils.PointFloat(185.6246F, 848.4167F);
            xrLabel53.Multiline = true;
            xrLabel53.Name = "xrLabel53";
            xrLabel53.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel53.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel53.StylePriority.UseBorderDashStyle = false;
            xrLabel53.StylePriority.UseBorders = false;
            xrLabel53.StylePriority.UseFont = false;
            xrLabel53.StylePriority.UseTextAlignment = false;
            xrLabel53.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel50
            //
            xrLabel50.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel50.Borders = BorderSide.None;
            xrLabel50.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[ScaleStatus]") });
            xrLabel50.Font = new DXFont("Arial", 9.75F);
            xrLabel50.LocationFloat = new DevExpress.Utils.PointFloat(185.6251F, 804.7917F);
            xrLabel50.Multiline = true;
            xrLabel50.Name = "xrLabel50";
            xrLabel50.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel50.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel50.StylePriority.UseBorderDashStyle = false;
            xrLabel50.StylePriority.UseBorders = false;
            xrLabel50.StylePriority.UseFont = false;
            xrLabel50.StylePriority.UseTextAlignment = false;
            xrLabel50.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel51
            //
            xrLabel51.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel51.Borders = BorderSide.None;
            xrLabel51.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel51.LocationFloat = new DevExpress.Utils.PointFloat(20.00043F, 804.7917F);
            xrLabel51.Multiline = true;
            xrLabel51.Name = "xrLabel51";
            xrLabel51.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel51.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel51.StylePriority.UseBorderDashStyle = false;
            xrLabel51.StylePriority.UseBorders = false;
            xrLabel51.StylePriority.UseFont = false;
            xrLabel51.StylePriority.UseTextAlignment = false;
            xrLabel51.Text = "Terazi Bağlantısı :";
            xrLabel51.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel48
            //
            xrLabel48.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel48.Borders = BorderSide.None;
            xrLabel48.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[ServerStatus]") });
            xrLabel48.Font = new DXFont("Arial", 9.75F);
            xrLabel48.LocationFloat = new DevExpress.Utils.PointFloat(185.6246F, 826.5418F);
            xrLabel48.Multiline = true;
            xrLabel48.Name = "xrLabel48";
            xrLabel48.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel48.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel48.StylePriority.UseBorderDashStyle = false;
            xrLabel48.StylePriority.UseBorders = false;
            xrLabel48.StylePriority.UseFont = false;
            xrLabel48.StylePriority.UseTextAlignment = false;
            xrLabel48.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel49
            //
            xrLabel49.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel49.Borders = BorderSide.None;
            xrLabel49.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel49.LocationFloat = new DevExpress.Utils.PointFloat(19.99992F, 826.5418F);
            xrLabel49.Multiline = true;
            xrLabel49.Name = "xrLabel49";
            xrLabel49.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel49.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel49.StylePriority.UseBorderDashStyle = false;
            xrLabel49.StylePriority.UseBorders = false;
            xrLabel49.StylePriority.UseFont = false;
            xrLabel49.StylePriority.UseTextAlignment = false;
            xrLabel49.Text = "Sunucu İletişim :";
            xrLabel49.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel46
            //
            xrLabel46.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel46.Borders = BorderSide.None;
            xrLabel46.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel46.LocationFloat = new DevExpress.Utils.PointFloat(20.0003F, 780.8334F);
            xrLabel46.Multiline = true;
            xrLabel46.Name = "xrLabel46";
            xrLabel46.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel46.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel46.StylePriority.UseBorderDashStyle = false;
            xrLabel46.StylePriority.UseBorders = false;
            xrLabel46.StylePriority.UseFont = false;
            xrLabel46.StylePriority.UseTextAlignment = false;
            xrLabel46.Text = "Yazarkasa Bağlantısı :";
            xrLabel46.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel47
            //
            xrLabel47.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel47.Borders = BorderSide.None;
            xrLabel47.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CashDrawerStatus]") });
            xrLabel47.Font = new DXFont("Arial", 9.75F);
            xrLabel47.LocationFloat = new DevExpress.Utils.PointFloat(185.625F, 780.8334F);
            xrLabel47.Multiline = true;
            xrLabel47.Name = "xrLabel47";
            xrLabel47.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel47.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel47.StylePriority.UseBorderDashStyle = false;
            xrLabel47.StylePriority.UseBorders = false;
            xrLabel47.StylePriority.UseFont = false;
            xrLabel47.StylePriority.UseTextAlignment = false;
            xrLabel47.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel45
            //
            xrLabel45.BackColor = Color.DeepSkyBlue;
            xrLabel45.BorderDashStyle = BorderDashStyle.Dash;
            xrLabel45.Borders = BorderSide.None;
            xrLabel45.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel45.ForeColor = Color.White;
            xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(10.00013F, 734.0417F);
            xrLabel45.Multiline = true;
            xrLabel45.Name = "xrLabel45";
            xrLabel45.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel45.SizeF = new SizeF(629.9999F, 31.33333F);
            xrLabel45.StylePriority.UseBackColor = false;
            xrLabel45.StylePriority.UseBorderDashStyle = false;
            xrLabel45.StylePriority.UseBorders = false;
            xrLabel45.StylePriority.UseFont = false;
            xrLabel45.StylePriority.UseForeColor = false;
            xrLabel45.StylePriority.UseTextAlignment = false;
            xrLabel45.Text = "İşlem Sonuçları";
            xrLabel45.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrPanel2
            //
            xrPanel2.BorderDashStyle = BorderDashStyle.Dash;
            xrPanel2.Borders = BorderSide.Bottom;
            xrPanel2.Controls.AddRange(new XRControl[] {
                xrLabel43, xrLabel44, xrLabel41, xrLabel42, xrLabel40, xrLabel38, xrLabel39, xrLabel36,
                xrLabel37, xrLabel34, xrLabel35, xrLabel33, xrLabel31, xrLabel32, xrLabel29, xrLabel30,
                xrLabel27, xrLabel28, xrLabel25, xrLabel26, xrLabel23, xrLabel24, xrLabel22, xrLabel12,
                xrLabel13, xrLabel16, xrLabel17, xrLabel21, xrLabel20, xrLabel11, xrLabel14, xrLabel15,
                xrLabel18 });
            xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 204.25F);
            xrPanel2.Name = "xrPanel2";
            xrPanel2.SizeF = new SizeF(629.9999F, 518.75F);
            xrPanel2.StylePriority.UseBorderDashStyle = false;
            xrPanel2.StylePriority.UseBorders = false;
            //
            // xrLabel43
            //
            xrLabel43.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel43.Borders = BorderSide.None;
            xrLabel43.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel43.LocationFloat = new DevExpress.Utils.PointFloat(10.0002F, 490.1251F);
            xrLabel43.Multiline = true;
            xrLabel43.Name = "xrLabel43";
            xrLabel43.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel43.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel43.StylePriority.UseBorderDashStyle = false;
            xrLabel43.StylePriority.UseBorders = false;
            xrLabel43.StylePriority.UseFont = false;
            xrLabel43.StylePriority.UseTextAlignment = false;
            xrLabel43.Text = "Dövizli İşlemler Aktif :";
            xrLabel43.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel44
            //
            xrLabel44.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel44.Borders = BorderSide.None;
            xrLabel44.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[ExchangeIsActive]") });
            xrLabel44.Font = new DXFont("Arial", 9.75F);
            xrLabel44.LocationFloat = new DevExpress.Utils.PointFloat(175.6249F, 490.1251F);
            xrLabel44.Multiline = true;
            xrLabel44.Name = "xrLabel44";
            xrLabel44.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel44.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel44.StylePriority.UseBorderDashStyle = false;
            xrLabel44.StylePriority.UseBorders = false;
            xrLabel44.StylePriority.UseFont = false;
            xrLabel44.StylePriority.UseTextAlignment = false;
            xrLabel44.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel41
            //
            xrLabel41.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel41.Borders = BorderSide.None;
            xrLabel41.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel41.LocationFloat = new DevExpress.Utils.PointFloat(10.0002F, 464.0834F);
            xrLabel41.Multiline = true;
            xrLabel41.Name = "xrLabel41";
            xrLabel41.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel41.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel41.StylePriority.UseBorderDashStyle = false;
            xrLabel41.StylePriority.UseBorders = false;
            xrLabel41.StylePriority.UseFont = false;
            xrLabel41.StylePriority.UseTextAlignment = false;
            xrLabel41.Text = "Veri Güncelleme Süresi :";
            xrLabel41.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel42
            //
            xrLabel42.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel42.Borders = BorderSide.None;
            xrLabel42.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[SyncTime]") });
            xrLabel42.Font = new DXFont("Arial", 9.75F);
            xrLabel42.LocationFloat = new DevExpress.Utils.PointFloat(175.6249F, 464.0834F);
            xrLabel42.Multiline = true;
            xrLabel42.Name = "xrLabel42";
            xrLabel42.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel42.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel42.StylePriority.UseBorderDashStyle = false;
            xrLabel42.StylePriority.UseBorders = false;
            xrLabel42.StylePriority.UseFont = false;
            xrLabel42.StylePriority.UseTextAlignment = false;
            xrLabel42.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel40
            //
            xrLabel40.BackColor = Color.WhiteSmoke;
            xrLabel40.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel40.Borders = BorderSide.Bottom;
            xrLabel40.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel40.LocationFloat = new DevExpress.Utils.PointFloat(9.999818F, 432.5001F);
            xrLabel40.Multiline = true;
            xrLabel40.Name = "xrLabel40";
            xrLabel40.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel40.SizeF = new SizeF(609.9999F, 20.91666F);
            xrLabel40.StylePriority.UseBackColor = false;
            xrLabel40.StylePriority.UseBorderDashStyle = false;
            xrLabel40.StylePriority.UseBorders = false;
            xrLabel40.StylePriority.UseFont = false;
            xrLabel40.StylePriority.UseTextAlignment = false;
            xrLabel40.Text = "Genel Ayarlar";
            xrLabel40.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel38
            //
            xrLabel38.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel38.Borders = BorderSide.None;
            xrLabel38.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(10.0002F, 398.4584F);
            xrLabel38.Multiline = true;
            xrLabel38.Name = "xrLabel38";
            xrLabel38.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel38.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel38.StylePriority.UseBorderDashStyle = false;
            xrLabel38.StylePriority.UseBorders = false;
            xrLabel38.StylePriority.UseFont = false;
            xrLabel38.StylePriority.UseTextAlignment = false;
            xrLabel38.Text = "Terazi Dosya Yolu :";
            xrLabel38.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel39
            //
            xrLabel39.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel39.Borders = BorderSide.None;
            xrLabel39.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[ScaleFilePath]") });
            xrLabel39.Font = new DXFont("Arial", 9.75F);
            xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(175.6249F, 398.4584F);
            xrLabel39.Multiline = true;
            xrLabel39.Name = "xrLabel39";
            xrLabel39.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel39.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel39.StylePriority.UseBorderDashStyle = false;
            xrLabel39.StylePriority.UseBorders = false;
            xrLabel39.StylePriority.UseFont = false;
            xrLabel39.StylePriority.UseTextAlignment = false;
            xrLabel39.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel36
            //
            xrLabel36.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel36.Borders = BorderSide.None;
            xrLabel36.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel36.LocationFloat = new DevExpress.Utils.PointFloat(9.999818F, 376.5834F);
            xrLabel36.Multiline = true;
            xrLabel36.Name = "xrLabel36";
            xrLabel36.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel36.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel36.StylePriority.UseBorderDashStyle = false;
            xrLabel36.StylePriority.UseBorders = false;
            xrLabel36.StylePriority.UseFont = false;
            xrLabel36.StylePriority.UseTextAlignment = false;
            xrLabel36.Text = "Terazi Com Port :";
            xrLabel36.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel37
            //
            xrLabel37.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel37.Borders = BorderSide.None;
            xrLabel37.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[ScaleComPort]") });
            xrLabel37.Font = new DXFont("Arial", 9.75F);
            xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(175.6245F, 376.5834F);
            xrLabel37.Multiline = true;
            xrLabel37.Name = "xrLabel37";
            xrLabel37.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel37.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel37.StylePriority.UseBorderDashStyle = false;
            xrLabel37.StylePriority.UseBorders = false;
            xrLabel37.StylePriority.UseFont = false;
            xrLabel37.StylePriority.UseTextAlignment = false;
            xrLabel37.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel34
            //
            xrLabel34.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel34.Borders = BorderSide.None;
            xrLabel34.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel34.LocationFloat = new DevExpress.Utils.PointFloat(10.0002F, 353.6667F);
            xrLabel34.Multiline = true;
            xrLabel34.Name = "xrLabel34";
            xrLabel34.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel34.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel34.StylePriority.UseBorderDashStyle = false;
            xrLabel34.StylePriority.UseBorders = false;
            xrLabel34.StylePriority.UseFont = false;
            xrLabel34.StylePriority.UseTextAlignment = false;
            xrLabel34.Text = "Terazi Modeli :";
            xrLabel34.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel35
            //
            xrLabel35.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel35.Borders = BorderSide.None;
            xrLabel35.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[ScaleModel]") });
            xrLabel35.Font = new DXFont("Arial", 9.75F);
            xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(175.6249F, 353.6667F);
            xrLabel35.Multiline = true;
            xrLabel35.Name = "xrLabel35";
            xrLabel35.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel35.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel35.StylePriority.UseBorderDashStyle = false;
            xrLabel35.StylePriority.UseBorders = false;
            xrLabel35.StylePriority.UseFont = false;
            xrLabel35.StylePriority.UseTextAlignment = false;
            xrLabel35.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel33
            //
            xrLabel33.BackColor = Color.WhiteSmoke;
            xrLabel33.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel33.Borders = BorderSide.Bottom;
            xrLabel33.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(9.999818F, 322.0834F);
            xrLabel33.Multiline = true;
            xrLabel33.Name = "xrLabel33";
            xrLabel33.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel33.SizeF = new SizeF(609.9999F, 20.91666F);
            xrLabel33.StylePriority.UseBackColor = false;
            xrLabel33.StylePriority.UseBorderDashStyle = false;
            xrLabel33.StylePriority.UseBorders = false;
            xrLabel33.StylePriority.UseFont = false;
            xrLabel33.StylePriority.UseTextAlignment = false;
            xrLabel33.Text = "Terazi Ayarları";
            xrLabel33.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel31
            //
            xrLabel31.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel31.Borders = BorderSide.None;
            xrLabel31.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 295.3334F);
            xrLabel31.Multiline = true;
            xrLabel31.Name = "xrLabel31";
            xrLabel31.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel31.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel31.StylePriority.UseBorderDashStyle = false;
            xrLabel31.StylePriority.UseBorders = false;
            xrLabel31.StylePriority.UseFont = false;
            xrLabel31.StylePriority.UseTextAlignment = false;
            xrLabel31.Text = "Çekmece Portu :";
            xrLabel31.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel32
            //
            xrLabel32.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel32.Borders = BorderSide.None;
            xrLabel32.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[DrawerPort]") });
            xrLabel32.Font = new DXFont("Arial", 9.75F);
            xrLabel32.LocationFloat = new DevExpress.Utils.PointFloat(175.6247F, 295.3334F);
            xrLabel32.Multiline = true;
            xrLabel32.Name = "xrLabel32";
            xrLabel32.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel32.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel32.StylePriority.UseBorderDashStyle = false;
            xrLabel32.StylePriority.UseBorders = false;
            xrLabel32.StylePriority.UseFont = false;
            xrLabel32.StylePriority.UseTextAlignment = false;
            xrLabel32.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel29
            //
            xrLabel29.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel29.Borders = BorderSide.None;
            xrLabel29.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 273.2917F);
            xrLabel29.Multiline = true;
            xrLabel29.Name = "xrLabel29";
            xrLabel29.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel29.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel29.StylePriority.UseBorderDashStyle = false;
            xrLabel29.StylePriority.UseBorders = false;
            xrLabel29.StylePriority.UseFont = false;
            xrLabel29.StylePriority.UseTextAlignment = false;
            xrLabel29.Text = "Yazarkasa Fiscal Id :";
            xrLabel29.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel30
            //
            xrLabel30.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel30.Borders = BorderSide.None;
            xrLabel30.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CashDrawerFiscalId]") });
            xrLabel30.Font = new DXFont("Arial", 9.75F);
            xrLabel30.LocationFloat = new DevExpress.Utils.PointFloat(175.6248F, 273.2917F);
            xrLabel30.Multiline = true;
            xrLabel30.Name = "xrLabel30";
            xrLabel30.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel30.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel30.StylePriority.UseBorderDashStyle = false;
            xrLabel30.StylePriority.UseBorders = false;
            xrLabel30.StylePriority.UseFont = false;
            xrLabel30.StylePriority.UseTextAlignment = false;
            xrLabel30.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel27
            //
            xrLabel27.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel27.Borders = BorderSide.None;
            xrLabel27.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 250.2084F);
            xrLabel27.Multiline = true;
            xrLabel27.Name = "xrLabel27";
            xrLabel27.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel27.SizeF = new SizeF(165.6252F, 16.75F);
            xrLabel27.StylePriority.UseBorderDashStyle = false;
            xrLabel27.StylePriority.UseBorders = false;
            xrLabel27.StylePriority.UseFont = false;
            xrLabel27.StylePriority.UseTextAlignment = false;
            xrLabel27.Text = "Yazarkasa Ip Adresi :";
            xrLabel27.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel28
            //
            xrLabel28.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel28.Borders = BorderSide.None;
            xrLabel28.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CashDrawerIpAddress]") });
            xrLabel28.Font = new DXFont("Arial", 9.75F);
            xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 250.2083F);
            xrLabel28.Multiline = true;
            xrLabel28.Name = "xrLabel28";
            xrLabel28.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel28.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel28.StylePriority.UseBorderDashStyle = false;
            xrLabel28.StylePriority.UseBorders = false;
            xrLabel28.StylePriority.UseFont = false;
            xrLabel28.StylePriority.UseTextAlignment = false;
            xrLabel28.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel25
            //
            xrLabel25.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel25.Borders = BorderSide.None;
            xrLabel25.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(9.999818F, 227.4583F);
            xrLabel25.Multiline = true;
            xrLabel25.Name = "xrLabel25";
            xrLabel25.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel25.SizeF = new SizeF(165.6252F, 16.75F);
            xrLabel25.StylePriority.UseBorderDashStyle = false;
            xrLabel25.StylePriority.UseBorders = false;
            xrLabel25.StylePriority.UseFont = false;
            xrLabel25.StylePriority.UseTextAlignment = false;
            xrLabel25.Text = "Yazarkasa Com Port :";
            xrLabel25.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel26
            //
            xrLabel26.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel26.Borders = BorderSide.None;
            xrLabel26.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CashDrawerComPort]") });
            xrLabel26.Font = new DXFont("Arial", 9.75F);
            xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 227.4583F);
            xrLabel26.Multiline = true;
            xrLabel26.Name = "xrLabel26";
            xrLabel26.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel26.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel26.StylePriority.UseBorderDashStyle = false;
            xrLabel26.StylePriority.UseBorders = false;
            xrLabel26.StylePriority.UseFont = false;
            xrLabel26.StylePriority.UseTextAlignment = false;
            xrLabel26.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel23
            //
            xrLabel23.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel23.Borders = BorderSide.None;
            xrLabel23.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 206.625F);
            xrLabel23.Multiline = true;
            xrLabel23.Name = "xrLabel23";
            xrLabel23.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel23.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel23.StylePriority.UseBorderDashStyle = false;
            xrLabel23.StylePriority.UseBorders = false;
            xrLabel23.StylePriority.UseFont = false;
            xrLabel23.StylePriority.UseTextAlignment = false;
            xrLabel23.Text = "Yazarkasa Modeli :";
            xrLabel23.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel24
            //
            xrLabel24.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel24.Borders = BorderSide.None;
            xrLabel24.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[CashDrawerModel]") });
            xrLabel24.Font = new DXFont("Arial", 9.75F);
            xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 206.625F);
            xrLabel24.Multiline = true;
            xrLabel24.Name = "xrLabel24";
            xrLabel24.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel24.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel24.StylePriority.UseBorderDashStyle = false;
            xrLabel24.StylePriority.UseBorders = false;
            xrLabel24.StylePriority.UseFont = false;
            xrLabel24.StylePriority.UseTextAlignment = false;
            xrLabel24.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel22
            //
            xrLabel22.BackColor = Color.WhiteSmoke;
            xrLabel22.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel22.Borders = BorderSide.Bottom;
            xrLabel22.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel22.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 175.2084F);
            xrLabel22.Multiline = true;
            xrLabel22.Name = "xrLabel22";
            xrLabel22.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel22.SizeF = new SizeF(609.9999F, 20.91666F);
            xrLabel22.StylePriority.UseBackColor = false;
            xrLabel22.StylePriority.UseBorderDashStyle = false;
            xrLabel22.StylePriority.UseBorders = false;
            xrLabel22.StylePriority.UseFont = false;
            xrLabel22.StylePriority.UseTextAlignment = false;
            xrLabel22.Text = "Yazarkasa Ayarları";
            xrLabel22.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel12
            //
            xrLabel12.BackColor = Color.WhiteSmoke;
            xrLabel12.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel12.Borders = BorderSide.Bottom;
            xrLabel12.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 92.29166F);
            xrLabel12.Multiline = true;
            xrLabel12.Name = "xrLabel12";
            xrLabel12.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel12.SizeF = new SizeF(609.9999F, 20.91666F);
            xrLabel12.StylePriority.UseBackColor = false;
            xrLabel12.StylePriority.UseBorderDashStyle = false;
            xrLabel12.StylePriority.UseBorders = false;
            xrLabel12.StylePriority.UseFont = false;
            xrLabel12.StylePriority.UseTextAlignment = false;
            xrLabel12.Text = "Etiket Yazıcı Ayarları";
            xrLabel12.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel13
            //
            xrLabel13.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel13.Borders = BorderSide.None;
            xrLabel13.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 144.9861F);
            xrLabel13.Multiline = true;
            xrLabel13.Name = "xrLabel13";
            xrLabel13.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel13.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel13.StylePriority.UseBorderDashStyle = false;
            xrLabel13.StylePriority.UseBorders = false;
            xrLabel13.StylePriority.UseFont = false;
            xrLabel13.StylePriority.UseTextAlignment = false;
            xrLabel13.Text = "Alt Satıra Geçme Sınırı :";
            xrLabel13.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel16
            //
            xrLabel16.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel16.Borders = BorderSide.None;
            xrLabel16.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[LabelPrinterRowCount]") });
            xrLabel16.Font = new DXFont("Arial", 9.75F);
            xrLabel16.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 144.9861F);
            xrLabel16.Multiline = true;
            xrLabel16.Name = "xrLabel16";
            xrLabel16.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel16.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel16.StylePriority.UseBorderDashStyle = false;
            xrLabel16.StylePriority.UseBorders = false;
            xrLabel16.StylePriority.UseFont = false;
            xrLabel16.StylePriority.UseTextAlignment = false;
            xrLabel16.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel17
            //
            xrLabel17.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel17.Borders = BorderSide.None;
            xrLabel17.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[LabelPrinterIsRollPaper]") });
            xrLabel17.Font = new DXFont("Arial", 9.75F);
            xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 123.2917F);
            xrLabel17.Multiline = true;
            xrLabel17.Name = "xrLabel17";
            xrLabel17.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel17.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel17.StylePriority.UseBorderDashStyle = false;
            xrLabel17.StylePriority.UseBorders = false;
            xrLabel17.StylePriority.UseFont = false;
            xrLabel17.StylePriority.UseTextAlignment = false;
            xrLabel17.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel21
            //
            xrLabel21.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel21.Borders = BorderSide.None;
            xrLabel21.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel21.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 123.2917F);
            xrLabel21.Multiline = true;
            xrLabel21.Name = "xrLabel21";
            xrLabel21.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel21.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel21.StylePriority.UseBorderDashStyle = false;
            xrLabel21.StylePriority.UseBorders = false;
            xrLabel21.StylePriority.UseFont = false;
            xrLabel21.StylePriority.UseTextAlignment = false;
            xrLabel21.Text = "Sürekli Kağıt :";
            xrLabel21.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel20
            //
            xrLabel20.BackColor = Color.WhiteSmoke;
            xrLabel20.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel20.Borders = BorderSide.Bottom;
            xrLabel20.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 9.999969F);
            xrLabel20.Multiline = true;
            xrLabel20.Name = "xrLabel20";
            xrLabel20.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel20.SizeF = new SizeF(609.9999F, 20.91666F);
            xrLabel20.StylePriority.UseBackColor = false;
            xrLabel20.StylePriority.UseBorderDashStyle = false;
            xrLabel20.StylePriority.UseBorders = false;
            xrLabel20.StylePriority.UseFont = false;
            xrLabel20.StylePriority.UseTextAlignment = false;
            xrLabel20.Text = "Yazıcı Ayarları";
            xrLabel20.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel11
            //
            xrLabel11.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel11.Borders = BorderSide.None;
            xrLabel11.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 62.6944F);
            xrLabel11.Multiline = true;
            xrLabel11.Name = "xrLabel11";
            xrLabel11.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel11.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel11.StylePriority.UseBorderDashStyle = false;
            xrLabel11.StylePriority.UseBorders = false;
            xrLabel11.StylePriority.UseFont = false;
            xrLabel11.StylePriority.UseTextAlignment = false;
            xrLabel11.Text = "Alt Satıra Geçme Sınırı :";
            xrLabel11.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel14
            //
            xrLabel14.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel14.Borders = BorderSide.None;
            xrLabel14.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PrinterRowCount]") });
            xrLabel14.Font = new DXFont("Arial", 9.75F);
            xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 62.69443F);
            xrLabel14.Multiline = true;
            xrLabel14.Name = "xrLabel14";
            xrLabel14.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel14.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel14.StylePriority.UseBorderDashStyle = false;
            xrLabel14.StylePriority.UseBorders = false;
            xrLabel14.StylePriority.UseFont = false;
            xrLabel14.StylePriority.UseTextAlignment = false;
            xrLabel14.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel15
            //
            xrLabel15.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel15.Borders = BorderSide.None;
            xrLabel15.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[PrinterIsRollPaper]") });
            xrLabel15.Font = new DXFont("Arial", 9.75F);
            xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 40.99998F);
            xrLabel15.Multiline = true;
            xrLabel15.Name = "xrLabel15";
            xrLabel15.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel15.SizeF = new SizeF(444.375F, 16.75002F);
            xrLabel15.StylePriority.UseBorderDashStyle = false;
            xrLabel15.StylePriority.UseBorders = false;
            xrLabel15.StylePriority.UseFont = false;
            xrLabel15.StylePriority.UseTextAlignment = false;
            xrLabel15.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel18
            //
            xrLabel18.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel18.Borders = BorderSide.None;
            xrLabel18.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 40.99999F);
            xrLabel18.Multiline = true;
            xrLabel18.Name = "xrLabel18";
            xrLabel18.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel18.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel18.StylePriority.UseBorderDashStyle = false;
            xrLabel18.StylePriority.UseBorders = false;
            xrLabel18.StylePriority.UseFont = false;
            xrLabel18.StylePriority.UseTextAlignment = false;
            xrLabel18.Text = "Sürekli Kağıt :";
            xrLabel18.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel19
            //
            xrLabel19.BackColor = Color.DeepSkyBlue;
            xrLabel19.BorderDashStyle = BorderDashStyle.Dash;
            xrLabel19.Borders = BorderSide.None;
            xrLabel19.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel19.ForeColor = Color.White;
            xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 167.9167F);
            xrLabel19.Multiline = true;
            xrLabel19.Name = "xrLabel19";
            xrLabel19.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel19.SizeF = new SizeF(629.9999F, 31.33333F);
            xrLabel19.StylePriority.UseBackColor = false;
            xrLabel19.StylePriority.UseBorderDashStyle = false;
            xrLabel19.StylePriority.UseBorders = false;
            xrLabel19.StylePriority.UseFont = false;
            xrLabel19.StylePriority.UseForeColor = false;
            xrLabel19.StylePriority.UseTextAlignment = false;
            xrLabel19.Text = "Program Tercihleri";
            xrLabel19.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel2
            //
            xrLabel2.BackColor = Color.DeepSkyBlue;
            xrLabel2.BorderDashStyle = BorderDashStyle.Dash;
            xrLabel2.Borders = BorderSide.None;
            xrLabel2.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel2.ForeColor = Color.White;
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 10.00001F);
            xrLabel2.Multiline = true;
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new SizeF(629.9999F, 31.33333F);
            xrLabel2.StylePriority.UseBackColor = false;
            xrLabel2.StylePriority.UseBorderDashStyle = false;
            xrLabel2.StylePriority.UseBorders = false;
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseForeColor = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "Sistem Bilgileri";
            xrLabel2.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrPanel1
            //
            xrPanel1.BorderDashStyle = BorderDashStyle.Dash;
            xrPanel1.Borders = BorderSide.Bottom;
            xrPanel1.Controls.AddRange(new XRControl[] { xrLabel4, xrLabel7, xrLabel8, xrLabel9, xrLabel10, xrLabel6, xrLabel5, xrLabel3 });
            xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(10.0001F, 46.33334F);
            xrPanel1.Name = "xrPanel1";
            xrPanel1.SizeF = new SizeF(629.9999F, 109.375F);
            xrPanel1.StylePriority.UseBorderDashStyle = false;
            xrPanel1.StylePriority.UseBorders = false;
            //
            // xrLabel4
            //
            xrLabel4.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel4.Borders = BorderSide.None;
            xrLabel4.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 31.6944F);
            xrLabel4.Multiline = true;
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel4.StylePriority.UseBorderDashStyle = false;
            xrLabel4.StylePriority.UseBorders = false;
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.StylePriority.UseTextAlignment = false;
            xrLabel4.Text = "Ram Kapasitesi :";
            xrLabel4.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel7
            //
            xrLabel7.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel7.Borders = BorderSide.None;
            xrLabel7.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[ProcessorCount]") });
            xrLabel7.Font = new DXFont("Arial", 9.75F);
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 75.08334F);
            xrLabel7.Multiline = true;
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new SizeF(444.375F, 16.75001F);
            xrLabel7.StylePriority.UseBorderDashStyle = false;
            xrLabel7.StylePriority.UseBorders = false;
            xrLabel7.StylePriority.UseFont = false;
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel8
            //
            xrLabel8.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel8.Borders = BorderSide.None;
            xrLabel8.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[MachineId]") });
            xrLabel8.Font = new DXFont("Arial", 9.75F);
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 53.38887F);
            xrLabel8.Multiline = true;
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel8.StylePriority.UseBorderDashStyle = false;
            xrLabel8.StylePriority.UseBorders = false;
            xrLabel8.StylePriority.UseFont = false;
            xrLabel8.StylePriority.UseTextAlignment = false;
            xrLabel8.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel9
            //
            xrLabel9.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel9.Borders = BorderSide.None;
            xrLabel9.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[MemoryCapacity]") });
            xrLabel9.Font = new DXFont("Arial", 9.75F);
            xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 31.6944F);
            xrLabel9.Multiline = true;
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel9.StylePriority.UseBorderDashStyle = false;
            xrLabel9.StylePriority.UseBorders = false;
            xrLabel9.StylePriority.UseFont = false;
            xrLabel9.StylePriority.UseTextAlignment = false;
            xrLabel9.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel10
            //
            xrLabel10.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel10.Borders = BorderSide.None;
            xrLabel10.ExpressionBindings.AddRange(new ExpressionBinding[] { new ExpressionBinding("BeforePrint", "Text", "[DiskCapacity]") });
            xrLabel10.Font = new DXFont("Arial", 9.75F);
            xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(175.625F, 9.999962F);
            xrLabel10.Multiline = true;
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.SizeF = new SizeF(444.375F, 16.75F);
            xrLabel10.StylePriority.UseBorderDashStyle = false;
            xrLabel10.StylePriority.UseBorders = false;
            xrLabel10.StylePriority.UseFont = false;
            xrLabel10.StylePriority.UseTextAlignment = false;
            xrLabel10.TextAlignment = TextAlignment.MiddleLeft;
            //
            // xrLabel6
            //
            xrLabel6.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel6.Borders = BorderSide.None;
            xrLabel6.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 75.08337F);
            xrLabel6.Multiline = true;
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel6.SizeF = new SizeF(165.625F, 16.74999F);
            xrLabel6.StylePriority.UseBorderDashStyle = false;
            xrLabel6.StylePriority.UseBorders = false;
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.Text = "İşlemci Sayısı :";
            xrLabel6.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel5
            //
            xrLabel5.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel5.Borders = BorderSide.None;
            xrLabel5.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 53.3889F);
            xrLabel5.Multiline = true;
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel5.StylePriority.UseBorderDashStyle = false;
            xrLabel5.StylePriority.UseBorders = false;
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "Makine Id :";
            xrLabel5.TextAlignment = TextAlignment.MiddleRight;
            //
            // xrLabel3
            //
            xrLabel3.BorderDashStyle = BorderDashStyle.Solid;
            xrLabel3.Borders = BorderSide.None;
            xrLabel3.Font = new DXFont("Arial", 9.75F, DXFontStyle.Bold);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 9.999992F);
            xrLabel3.Multiline = true;
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.SizeF = new SizeF(165.625F, 16.75F);
            xrLabel3.StylePriority.UseBorderDashStyle = false;
            xrLabel3.StylePriority.UseBorders = false;
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.StylePriority.UseTextAlignment = false;
            xrLabel3.Text = "Disk Kapasitesi :";
            xrLabel3.TextAlignment = TextAlignment.MiddleRight;
            //
            // HealthCheckReport
            //
            Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail });
            Font = new DXFont("Arial", 9.75F);
            Margins = new DXMargins(100F, 100F, 48F, 30F);
            Version = "21.2";
            ((ISupportInitialize)this).EndInit();
        }
    }
}
