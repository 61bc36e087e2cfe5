/*
 * Shows a DataSet as a tree of its tables, nested by parent-child relations, with per-table counts
 * of errors and of changed, added, modified and deleted rows. The counts are worked out again each
 * time a cell is painted, and sum over all tables on the root node. Assigning Dataset rebuilds the
 * tree, opens one table in a ContentFrm child window and subscribes to each table's DefaultView so
 * that edits mark the form as changed and repaint the counts. Clicking a node opens that table in
 * a new child window and puts it in the property grid. Menu items save or load XML, accept or
 * reject changes, and measure the binary-serialized size. Closing with unsaved edits asks whether
 * to persist them, and the window placement is stored in application settings.
 */
namespace AlriZa.DebugerVisualizer.Dataset.Engine {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using System.Xml;

    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    using Properties;

    /// <summary>
    /// MDI container form; a DialogResult of OK is the signal that changes should be persisted, set
    /// either by the persist-and-exit item or by answering Yes when closing.
    /// </summary>
    public class DatasetVisualizerFrm : XtraForm {
        BarManager barManager;
        BarDockControl barDockControlTop;
        BarDockControl barDockControlBottom;
        BarDockControl barDockControlLeft;
        BarDockControl barDockControlRight;
        DockManager dockManager;
        DockPanel tableListPanel;
        ControlContainer dockPanel1_Container;
        TreeList tables;
        TreeListColumn tableTreeColumn;
        DockPanel propertiesPanel;
        ControlContainer controlContainer1;
        Bar statusBar;
        Bar menuBar;
        BarSubItem fileItm;
        BarButtonItem closeItm;
        Bar toolBar;
        BarButtonItem tableListItm;
        BarButtonItem propertiesItm;
        BarSubItem viewItm;
        PropertyGrid properties;
        BarStaticItem infoItm;
        BarStaticItem recordsCountItm;
        IContainer components;
        BarMdiChildrenListItem windowsItm;
        BarButtonItem loadItm;
        BarButtonItem saveItm;
        BarButtonItem saveAsItm;
        /// <summary>
        /// Table to focus and open when Dataset is assigned; it is read only at that moment.
        /// </summary>
        DataTable table;
        BarCheckItem errorsItm;
        BarStaticItem datasetNameItm;
        ImageList imageList;
        RepositoryItemImageComboBox repImages;
        BarSubItem actionsItm;
        BarButtonItem acceptChangesItm;
        BarButtonItem rejectChangesItm;
        BarButtonItem calcSizeItm;
        BarSubItem helpItm;
        BarButtonItem aboutItm;
        BarButtonItem commitAndExitItm;

        /// <summary>
        /// Source of the tree and of every total; replaced only through the Dataset property so
        /// that the view handlers are attached and detached in pairs.
        /// </summary>
        DataSet dataset;
        TreeListColumn errorsCountColumn;
        TreeListColumn changedRowsCountColumn;
        TreeListColumn rowsCountColumn;
        DefaultLookAndFeel defaultLookAndFeel1;
        TreeListColumn addedRowsCountColumn;
        TreeListColumn modifiedRowsCountColumn;
        TreeListColumn deletedRowsCountColumn;
        RepositoryItemTextEdit repNumeric;

        /// <summary>
        /// Path of the last successful open or save-as; while it is null, Save falls through to
        /// Save As.
        /// </summary>
        string fileName;
        /// <summary>
        /// Set by any DefaultView list change and never reset in this class, so once an edit
        /// happens the close prompt appears unless OK was already chosen.
        /// </summary>
        bool dataChanged;

        /// <summary>
        /// Per-table counter that GetTotals applies to a single table or sums over every table of
        /// the data set.
        /// </summary>
        public delegate int TotalsHandler(DataTable source);

        /// <summary>
        /// isCommitEnabled decides whether the persist-and-exit item can be used. The panel tags
        /// tie each dock panel to its toggle button, and docker_VisibilityChanged casts that tag
        /// back.
        /// </summary>
        public DatasetVisualizerFrm(bool isCommitEnabled) {
            SkinManager.EnableFormSkinsIfNotVista();
            InitializeComponent();
            tableListPanel.Tag = tableListItm;
            propertiesPanel.Tag = propertiesItm;
            commitAndExitItm.Enabled = isCommitEnabled;
        }

        protected override void OnLoad(EventArgs e) {
            // Holding Ctrl while the form loads skips restoring the saved placement, which leaves
            // the designer defaults in place; an empty point or size means nothing was saved.
            if(!DesignMode && Control.ModifierKeys != Keys.Control) {
                if(Settings.Default.FormLocation != Point.Empty) {
                    StartPosition = FormStartPosition.Manual;
                    Location = Settings.Default.FormLocation;
                }
                if(Settings.Default.IsMaximized) {
                    WindowState = FormWindowState.Maximized;
                }
                else if(Settings.Default.FormSize != Size.Empty) {
                    this.Size = Settings.Default.FormSize;
                }
                // A saved width of zero or less is ignored, so the panel keeps its designed width
                // of 439.
                if(Settings.Default.TablesSelectorWidth > 0) {
                    tableListPanel.Width = Settings.Default.TablesSelectorWidth;
                }
            }
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: it binds the tree columns to field names and wires the menu, dock and
        /// tree handlers. The properties panel starts hidden and the Table List button starts
        /// pressed, matching the initial panel visibility.
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatasetVisualizerFrm));
            this.repImages = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.infoItm = new DevExpress.XtraBars.BarStaticItem();
            this.datasetNameItm = new DevExpress.XtraBars.BarStaticItem();
            this.errorsItm = new DevExpress.XtraBars.BarCheckItem();
            this.recordsCountItm = new DevExpress.XtraBars.BarStaticItem();
            this.calcSizeItm = new DevExpress.XtraBars.BarButtonItem();
            this.menuBar = new DevExpress.XtraBars.Bar();
            this.fileItm = new DevExpress.XtraBars.BarSubItem();
            this.loadItm = new DevExpress.XtraBars.BarButtonItem();
            this.saveItm = new DevExpress.XtraBars.BarButtonItem();
            this.saveAsItm = new DevExpress.XtraBars.BarButtonItem();
            this.commitAndExitItm = new DevExpress.XtraBars.BarButtonItem();
            this.closeItm = new DevExpress.XtraBars.BarButtonItem();
            this.viewItm = new DevExpress.XtraBars.BarSubItem();
            this.tableListItm = new DevExpress.XtraBars.BarButtonItem();
            this.propertiesItm = new DevExpress.XtraBars.BarButtonItem();
            this.actionsItm = new DevExpress.XtraBars.BarSubItem();
            this.acceptChangesItm = new DevExpress.XtraBars.BarButtonItem();
            this.rejectChangesItm = new DevExpress.XtraBars.BarButtonItem();
            this.windowsItm = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.helpItm = new DevExpress.XtraBars.BarSubItem();
            this.aboutItm = new DevExpress.XtraBars.BarButtonItem();
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.propertiesPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.properties = new System.Windows.Forms.PropertyGrid();
            this.tableListPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.tables = new DevExpress.XtraTreeList.TreeList();
            this.tableTreeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.errorsCountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repNumeric = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.changedRowsCountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rowsCountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.addedRowsCountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.modifiedRowsCountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.deletedRowsCountColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.propertiesPanel.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.tableListPanel.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // repImages
            // 
            this.repImages.AutoHeight = false;
            this.repImages.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repImages.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 1)});
            this.repImages.Name = "repImages";
            this.repImages.SmallImages = this.imageList;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "error.bmp");
            this.imageList.Images.SetKeyName(1, "changes.bmp");
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar,
            this.menuBar,
            this.toolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.fileItm,
            this.closeItm,
            this.tableListItm,
            this.propertiesItm,
            this.viewItm,
            this.infoItm,
            this.recordsCountItm,
            this.windowsItm,
            this.loadItm,
            this.saveItm,
            this.saveAsItm,
            this.errorsItm,
            this.datasetNameItm,
            this.actionsItm,
            this.acceptChangesItm,
            this.rejectChangesItm,
            this.calcSizeItm,
            this.helpItm,
            this.aboutItm,
            this.commitAndExitItm});
            this.barManager.MainMenu = this.menuBar;
            this.barManager.MaxItemId = 22;
            this.barManager.RegistryPath = "Software\\AlriZa\\DataSet Visualizer\\Main";
            this.barManager.StatusBar = this.statusBar;
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Status";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.infoItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.datasetNameItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.errorsItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.recordsCountItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.calcSizeItm)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.DrawSizeGrip = true;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "Status Bar";
            // 
            // infoItm
            // 
            this.infoItm.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.infoItm.Id = 6;
            this.infoItm.Name = "infoItm";
            this.infoItm.RightIndent = 3;
            this.infoItm.TextAlignment = System.Drawing.StringAlignment.Near;
            this.infoItm.Width = 32;
            // 
            // datasetNameItm
            // 
            this.datasetNameItm.Hint = "DataSet Name";
            this.datasetNameItm.Id = 13;
            this.datasetNameItm.Name = "datasetNameItm";
            this.datasetNameItm.RightIndent = 3;
            this.datasetNameItm.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // errorsItm
            // 
            this.errorsItm.Caption = "Errors";
            this.errorsItm.Enabled = false;
            this.errorsItm.Id = 12;
            this.errorsItm.Name = "errorsItm";
            // 
            // recordsCountItm
            // 
            this.recordsCountItm.Hint = "Rows";
            this.recordsCountItm.Id = 7;
            this.recordsCountItm.LeftIndent = 3;
            this.recordsCountItm.Name = "recordsCountItm";
            this.recordsCountItm.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // calcSizeItm
            // 
            this.calcSizeItm.Caption = "Calc Size";
            this.calcSizeItm.Hint = "Calculates DataSet size using binary serialization";
            this.calcSizeItm.Id = 18;
            this.calcSizeItm.Name = "calcSizeItm";
            this.calcSizeItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.calcSizeItm_ItemClick);
            // 
            // menuBar
            // 
            this.menuBar.BarName = "Main Menu";
            this.menuBar.DockCol = 0;
            this.menuBar.DockRow = 0;
            this.menuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.menuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.fileItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.viewItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.actionsItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.windowsItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.helpItm)});
            this.menuBar.OptionsBar.MultiLine = true;
            this.menuBar.OptionsBar.UseWholeRow = true;
            this.menuBar.Text = "Main Menu";
            // 
            // fileItm
            // 
            this.fileItm.Caption = "&File";
            this.fileItm.Id = 0;
            this.fileItm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.loadItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveAsItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.commitAndExitItm, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.closeItm)});
            this.fileItm.Name = "fileItm";
            // 
            // loadItm
            // 
            this.loadItm.Caption = "&Open...";
            this.loadItm.Glyph = ((System.Drawing.Image)(resources.GetObject("loadItm.Glyph")));
            this.loadItm.GlyphDisabled = ((System.Drawing.Image)(resources.GetObject("loadItm.GlyphDisabled")));
            this.loadItm.Id = 9;
            this.loadItm.Name = "loadItm";
            this.loadItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.loadItm_ItemClick);
            // 
            // saveItm
            // 
            this.saveItm.Caption = "&Save";
            this.saveItm.Glyph = ((System.Drawing.Image)(resources.GetObject("saveItm.Glyph")));
            this.saveItm.GlyphDisabled = ((System.Drawing.Image)(resources.GetObject("saveItm.GlyphDisabled")));
            this.saveItm.Id = 10;
            this.saveItm.Name = "saveItm";
            this.saveItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveItm_ItemClick);
            // 
            // saveAsItm
            // 
            this.saveAsItm.Caption = "Save &As...";
            this.saveAsItm.Id = 11;
            this.saveAsItm.Name = "saveAsItm";
            this.saveAsItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveAsItm_ItemClick);
            // 
            // commitAndExitItm
            // 
            this.commitAndExitItm.Caption = "&Persist Changes And Exit";
            this.commitAndExitItm.Id = 21;
            this.commitAndExitItm.Name = "commitAndExitItm";
            this.commitAndExitItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.commitAndExitItm_ItemClick);
            // 
            // closeItm
            // 
            this.closeItm.Caption = "&Exit";
            this.closeItm.Id = 1;
            this.closeItm.Name = "closeItm";
            this.closeItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.closeItm_ItemClick);
            // 
            // viewItm
            // 
            this.viewItm.Caption = "&View";
            this.viewItm.Id = 5;
            this.viewItm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tableListItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.propertiesItm)});
            this.viewItm.Name = "viewItm";
            // 
            // tableListItm
            // 
            this.tableListItm.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.tableListItm.Caption = "Table List";
            this.tableListItm.Down = true;
            this.tableListItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.database_table;
            this.tableListItm.Hint = "Table List";
            this.tableListItm.Id = 2;
            this.tableListItm.Name = "tableListItm";
            this.tableListItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dockerVisibility_ItemClick);
            // 
            // propertiesItm
            // 
            this.propertiesItm.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.propertiesItm.Caption = "Properties";
            this.propertiesItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.stock_properties;
            this.propertiesItm.Hint = "Properties";
            this.propertiesItm.Id = 3;
            this.propertiesItm.Name = "propertiesItm";
            this.propertiesItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dockerVisibility_ItemClick);
            // 
            // actionsItm
            // 
            this.actionsItm.Caption = "Actions";
            this.actionsItm.Id = 15;
            this.actionsItm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.acceptChangesItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.rejectChangesItm)});
            this.actionsItm.Name = "actionsItm";
            // 
            // acceptChangesItm
            // 
            this.acceptChangesItm.Caption = "Accept Changes";
            this.acceptChangesItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.accept;
            this.acceptChangesItm.Hint = "Accept Changes";
            this.acceptChangesItm.Id = 16;
            this.acceptChangesItm.Name = "acceptChangesItm";
            this.acceptChangesItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.acceptChangesItm_ItemClick);
            // 
            // rejectChangesItm
            // 
            this.rejectChangesItm.Caption = "Reject Changes";
            this.rejectChangesItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.cancel;
            this.rejectChangesItm.Hint = "Reject Changes";
            this.rejectChangesItm.Id = 17;
            this.rejectChangesItm.Name = "rejectChangesItm";
            this.rejectChangesItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rejectChangesItm_ItemClick);
            // 
            // windowsItm
            // 
            this.windowsItm.Caption = "Windows";
            this.windowsItm.Id = 8;
            this.windowsItm.Name = "windowsItm";
            // 
            // helpItm
            // 
            this.helpItm.Caption = "Help";
            this.helpItm.Id = 19;
            this.helpItm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.aboutItm)});
            this.helpItm.Name = "helpItm";
            // 
            // aboutItm
            // 
            this.aboutItm.Caption = "About";
            this.aboutItm.Id = 20;
            this.aboutItm.Name = "aboutItm";
            this.aboutItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.aboutItm_ItemClick);
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Tools";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
            this.toolBar.FloatLocation = new System.Drawing.Point(398, 799);
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tableListItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.propertiesItm)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.Text = "Toolbar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(935, 22);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 624);
            this.barDockControlBottom.Size = new System.Drawing.Size(935, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Size = new System.Drawing.Size(35, 602);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(935, 22);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 602);
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.propertiesPanel});
            this.dockManager.MenuManager = this.barManager;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.tableListPanel});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar"});
            // 
            // propertiesPanel
            // 
            this.propertiesPanel.Controls.Add(this.controlContainer1);
            this.propertiesPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.propertiesPanel.ID = new System.Guid("1cd330de-9b52-48dc-9106-568b0d2b053c");
            this.propertiesPanel.Location = new System.Drawing.Point(0, 189);
            this.propertiesPanel.Name = "propertiesPanel";
            this.propertiesPanel.OriginalSize = new System.Drawing.Size(0, 0);
            this.propertiesPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.propertiesPanel.SavedIndex = 1;
            this.propertiesPanel.SavedParent = this.tableListPanel;
            this.propertiesPanel.Size = new System.Drawing.Size(200, 382);
            this.propertiesPanel.Text = "Properties";
            this.propertiesPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.propertiesPanel.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.docker_VisibilityChanged);
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.properties);
            this.controlContainer1.Location = new System.Drawing.Point(3, 20);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(194, 359);
            this.controlContainer1.TabIndex = 0;
            // 
            // properties
            // 
            this.properties.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.properties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.properties.Location = new System.Drawing.Point(0, 0);
            this.properties.Name = "properties";
            this.properties.Size = new System.Drawing.Size(194, 359);
            this.properties.TabIndex = 0;
            // 
            // tableListPanel
            // 
            this.tableListPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tableListPanel.Appearance.Options.UseBackColor = true;
            this.tableListPanel.Controls.Add(this.dockPanel1_Container);
            this.tableListPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.tableListPanel.ID = new System.Guid("f963a46b-6233-4dae-9d4a-7a9633355e5a");
            this.tableListPanel.Location = new System.Drawing.Point(35, 22);
            this.tableListPanel.Name = "tableListPanel";
            this.tableListPanel.OriginalSize = new System.Drawing.Size(439, 200);
            this.tableListPanel.Size = new System.Drawing.Size(439, 602);
            this.tableListPanel.Text = "Table List";
            this.tableListPanel.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.docker_VisibilityChanged);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.tables);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(431, 575);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // tables
            // 
            this.tables.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tables.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tableTreeColumn,
            this.errorsCountColumn,
            this.changedRowsCountColumn,
            this.rowsCountColumn,
            this.addedRowsCountColumn,
            this.modifiedRowsCountColumn,
            this.deletedRowsCountColumn});
            this.tables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tables.Location = new System.Drawing.Point(0, 0);
            this.tables.Name = "tables";
            this.tables.OptionsBehavior.Editable = false;
            this.tables.OptionsView.AutoWidth = false;
            this.tables.OptionsView.ShowIndicator = false;
            this.tables.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repNumeric});
            this.tables.Size = new System.Drawing.Size(431, 575);
            this.tables.TabIndex = 9;
            this.tables.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.tables_GetNodeDisplayValue);
            this.tables.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tables_CustomDrawNodeCell);
            this.tables.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tables_MouseClick);
            // 
            // tableTreeColumn
            // 
            this.tableTreeColumn.Caption = "Table";
            this.tableTreeColumn.FieldName = "Table";
            this.tableTreeColumn.Name = "tableTreeColumn";
            this.tableTreeColumn.OptionsColumn.AllowEdit = false;
            this.tableTreeColumn.OptionsColumn.AllowMove = false;
            this.tableTreeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tableTreeColumn.OptionsColumn.ReadOnly = true;
            this.tableTreeColumn.Visible = true;
            this.tableTreeColumn.VisibleIndex = 0;
            this.tableTreeColumn.Width = 132;
            // 
            // errorsCountColumn
            // 
            this.errorsCountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.errorsCountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.errorsCountColumn.Caption = "Errors";
            this.errorsCountColumn.ColumnEdit = this.repNumeric;
            this.errorsCountColumn.FieldName = "Errors";
            this.errorsCountColumn.Name = "errorsCountColumn";
            this.errorsCountColumn.Visible = true;
            this.errorsCountColumn.VisibleIndex = 1;
            this.errorsCountColumn.Width = 50;
            // 
            // repNumeric
            // 
            this.repNumeric.AutoHeight = false;
            this.repNumeric.DisplayFormat.FormatString = "#,##0";
            this.repNumeric.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repNumeric.Name = "repNumeric";
            // 
            // changedRowsCountColumn
            // 
            this.changedRowsCountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.changedRowsCountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.changedRowsCountColumn.Caption = "Changed";
            this.changedRowsCountColumn.ColumnEdit = this.repNumeric;
            this.changedRowsCountColumn.FieldName = "Changed";
            this.changedRowsCountColumn.Name = "changedRowsCountColumn";
            this.changedRowsCountColumn.Visible = true;
            this.changedRowsCountColumn.VisibleIndex = 2;
            this.changedRowsCountColumn.Width = 50;
            // 
            // rowsCountColumn
            // 
            this.rowsCountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.rowsCountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rowsCountColumn.Caption = "Rows";
            this.rowsCountColumn.ColumnEdit = this.repNumeric;
            this.rowsCountColumn.FieldName = "Rows";
            this.rowsCountColumn.Name = "rowsCountColumn";
            this.rowsCountColumn.Visible = true;
            this.rowsCountColumn.VisibleIndex = 3;
            this.rowsCountColumn.Width = 50;
            // 
            // addedRowsCountColumn
            // 
            this.addedRowsCountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.addedRowsCountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.addedRowsCountColumn.Caption = "Added";
            this.addedRowsCountColumn.ColumnEdit = this.repNumeric;
            this.addedRowsCountColumn.FieldName = "Added";
            this.addedRowsCountColumn.Name = "addedRowsCountColumn";
            this.addedRowsCountColumn.Visible = true;
            this.addedRowsCountColumn.VisibleIndex = 4;
            this.addedRowsCountColumn.Width = 50;
            // 
            // modifiedRowsCountColumn
            // 
            this.modifiedRowsCountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.modifiedRowsCountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.modifiedRowsCountColumn.Caption = "Modified";
            this.modifiedRowsCountColumn.ColumnEdit = this.repNumeric;
            this.modifiedRowsCountColumn.FieldName = "Modified";
            this.modifiedRowsCountColumn.Name = "modifiedRowsCountColumn";
            this.modifiedRowsCountColumn.Visible = true;
            this.modifiedRowsCountColumn.VisibleIndex = 5;
            this.modifiedRowsCountColumn.Width = 50;
            // 
            // deletedRowsCountColumn
            // 
            this.deletedRowsCountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.deletedRowsCountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.deletedRowsCountColumn.Caption = "Deleted";
            this.deletedRowsCountColumn.ColumnEdit = this.repNumeric;
            this.deletedRowsCountColumn.FieldName = "Deleted";
            this.deletedRowsCountColumn.Name = "deletedRowsCountColumn";
            this.deletedRowsCountColumn.Visible = true;
            this.deletedRowsCountColumn.VisibleIndex = 6;
            this.deletedRowsCountColumn.Width = 50;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "iMaginary";
            // 
            // DatasetVisualizerFrm
            // 
            this.ClientSize = new System.Drawing.Size(935, 649);
            this.Controls.Add(this.tableListPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IsMdiContainer = true;
            this.LookAndFeel.SkinName = "Money Twins";
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "DatasetVisualizerFrm";
            this.Text = "AlriZa Dataset Visualizer";
            ((System.ComponentModel.ISupportInitialize)(this.repImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.propertiesPanel.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.tableListPanel.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumeric)).EndInit();
            this.ResumeLayout(false);

        }
        #region Public properties
        /// <summary>
        /// Must be set before Dataset to have effect. The setter looks for the table only among the
        /// root node's direct children, so a table nested deeper in a relation chain is not focused
        /// or opened.
        /// </summary>
        [DefaultValue(null)]
        public DataTable Table {
            get { return table; }
            set { table = value; }
        }
        /// <summary>
        /// Assigning the same instance again does nothing. A new set rebuilds the tree, opens one
        /// table and refreshes the status bar.
        /// </summary>
        [DefaultValue(null)]
        public DataSet Dataset {
            get { return dataset; }
            set {
                if(dataset != value) {
                    // The views of the old data set are detached first. Otherwise their edits
                    // would still mark this window as changed and refresh the tree. Its nodes go
                    // too, so the new root is the first node.
                    if(dataset != null) {
                        foreach(DataTable t in dataset.Tables) {
                            t.DefaultView.ListChanged -= new ListChangedEventHandler(DefaultView_ListChanged);
                        }
                        tables.ClearNodes();
                    }
                    dataset = value;
                    if(dataset != null) {
                        // Also becomes the root node's text, e.g. DataSetName "Orders" of a plain
                        // DataSet gives "Orders [System.Data.DataSet]".
                        datasetNameItm.Caption = dataset.DataSetName + " [" + dataset.GetType().ToString() + "]";
                        FillTablesFromDataset();
                        // Without a preset Table, the first node under the root is focused and
                        // opened; a data set with no tables opens nothing.
                        if(this.Table == null) {
                            if(this.tables.Nodes.Count > 0) {
                                this.tables.FocusedNode = null;
                                TreeListNode rootNode = this.tables.Nodes[0];
                                if(rootNode.Nodes.Count > 0) {
                                    this.tables.FocusedNode = rootNode.Nodes[0];
                                    ShowTableContent((DataTable)rootNode.Nodes[0].Tag, null);
                                }
                            }
                        }
                        else {
                            foreach(TreeListNode node in tables.Nodes.FirstNode.Nodes) {
                                if((DataTable)node.Tag == Table) {
                                    tables.FocusedNode = null;
                                    tables.FocusedNode = node;
                                    ShowTableContent(Table, null);
                                    break;
                                }
                            }
                        }
                        // The total row count and the Errors check reflect the moment of
                        // assignment; later edits only refresh the tree, not these status items.
                        int rows = 0;
                        foreach(DataTable t in dataset.Tables) {
                            rows += t.Rows.Count;
                            t.DefaultView.ListChanged += new ListChangedEventHandler(DefaultView_ListChanged);
                        }
                        recordsCountItm.Caption = rows.ToString();
                        errorsItm.Checked = dataset.HasErrors;
                    }
                    else {
                        datasetNameItm.Caption = "No source";
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Serializes the whole set in binary remoting format into memory and shows the length in
        /// kilobytes, e.g. 5120 bytes gives "5.00KB" under a culture that uses a dot. The finally
        /// block restores the previous format even if serialization throws.
        /// </summary>
        void SetDataSetSize() {
            SerializationFormat savedFormat = dataset.RemotingFormat;
            dataset.RemotingFormat = SerializationFormat.Binary;
            try {
                using(MemoryStream ms = new MemoryStream()) {
                    new BinaryFormatter().Serialize(ms, dataset);
                    calcSizeItm.Caption = (ms.Length / 1024.0).ToString("N") + "KB";
                }
            }
            finally {
                dataset.RemotingFormat = savedFormat;
            }
        }
        /// <summary>
        /// Fires for every table's default view; the refresh makes the tree re-query
        /// GetNodeDisplayValue and CustomDrawNodeCell, so the counts follow the edit.
        /// </summary>
        void DefaultView_ListChanged(object sender, ListChangedEventArgs e) {
            dataChanged = true;
            tables.Refresh();
        }
        /// <summary>
        /// The root node gets state value 1 when the set has changes and -1 otherwise, with no Tag,
        /// which is how other handlers recognise it. Tables without a parent relation start
        /// top-level chains. If every table has a parent, as in a cycle A→B→A, the loop instead
        /// takes the first table not yet placed and inserts its whole chain, repeating until every
        /// table has been placed. In the cycle example, A's chain [A, B] covers both tables in one
        /// pass.
        /// </summary>
        void FillTablesFromDataset() {
            int dsStateIndex = dataset.HasChanges() ? 1 : -1;
            TreeListNode masterNode = tables.AppendNode(new object[] { datasetNameItm.Caption, -1, dsStateIndex }, -1);
            bool anyMasters = false;
            foreach(DataTable table in dataset.Tables) {
                if(!HasMaster(table)) {
                    anyMasters = true;
                    this.InsertTableChain(masterNode, table);
                }
            }
            // Each pass adds at least the picked unplaced table to chainedTables, so the loop ends
            // after at most one pass per table.
            if(!anyMasters) {
                List<DataTable> chainedTables = new List<DataTable>(dataset.Tables.Count);
                do {
                    DataTable table = null;
                    foreach(DataTable t in dataset.Tables) {
                        if(!chainedTables.Contains(t)) {
                            table = t;
                            break;
                        }
                    }
                    if(table != null) {
                        foreach(DataTable chained in InsertTableChain(masterNode, table)) {
                            if(!chainedTables.Contains(chained)) chainedTables.Add(chained);
                        }
                    }
                }
                while(chainedTables.Count < dataset.Tables.Count);
            }
            tables.ExpandAll();
        }
        /// <summary>
        /// Adds a node for the table under the root, tagged with the DataTable, then its
        /// descendants. It returns every table placed in this branch, starting with the table
        /// itself.
        /// </summary>
        List<DataTable> InsertTableChain(TreeListNode masterNode, DataTable table) {
            int errorIndex = table.HasErrors ? 0 : -1;
            int tableStateIndex = HasTableChanges(table) ? 1 : -1;
            TreeListNode tableNode = tables.AppendNode(new object[] { table.TableName, errorIndex, tableStateIndex }, masterNode.Id);
            tableNode.Tag = table;
            List<DataTable> chainTables = new List<DataTable>();
            chainTables.Add(table);
            FillTablesFromDataset(tableNode, chainTables, table);
            return chainTables;
        }
        /// <summary>
        /// Walks the relations where parentTable is the parent. tableChain is shared by the whole
        /// branch, so a table already placed anywhere in it is skipped; this stops cycles and also
        /// keeps a table reached by two relations from appearing twice in one branch.
        /// </summary>
        void FillTablesFromDataset(TreeListNode parentNode, List<DataTable> tableChain, DataTable parentTable) {
            foreach(DataRelation relation in dataset.Relations) {
                if(relation.ParentTable == parentTable && tableChain.IndexOf(relation.ChildTable) < 0) {
                    int errorIndex = relation.ChildTable.HasErrors ? 0 : -1;
                    int tableStateIndex = HasTableChanges(relation.ChildTable) ? 1 : -1;
                    TreeListNode tableNode = tables.AppendNode(new object[] { relation.ChildTable.TableName, errorIndex, tableStateIndex }, parentNode.Id);
                    tableNode.Tag = relation.ChildTable;
                    tableChain.Add(relation.ChildTable);
                    FillTablesFromDataset(tableNode, tableChain, relation.ChildTable);
                }
            }
        }
        /// <summary>
        /// A relation from a table to itself does not count, so a self-referencing table still
        /// starts its own chain.
        /// </summary>
        bool HasMaster(DataTable table) {
            foreach(DataRelation relation in dataset.Relations) {
                if(relation.ChildTable == table && relation.ParentTable != table) return true;
            }
            return false;
        }
        void closeItm_ItemClick(object sender, ItemClickEventArgs e) {
            Close();
        }
        void dockerVisibility_ItemClick(object sender, ItemClickEventArgs e) {
            SetDockerVisibility(dockManager.Panels, e.Item);
        }
        /// <summary>
        /// Finds the panel whose text equals the item caption, ignoring case, such as "Table List".
        /// The pressed state of the button after the click then decides visibility. If no panel
        /// matches, nothing changes; the item must be a BarButtonItem or the cast throws.
        /// </summary>
        public static void SetDockerVisibility(ReadOnlyPanelCollection panels, BarItem item) {
            DockPanel changePanel = null;
            foreach(DockPanel panel in panels) {
                if(string.Compare(panel.Text, item.Caption, true) == 0) {
                    changePanel = panel;
                    break;
                }
            }
            if(changePanel != null) {
                BarButtonItem barItem = (BarButtonItem)item;
                changePanel.Visibility = barItem.Down ? DockVisibility.Visible : DockVisibility.Hidden;
            }
        }
        /// <summary>
        /// Keeps the toggle button in step when a panel is closed or docked by other means; an
        /// auto-hidden panel still counts as shown.
        /// </summary>
        void docker_VisibilityChanged(object sender, VisibilityChangedEventArgs e) {
            BarButtonItem item = (BarButtonItem)e.Panel.Tag;
            item.Down = (e.Visibility == DockVisibility.AutoHide || e.Visibility == DockVisibility.Visible);
        }
        /// <summary>
        /// fileName is updated only when the write succeeds, so a failed save-as keeps the earlier
        /// target.
        /// </summary>
        void SaveAs() {
            using(SaveFileDialog dialog = new SaveFileDialog()) {
                dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                if(dialog.ShowDialog(this) == DialogResult.OK) {
                    if(Save(dialog.FileName)) {
                        fileName = dialog.FileName;
                    }
                }
            }
        }
        /// <summary>
        /// DataSet.WriteXml with a file name writes the data without its schema. Any failure is
        /// shown in a message box and reported as false.
        /// </summary>
        bool Save(string fileName) {
            try {
                dataset.WriteXml(fileName);
                return true;
            }
            catch(Exception e) {
                MessageBox.Show(this, e.Message);
                return false;
            }
        }
        /// <summary>
        /// Rows are cleared before reading, so a failed read can leave the set empty or partly
        /// filled. ReadXml reads into the existing schema, and the reader refuses DTDs and resolves
        /// no external resources.
        /// </summary>
        bool LoadFile(string fileName) {
            try {
                dataset.Clear();
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                using(XmlReader reader = XmlReader.Create(fileName, readerSettings)) {
                    dataset.ReadXml(reader);
                }
                return true;
            }
            catch(Exception e) {
                MessageBox.Show(this, e.Message);
                return false;
            }
        }
        /// <summary>
        /// Before any path is known this behaves like Save As; afterwards it overwrites the same
        /// file without asking.
        /// </summary>
        void saveItm_ItemClick(object sender, ItemClickEventArgs e) {
            if(fileName == null) {
                SaveAs();
                return;
            }
            Save(fileName);
        }
        /// <summary>
        /// The tree is not rebuilt here; the cleared and read rows reach the tree only through the
        /// view change events.
        /// </summary>
        void loadItm_ItemClick(object sender, ItemClickEventArgs e) {
            using(OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                if(dialog.ShowDialog(this) == DialogResult.OK) {
                    if(LoadFile(dialog.FileName)) {
                        fileName = dialog.FileName;
                    }
                }
            }
        }
        /// <summary>
        /// Colors cells from the same totals that GetNodeDisplayValue shows: dark red when errors
        /// exist, dark green when rows changed, and gray text in both the name and Rows cells when
        /// there are no rows. On the root node the totals cover every table.
        /// </summary>
        void tables_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
            if(e.Column == errorsCountColumn) {
                int errorsCount = GetTotals(e.Node.Tag, delegate(DataTable table) { return table.GetErrors().Length; });
                if(errorsCount > 0) {
                    e.Appearance.BackColor = Color.DarkRed;
                    e.Appearance.ForeColor = Color.White;
                }
            }
            else if(e.Column == changedRowsCountColumn) {
                int changedRowsCount = GetTotals(e.Node.Tag, delegate(DataTable table) {
                    int count = 0;
                    foreach(DataRow row in table.Rows) {
                        if(row.RowState != DataRowState.Unchanged) count++;
                    }
                    return count;
                });
                if(changedRowsCount > 0) {
                    e.Appearance.BackColor = Color.DarkGreen;
                    e.Appearance.ForeColor = Color.White;
                }
            }
            else if(e.Column == rowsCountColumn || e.Column == tableTreeColumn) {
                int rowsCount = GetTotals(e.Node.Tag, delegate(DataTable table) {
                    return table.Rows.Count;
                });
                if(rowsCount == 0) {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }
        /// <summary>
        /// Stops at the first row whose state is not Unchanged, so Added, Modified and Deleted rows
        /// all count.
        /// </summary>
        static bool HasTableChanges(DataTable table) {
            foreach(DataRow row in table.Rows) {
                if(row.RowState != DataRowState.Unchanged) return true;
            }
            return false;
        }
        /// <summary>
        /// Accepting or rejecting alters row states, and the counts change on the next repaint of
        /// the tree.
        /// </summary>
        void acceptChangesItm_ItemClick(object sender, ItemClickEventArgs e) {
            if(dataset != null) dataset.AcceptChanges();
        }
        void rejectChangesItm_ItemClick(object sender, ItemClickEventArgs e) {
            if(dataset != null) dataset.RejectChanges();
        }
        void calcSizeItm_ItemClick(object sender, ItemClickEventArgs e) {
            SetDataSetSize();
        }
        /// <summary>
        /// A click on a table node opens a new content window each time; a click on the root node
        /// shows the data set in the property grid; a click on empty space clears the grid.
        /// </summary>
        void tables_MouseClick(object sender, MouseEventArgs e) {
            TreeListHitInfo hi = tables.CalcHitInfo(new Point(e.X, e.Y));
            if(hi.Node != null) {
                if(hi.Node.Tag != null) {
                    Cursor saved = Cursor;
                    Cursor = Cursors.WaitCursor;
                    try {
                        ShowTableContent((DataTable)hi.Node.Tag, hi.Column);
                    }
                    finally {
                        Cursor = saved;
                    }
                }
                else {
                    properties.SelectedObject = dataset;
                }
            }
            else {
                properties.SelectedObject = null;
            }
        }
        /// <summary>
        /// Creates a new child window on every call, so repeated clicks stack windows. A click on
        /// the Errors cell jumps to the first error and a click on the Changed cell jumps to the
        /// first change.
        /// </summary>
        void ShowTableContent(DataTable table, TreeListColumn column) {
            ContentFrm frm = new ContentFrm();
            frm.MdiParent = this;
            frm.Table = table;
            if(column == errorsCountColumn) frm.GotoNextError();
            else if(column == changedRowsCountColumn) frm.GotoNextChange();
            frm.Show();
            properties.SelectedObject = table;
        }
        void aboutItm_ItemClick(object sender, ItemClickEventArgs e) {
            using(AboutFrm frm = new AboutFrm()) {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Setting DialogResult on a modally shown form closes it, and OnClosing then skips the
        /// prompt because the result is already OK.
        /// </summary>
        void commitAndExitItm_ItemClick(object sender, ItemClickEventArgs e) {
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Cancel keeps the form open and skips storing the settings. No closes without OK, and Yes
        /// turns the result into OK. Errors while saving the settings are swallowed so that closing
        /// is never blocked.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            if(dataChanged && this.DialogResult != DialogResult.OK) {
                DialogResult r = MessageBox.Show("Data changed, do you want to persist changes?", "Alriza DataSet Visualizer", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if(r == DialogResult.Cancel) {
                    e.Cancel = true;
                    return;
                }
                else {
                    if(r == DialogResult.Yes) DialogResult = DialogResult.OK;
                }
            }
            Settings.Default.FormLocation = this.Location;
            Settings.Default.FormSize = this.Size;
            Settings.Default.IsMaximized = WindowState == FormWindowState.Maximized;
            Settings.Default.TablesSelectorWidth = tableListPanel.Width;
            try {
                Settings.Default.Save();
            }
            catch { }
            base.OnClosing(e);
        }
        void saveAsItm_ItemClick(object sender, ItemClickEventArgs e) {
            SaveAs();
        }
        /// <summary>
        /// Values are worked out again on every display. A table node shows its own counts and the
        /// root node shows the sum over all tables, e.g. tables with 3 and 4 rows give 7 on the
        /// root.
        /// </summary>
        void tables_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e) {
            if(e.Column == errorsCountColumn) {
                e.Value = GetTotals(e.Node.Tag, delegate(DataTable table) { return table.GetErrors().Length; });
            }
            else if(e.Column == changedRowsCountColumn) {
                e.Value = GetTotals(e.Node.Tag, delegate(DataTable table) {
                    int count = 0;
                    foreach(DataRow row in table.Rows) {
                        if(row.RowState != DataRowState.Unchanged) count++;
                    }
                    return count;
                });
            }
            else if(e.Column == rowsCountColumn) {
                e.Value = GetTotals(e.Node.Tag, delegate(DataTable table) {
                    return table.Rows.Count;
                });
            }
            else if(e.Column == addedRowsCountColumn) {
                e.Value = GetRowsByState(e.Node.Tag, DataRowState.Added);
            }
            else if(e.Column == modifiedRowsCountColumn) {
                e.Value = GetRowsByState(e.Node.Tag, DataRowState.Modified);
            }
            else if(e.Column == deletedRowsCountColumn) {
                e.Value = GetRowsByState(e.Node.Tag, DataRowState.Deleted);
            }
        }
        /// <summary>
        /// Deleted rows stay in Rows until changes are accepted, which is why the Deleted state can
        /// be counted here.
        /// </summary>
        int GetRowsByState(object source, DataRowState rowState) {
            return GetTotals(source, delegate(DataTable table) {
                int count = 0;
                foreach(DataRow row in table.Rows) {
                    if(row.RowState == rowState) count++;
                }
                return count;
            });
        }
        /// <summary>
        /// A source that is not a DataTable, as on the root node, sums the handler over
        /// dataset.Tables. A table shown in several branches is therefore counted only once in that
        /// sum.
        /// </summary>
        int GetTotals(object source, TotalsHandler handler) {
            int res = 0;
            DataTable table = source as DataTable;
            if(table != null) {
                res = handler(table);
            }
            else {
                foreach(DataTable t in dataset.Tables) {
                    res += handler(t);
                }
            }
            return res;
        }
    }
}
