namespace AlriZa.DebugerVisualizer.Dataset.Engine
{
	partial class ContentFrm
	{
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.Bar statusBar;
		private DevExpress.XtraBars.BarStaticItem barStaticItem1;
		private DevExpress.XtraBars.BarStaticItem rowsCountItm;
		private DevExpress.XtraBars.Docking.DockManager dockManager;
		private DevExpress.XtraBars.Docking.DockPanel tableSourceDock;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private System.Windows.Forms.PropertyGrid tableSourceProperties;
		private DevExpress.XtraBars.Bar toolBar;
		private DevExpress.XtraBars.BarButtonItem dataSourceItm;
		private DevExpress.XtraBars.BarButtonItem nextErrorCmd;
		private DevExpress.XtraBars.BarCheckItem errorsItm;
		private DevExpress.XtraBars.BarButtonItem clearErrorCmd;
		private DevExpress.XtraBars.BarStaticItem captionItm;
		private DevExpress.XtraBars.BarButtonItem printPreviewCmd;
		private DevExpress.XtraBars.Docking.DockPanel dataSourceInfoDock;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
		private DevExpress.XtraBars.BarButtonItem dataSourceInfoItm;
		private DevExpress.XtraVerticalGrid.VGridControl dataSourceInfo;
		private DevExpress.XtraBars.BarButtonItem relationsItm;
		private DevExpress.XtraBars.Docking.DockPanel relationsDock;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
		private DevExpress.XtraGrid.GridControl relationsGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView relationsView;
		private System.Windows.Forms.BindingSource relationSource;
		private DevExpress.XtraGrid.Columns.GridColumn colTableName;
		private DevExpress.XtraGrid.Columns.GridColumn colForeignFieldName;
		private DevExpress.XtraGrid.Columns.GridColumn colSourceIsPrimary;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheckEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn colFieldName;
		private DevExpress.Utils.ToolTipController toolTipController;
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.hideContainerBottom = new DevExpress.XtraBars.Docking.AutoHideContainer();
			this.relationsDock = new DevExpress.XtraBars.Docking.DockPanel();
			this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
			this.relationsGrid = new DevExpress.XtraGrid.GridControl();
			this.relationSource = new System.Windows.Forms.BindingSource(this.components);
			this.relationsView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colTableName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colForeignFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSourceIsPrimary = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.legendDock = new DevExpress.XtraBars.Docking.DockPanel();
			this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
			this.notNullAllowedColor = new System.Windows.Forms.Label();
			this.primaryKeyColor = new System.Windows.Forms.Label();
			this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
			this.dataSourceInfoDock = new DevExpress.XtraBars.Docking.DockPanel();
			this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
			this.dataSourceInfo = new DevExpress.XtraVerticalGrid.VGridControl();
			this.dataInfoSource = new System.Windows.Forms.BindingSource(this.components);
			this.rowStateCount = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
			this.rowAdded = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDeleted = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowUnchanged = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowModified = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.tableSourceDock = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.tableSourceProperties = new System.Windows.Forms.PropertyGrid();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.statusBar = new DevExpress.XtraBars.Bar();
			this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
			this.errorsItm = new DevExpress.XtraBars.BarCheckItem();
			this.rowsCountItm = new DevExpress.XtraBars.BarStaticItem();
			this.toolBar = new DevExpress.XtraBars.Bar();
			this.captionItm = new DevExpress.XtraBars.BarStaticItem();
			this.dataSourceItm = new DevExpress.XtraBars.BarButtonItem();
			this.dataSourceInfoItm = new DevExpress.XtraBars.BarButtonItem();
			this.relationsItm = new DevExpress.XtraBars.BarButtonItem();
			this.legendItm = new DevExpress.XtraBars.BarButtonItem();
			this.nextErrorCmd = new DevExpress.XtraBars.BarButtonItem();
			this.clearErrorCmd = new DevExpress.XtraBars.BarButtonItem();
			this.nextChangeitm = new DevExpress.XtraBars.BarButtonItem();
			this.acceptChangesItm = new DevExpress.XtraBars.BarButtonItem();
			this.rejectChangesItm = new DevExpress.XtraBars.BarButtonItem();
			this.printPreviewCmd = new DevExpress.XtraBars.BarButtonItem();
			this.exportToExcelItm = new DevExpress.XtraBars.BarButtonItem();
			this.showOriginalValuesItm = new DevExpress.XtraBars.BarCheckItem();
			this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.content = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.repTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.repCalcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
			this.repPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.repRowStatus = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repIntCalcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
			this.repDateTimeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.hideContainerBottom.SuspendLayout();
			this.relationsDock.SuspendLayout();
			this.controlContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.relationsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relationsView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCheckEdit2)).BeginInit();
			this.legendDock.SuspendLayout();
			this.controlContainer3.SuspendLayout();
			this.hideContainerRight.SuspendLayout();
			this.dataSourceInfoDock.SuspendLayout();
			this.controlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSourceInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataInfoSource)).BeginInit();
			this.tableSourceDock.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.content)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repTextEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repDateEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repDateEdit.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCalcEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repPictureEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repRowStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repIntCalcEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repDateTimeEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repDateTimeEdit.CalendarTimeProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTipController
			// 
			this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(724, 31);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 537);
			this.barDockControlBottom.Size = new System.Drawing.Size(724, 25);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 506);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(724, 31);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 506);
			// 
			// hideContainerBottom
			// 
			this.hideContainerBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.hideContainerBottom.Controls.Add(this.relationsDock);
			this.hideContainerBottom.Controls.Add(this.legendDock);
			this.hideContainerBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hideContainerBottom.Location = new System.Drawing.Point(0, 518);
			this.hideContainerBottom.Name = "hideContainerBottom";
			this.hideContainerBottom.Size = new System.Drawing.Size(705, 19);
			// 
			// relationsDock
			// 
			this.relationsDock.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.relationsDock.Appearance.Options.UseBackColor = true;
			this.relationsDock.Controls.Add(this.controlContainer2);
			this.relationsDock.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
			this.relationsDock.FloatVertical = true;
			this.relationsDock.ID = new System.Guid("582724c9-861c-4907-b30f-16efa7e0b6aa");
			this.relationsDock.Location = new System.Drawing.Point(0, 0);
			this.relationsDock.Name = "relationsDock";
			this.relationsDock.Options.AllowFloating = false;
			this.relationsDock.OriginalSize = new System.Drawing.Size(200, 200);
			this.relationsDock.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.relationsDock.SavedIndex = 1;
			this.relationsDock.SavedParent = this.legendDock;
			this.relationsDock.Size = new System.Drawing.Size(692, 200);
			this.relationsDock.Text = "Relations";
			this.relationsDock.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
			this.relationsDock.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.docker_VisibilityChanged);
			// 
			// controlContainer2
			// 
			this.controlContainer2.Controls.Add(this.relationsGrid);
			this.controlContainer2.Location = new System.Drawing.Point(3, 25);
			this.controlContainer2.Name = "controlContainer2";
			this.controlContainer2.Size = new System.Drawing.Size(686, 172);
			this.controlContainer2.TabIndex = 0;
			// 
			// relationsGrid
			// 
			this.relationsGrid.DataSource = this.relationSource;
			this.relationsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			gridLevelNode1.RelationName = "Level1";
			this.relationsGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
			this.relationsGrid.Location = new System.Drawing.Point(0, 0);
			this.relationsGrid.MainView = this.relationsView;
			this.relationsGrid.Name = "relationsGrid";
			this.relationsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repCheckEdit2});
			this.relationsGrid.Size = new System.Drawing.Size(686, 172);
			this.relationsGrid.TabIndex = 0;
			this.relationsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.relationsView});
			// 
			// relationSource
			// 
			this.relationSource.DataSource = typeof(AlriZa.DebugerVisualizer.Dataset.Engine.Relation);
			// 
			// relationsView
			// 
			this.relationsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTableName,
            this.colForeignFieldName,
            this.colSourceIsPrimary,
            this.colFieldName});
			this.relationsView.GridControl = this.relationsGrid;
			this.relationsView.GroupCount = 1;
			this.relationsView.Name = "relationsView";
			this.relationsView.OptionsBehavior.Editable = false;
			this.relationsView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTableName, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// colTableName
			// 
			this.colTableName.Caption = "Related Table";
			this.colTableName.FieldName = "TableName";
			this.colTableName.Name = "colTableName";
			this.colTableName.OptionsColumn.ReadOnly = true;
			// 
			// colForeignFieldName
			// 
			this.colForeignFieldName.Caption = "Foreign Field";
			this.colForeignFieldName.FieldName = "ForeignFieldName";
			this.colForeignFieldName.Name = "colForeignFieldName";
			this.colForeignFieldName.OptionsColumn.ReadOnly = true;
			this.colForeignFieldName.Visible = true;
			this.colForeignFieldName.VisibleIndex = 1;
			this.colForeignFieldName.Width = 272;
			// 
			// colSourceIsPrimary
			// 
			this.colSourceIsPrimary.Caption = "Source Is Primary";
			this.colSourceIsPrimary.ColumnEdit = this.repCheckEdit2;
			this.colSourceIsPrimary.FieldName = "SourceIsPrimary";
			this.colSourceIsPrimary.Name = "colSourceIsPrimary";
			this.colSourceIsPrimary.OptionsColumn.ReadOnly = true;
			this.colSourceIsPrimary.Visible = true;
			this.colSourceIsPrimary.VisibleIndex = 0;
			this.colSourceIsPrimary.Width = 93;
			// 
			// repCheckEdit2
			// 
			this.repCheckEdit2.AutoHeight = false;
			this.repCheckEdit2.Name = "repCheckEdit2";
			// 
			// colFieldName
			// 
			this.colFieldName.Caption = "Source Field";
			this.colFieldName.FieldName = "FieldName";
			this.colFieldName.Name = "colFieldName";
			this.colFieldName.OptionsColumn.ReadOnly = true;
			this.colFieldName.Visible = true;
			this.colFieldName.VisibleIndex = 2;
			this.colFieldName.Width = 453;
			// 
			// legendDock
			// 
			this.legendDock.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.legendDock.Appearance.Options.UseBackColor = true;
			this.legendDock.Controls.Add(this.controlContainer3);
			this.legendDock.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
			this.legendDock.ID = new System.Guid("a6b1937f-f825-43b3-b271-18abc48f1035");
			this.legendDock.Location = new System.Drawing.Point(0, 0);
			this.legendDock.Name = "legendDock";
			this.legendDock.Options.AllowFloating = false;
			this.legendDock.OriginalSize = new System.Drawing.Size(0, 0);
			this.legendDock.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
			this.legendDock.SavedIndex = 0;
			this.legendDock.Size = new System.Drawing.Size(647, 200);
			this.legendDock.Text = "Legend";
			this.legendDock.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
			this.legendDock.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.docker_VisibilityChanged);
			// 
			// controlContainer3
			// 
			this.controlContainer3.Controls.Add(this.notNullAllowedColor);
			this.controlContainer3.Controls.Add(this.primaryKeyColor);
			this.controlContainer3.Location = new System.Drawing.Point(3, 20);
			this.controlContainer3.Name = "controlContainer3";
			this.controlContainer3.Size = new System.Drawing.Size(641, 177);
			this.controlContainer3.TabIndex = 0;
			// 
			// notNullAllowedColor
			// 
			this.notNullAllowedColor.AutoSize = true;
			this.notNullAllowedColor.BackColor = System.Drawing.Color.GhostWhite;
			this.notNullAllowedColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.notNullAllowedColor.Location = new System.Drawing.Point(3, 35);
			this.notNullAllowedColor.Name = "notNullAllowedColor";
			this.notNullAllowedColor.Size = new System.Drawing.Size(46, 15);
			this.notNullAllowedColor.TabIndex = 7;
			this.notNullAllowedColor.Text = "Not Null";
			// 
			// primaryKeyColor
			// 
			this.primaryKeyColor.AutoSize = true;
			this.primaryKeyColor.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.primaryKeyColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.primaryKeyColor.Location = new System.Drawing.Point(3, 10);
			this.primaryKeyColor.Name = "primaryKeyColor";
			this.primaryKeyColor.Size = new System.Drawing.Size(66, 15);
			this.primaryKeyColor.TabIndex = 0;
			this.primaryKeyColor.Text = "Primary Key";
			// 
			// hideContainerRight
			// 
			this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
			this.hideContainerRight.Controls.Add(this.dataSourceInfoDock);
			this.hideContainerRight.Controls.Add(this.tableSourceDock);
			this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.hideContainerRight.Location = new System.Drawing.Point(705, 31);
			this.hideContainerRight.Name = "hideContainerRight";
			this.hideContainerRight.Size = new System.Drawing.Size(19, 506);
			// 
			// dataSourceInfoDock
			// 
			this.dataSourceInfoDock.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.dataSourceInfoDock.Appearance.Options.UseBackColor = true;
			this.dataSourceInfoDock.Controls.Add(this.controlContainer1);
			this.dataSourceInfoDock.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.dataSourceInfoDock.ID = new System.Guid("71b6061c-cc5a-4e42-be01-cc96e2b0f920");
			this.dataSourceInfoDock.Location = new System.Drawing.Point(447, 22);
			this.dataSourceInfoDock.Name = "dataSourceInfoDock";
			this.dataSourceInfoDock.Options.AllowFloating = false;
			this.dataSourceInfoDock.OriginalSize = new System.Drawing.Size(0, 0);
			this.dataSourceInfoDock.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dataSourceInfoDock.SavedIndex = 0;
			this.dataSourceInfoDock.SavedParent = this.tableSourceDock;
			this.dataSourceInfoDock.Size = new System.Drawing.Size(200, 478);
			this.dataSourceInfoDock.Text = "Data Source Info";
			this.dataSourceInfoDock.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
			this.dataSourceInfoDock.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.docker_VisibilityChanged);
			// 
			// controlContainer1
			// 
			this.controlContainer1.Controls.Add(this.dataSourceInfo);
			this.controlContainer1.Location = new System.Drawing.Point(3, 20);
			this.controlContainer1.Name = "controlContainer1";
			this.controlContainer1.Size = new System.Drawing.Size(194, 455);
			this.controlContainer1.TabIndex = 0;
			// 
			// dataSourceInfo
			// 
			this.dataSourceInfo.DataSource = this.dataInfoSource;
			this.dataSourceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataSourceInfo.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
			this.dataSourceInfo.Location = new System.Drawing.Point(0, 0);
			this.dataSourceInfo.Name = "dataSourceInfo";
			this.dataSourceInfo.OptionsBehavior.Editable = false;
			this.dataSourceInfo.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowStateCount});
			this.dataSourceInfo.Size = new System.Drawing.Size(194, 455);
			this.dataSourceInfo.TabIndex = 0;
			// 
			// dataInfoSource
			// 
			this.dataInfoSource.DataSource = typeof(AlriZa.DebugerVisualizer.Dataset.Engine.DataSourceInfoItem);
			// 
			// rowStateCount
			// 
			this.rowStateCount.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowAdded,
            this.rowDeleted,
            this.rowUnchanged,
            this.rowModified});
			this.rowStateCount.Name = "rowStateCount";
			this.rowStateCount.Properties.Caption = "Row Count By RowState";
			// 
			// rowAdded
			// 
			this.rowAdded.Name = "rowAdded";
			this.rowAdded.Properties.Caption = "Added";
			this.rowAdded.Properties.FieldName = "Added";
			this.rowAdded.Properties.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// rowDeleted
			// 
			this.rowDeleted.Name = "rowDeleted";
			this.rowDeleted.Properties.Caption = "Deleted";
			this.rowDeleted.Properties.FieldName = "Deleted";
			this.rowDeleted.Properties.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// rowUnchanged
			// 
			this.rowUnchanged.Name = "rowUnchanged";
			this.rowUnchanged.Properties.Caption = "Unchanged";
			this.rowUnchanged.Properties.FieldName = "Unchanged";
			this.rowUnchanged.Properties.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// rowModified
			// 
			this.rowModified.Name = "rowModified";
			this.rowModified.Properties.Caption = "Modified";
			this.rowModified.Properties.FieldName = "Modified";
			this.rowModified.Properties.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			// 
			// tableSourceDock
			// 
			this.tableSourceDock.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.tableSourceDock.Appearance.Options.UseBackColor = true;
			this.tableSourceDock.Controls.Add(this.dockPanel1_Container);
			this.tableSourceDock.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.tableSourceDock.ID = new System.Guid("3685269a-18bf-45e7-be36-20f6d8fb9b1a");
			this.tableSourceDock.Location = new System.Drawing.Point(0, 0);
			this.tableSourceDock.Name = "tableSourceDock";
			this.tableSourceDock.Options.AllowFloating = false;
			this.tableSourceDock.Options.ShowMaximizeButton = false;
			this.tableSourceDock.OriginalSize = new System.Drawing.Size(200, 200);
			this.tableSourceDock.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.tableSourceDock.SavedIndex = 0;
			this.tableSourceDock.Size = new System.Drawing.Size(200, 472);
			this.tableSourceDock.Text = "Data Source";
			this.tableSourceDock.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
			this.tableSourceDock.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.docker_VisibilityChanged);
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Controls.Add(this.tableSourceProperties);
			this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(194, 444);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// tableSourceProperties
			// 
			this.tableSourceProperties.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.tableSourceProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableSourceProperties.Location = new System.Drawing.Point(0, 0);
			this.tableSourceProperties.Name = "tableSourceProperties";
			this.tableSourceProperties.Size = new System.Drawing.Size(194, 444);
			this.tableSourceProperties.TabIndex = 6;
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar,
            this.toolBar});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.DockManager = this.dockManager;
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.rowsCountItm,
            this.dataSourceItm,
            this.nextErrorCmd,
            this.errorsItm,
            this.clearErrorCmd,
            this.captionItm,
            this.printPreviewCmd,
            this.dataSourceInfoItm,
            this.relationsItm,
            this.legendItm,
            this.acceptChangesItm,
            this.rejectChangesItm,
            this.nextChangeitm,
            this.exportToExcelItm,
            this.showOriginalValuesItm});
			this.barManager.MaxItemId = 17;
			this.barManager.RegistryPath = "Software\\AlriZa\\DataSet Visualizer";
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.errorsItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.rowsCountItm)});
			this.statusBar.OptionsBar.AllowQuickCustomization = false;
			this.statusBar.OptionsBar.DrawDragBorder = false;
			this.statusBar.OptionsBar.DrawSizeGrip = true;
			this.statusBar.OptionsBar.UseWholeRow = true;
			this.statusBar.Text = "Status";
			// 
			// barStaticItem1
			// 
			this.barStaticItem1.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
			this.barStaticItem1.Id = 0;
			this.barStaticItem1.Name = "barStaticItem1";
			this.barStaticItem1.RightIndent = 3;
			this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
			this.barStaticItem1.Width = 32;
			// 
			// errorsItm
			// 
			this.errorsItm.Caption = "Errors";
			this.errorsItm.Enabled = false;
			this.errorsItm.Id = 4;
			this.errorsItm.Name = "errorsItm";
			// 
			// rowsCountItm
			// 
			this.rowsCountItm.Hint = "Rows Count";
			this.rowsCountItm.Id = 1;
			this.rowsCountItm.LeftIndent = 3;
			this.rowsCountItm.Name = "rowsCountItm";
			this.rowsCountItm.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// toolBar
			// 
			this.toolBar.BarName = "Tools";
			this.toolBar.DockCol = 0;
			this.toolBar.DockRow = 0;
			this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.captionItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.dataSourceItm, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.dataSourceInfoItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.relationsItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.legendItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.nextErrorCmd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.clearErrorCmd),
            new DevExpress.XtraBars.LinkPersistInfo(this.nextChangeitm, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.acceptChangesItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.rejectChangesItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.printPreviewCmd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportToExcelItm),
            new DevExpress.XtraBars.LinkPersistInfo(this.showOriginalValuesItm)});
			this.toolBar.OptionsBar.AllowQuickCustomization = false;
			this.toolBar.OptionsBar.UseWholeRow = true;
			this.toolBar.Text = "Tools";
			// 
			// captionItm
			// 
			this.captionItm.Id = 6;
			this.captionItm.ItemAppearance.Normal.Options.UseFont = true;
			this.captionItm.Name = "captionItm";
			this.captionItm.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// dataSourceItm
			// 
			this.dataSourceItm.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.dataSourceItm.Caption = "Data Source";
			this.dataSourceItm.Down = true;
			this.dataSourceItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.database;
			this.dataSourceItm.Hint = "Data Source";
			this.dataSourceItm.Id = 2;
			this.dataSourceItm.Name = "dataSourceItm";
			this.dataSourceItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dockerVisibilityItm_ItemClick);
			// 
			// dataSourceInfoItm
			// 
			this.dataSourceInfoItm.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.dataSourceInfoItm.Caption = "Data Source Info";
			this.dataSourceInfoItm.Down = true;
			this.dataSourceInfoItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.information;
			this.dataSourceInfoItm.Hint = "Data Source Info";
			this.dataSourceInfoItm.Id = 8;
			this.dataSourceInfoItm.Name = "dataSourceInfoItm";
			this.dataSourceInfoItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dockerVisibilityItm_ItemClick);
			// 
			// relationsItm
			// 
			this.relationsItm.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.relationsItm.Caption = "Relations";
			this.relationsItm.Down = true;
			this.relationsItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.table_relationship;
			this.relationsItm.Hint = "Relations";
			this.relationsItm.Id = 9;
			this.relationsItm.Name = "relationsItm";
			this.relationsItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dockerVisibilityItm_ItemClick);
			// 
			// legendItm
			// 
			this.legendItm.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.legendItm.Caption = "Legend";
			this.legendItm.Down = true;
			this.legendItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.stock_chart_toggle_legend;
			this.legendItm.Hint = "Legend";
			this.legendItm.Id = 10;
			this.legendItm.Name = "legendItm";
			this.legendItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.dockerVisibilityItm_ItemClick);
			// 
			// nextErrorCmd
			// 
			this.nextErrorCmd.Caption = "Next Error";
			this.nextErrorCmd.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.bug_go;
			this.nextErrorCmd.Hint = "Next Error";
			this.nextErrorCmd.Id = 3;
			this.nextErrorCmd.Name = "nextErrorCmd";
			this.nextErrorCmd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.nextErrorCmd_ItemClick);
			// 
			// clearErrorCmd
			// 
			this.clearErrorCmd.Caption = "Clear Errors";
			this.clearErrorCmd.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.bug_clear;
			this.clearErrorCmd.Hint = "Clear errors on all rows";
			this.clearErrorCmd.Id = 5;
			this.clearErrorCmd.Name = "clearErrorCmd";
			this.clearErrorCmd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.clearErrorCmd_ItemClick);
			// 
			// nextChangeitm
			// 
			this.nextChangeitm.Caption = "Next Change";
			this.nextChangeitm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.control_fastforward_blue;
			this.nextChangeitm.Hint = "Next Change";
			this.nextChangeitm.Id = 14;
			this.nextChangeitm.Name = "nextChangeitm";
			this.nextChangeitm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.nextChangeitm_ItemClick);
			// 
			// acceptChangesItm
			// 
			this.acceptChangesItm.Caption = "Accept";
			this.acceptChangesItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.accept;
			this.acceptChangesItm.Hint = "Accept changes on all rows";
			this.acceptChangesItm.Id = 11;
			this.acceptChangesItm.Name = "acceptChangesItm";
			this.acceptChangesItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.acceptChangesItm_ItemClick);
			// 
			// rejectChangesItm
			// 
			this.rejectChangesItm.Caption = "Reject";
			this.rejectChangesItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.cancel;
			this.rejectChangesItm.Hint = "Reject changes on all rows";
			this.rejectChangesItm.Id = 12;
			this.rejectChangesItm.Name = "rejectChangesItm";
			this.rejectChangesItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rejectChangesItm_ItemClick);
			// 
			// printPreviewCmd
			// 
			this.printPreviewCmd.Caption = "Print...";
			this.printPreviewCmd.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.printer;
			this.printPreviewCmd.Hint = "Print...";
			this.printPreviewCmd.Id = 7;
			this.printPreviewCmd.Name = "printPreviewCmd";
			this.printPreviewCmd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printPreviewCmd_ItemClick);
			// 
			// exportToExcelItm
			// 
			this.exportToExcelItm.Caption = "To XLS";
			this.exportToExcelItm.Glyph = global::AlriZa.DebugerVisualizer.Dataset.Engine.Properties.Resources.icon_xls;
			this.exportToExcelItm.Hint = "Export to XLS";
			this.exportToExcelItm.Id = 15;
			this.exportToExcelItm.Name = "exportToExcelItm";
			this.exportToExcelItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportToExcelItm_ItemClick);
			// 
			// showOriginalValuesItm
			// 
			this.showOriginalValuesItm.Caption = "Original values";
			this.showOriginalValuesItm.Hint = "Shows or hides the original value for modified cells. Original values are shown i" +
    "n brackets on the right.";
			this.showOriginalValuesItm.Id = 16;
			this.showOriginalValuesItm.Name = "showOriginalValuesItm";
			this.showOriginalValuesItm.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.showOriginalValuesItm_CheckedChanged);
			// 
			// dockManager
			// 
			this.dockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerBottom,
            this.hideContainerRight});
			this.dockManager.Form = this;
			this.dockManager.MenuManager = this.barManager;
			this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar"});
			// 
			// content
			// 
			this.content.Dock = System.Windows.Forms.DockStyle.Fill;
			this.content.Location = new System.Drawing.Point(0, 31);
			this.content.MainView = this.gridView;
			this.content.Name = "content";
			this.content.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTextEdit,
            this.repCheckEdit,
            this.repDateEdit,
            this.repCalcEdit,
            this.repPictureEdit,
            this.repRowStatus,
            this.repIntCalcEdit,
            this.repDateTimeEdit});
			this.content.Size = new System.Drawing.Size(705, 487);
			this.content.TabIndex = 11;
			this.content.ToolTipController = this.toolTipController;
			this.content.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
			// 
			// gridView
			// 
			this.gridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.gridView.Appearance.Preview.Options.UseForeColor = true;
			this.gridView.GridControl = this.content;
			this.gridView.Name = "gridView";
			this.gridView.OptionsCustomization.AllowRowSizing = true;
			this.gridView.OptionsFilter.UseNewCustomFilterDialog = true;
			this.gridView.OptionsView.AutoCalcPreviewLineCount = true;
			this.gridView.OptionsView.ColumnAutoWidth = false;
			this.gridView.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView.OptionsView.EnableAppearanceOddRow = true;
			this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.gridView.OptionsView.ShowAutoFilterRow = true;
			this.gridView.OptionsView.ShowFooter = true;
			this.gridView.OptionsView.ShowPreview = true;
			this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
			this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
			this.gridView.CalcPreviewText += new DevExpress.XtraGrid.Views.Grid.CalcPreviewTextEventHandler(this.gridView_CalcPreviewText);
			this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
			this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
			this.gridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyUp);
			// 
			// repTextEdit
			// 
			this.repTextEdit.AutoHeight = false;
			this.repTextEdit.Name = "repTextEdit";
			// 
			// repCheckEdit
			// 
			this.repCheckEdit.AutoHeight = false;
			this.repCheckEdit.Name = "repCheckEdit";
			// 
			// repDateEdit
			// 
			this.repDateEdit.AutoHeight = false;
			this.repDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repDateEdit.Name = "repDateEdit";
			// 
			// repCalcEdit
			// 
			this.repCalcEdit.AutoHeight = false;
			this.repCalcEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repCalcEdit.Name = "repCalcEdit";
			// 
			// repPictureEdit
			// 
			this.repPictureEdit.Name = "repPictureEdit";
			this.repPictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.StretchVertical;
			// 
			// repRowStatus
			// 
			this.repRowStatus.AutoHeight = false;
			this.repRowStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repRowStatus.Name = "repRowStatus";
			// 
			// repIntCalcEdit
			// 
			this.repIntCalcEdit.AutoHeight = false;
			this.repIntCalcEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repIntCalcEdit.DisplayFormat.FormatString = "n0";
			this.repIntCalcEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repIntCalcEdit.Mask.EditMask = "d";
			this.repIntCalcEdit.Mask.UseMaskAsDisplayFormat = true;
			this.repIntCalcEdit.Name = "repIntCalcEdit";
			// 
			// repDateTimeEdit
			// 
			this.repDateTimeEdit.AutoHeight = false;
			this.repDateTimeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repDateTimeEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repDateTimeEdit.DisplayFormat.FormatString = "G";
			this.repDateTimeEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repDateTimeEdit.EditFormat.FormatString = "G";
			this.repDateTimeEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repDateTimeEdit.Name = "repDateTimeEdit";
			// 
			// ContentFrm
			// 
			this.ClientSize = new System.Drawing.Size(724, 562);
			this.Controls.Add(this.content);
			this.Controls.Add(this.hideContainerBottom);
			this.Controls.Add(this.hideContainerRight);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "ContentFrm";
			this.Text = "ContentFrm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.hideContainerBottom.ResumeLayout(false);
			this.relationsDock.ResumeLayout(false);
			this.controlContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.relationsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relationsView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repCheckEdit2)).EndInit();
			this.legendDock.ResumeLayout(false);
			this.controlContainer3.ResumeLayout(false);
			this.controlContainer3.PerformLayout();
			this.hideContainerRight.ResumeLayout(false);
			this.dataSourceInfoDock.ResumeLayout(false);
			this.controlContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSourceInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataInfoSource)).EndInit();
			this.tableSourceDock.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.content)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repTextEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repDateEdit.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repDateEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repCalcEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repPictureEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repRowStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repIntCalcEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repDateTimeEdit.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repDateTimeEdit)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion


		private DevExpress.XtraBars.Docking.DockPanel legendDock;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
		private System.Windows.Forms.Label primaryKeyColor;
		private System.Windows.Forms.Label notNullAllowedColor;
		private DevExpress.XtraBars.BarButtonItem legendItm;
		private DevExpress.XtraBars.BarButtonItem acceptChangesItm;
		private DevExpress.XtraBars.BarButtonItem rejectChangesItm;
		private System.Windows.Forms.BindingSource dataInfoSource;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowUnchanged;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDeleted;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowAdded;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow rowStateCount;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowModified;
		private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerBottom;
		private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
		private DevExpress.XtraBars.BarButtonItem nextChangeitm;
		private System.Collections.Generic.List<DevExpress.XtraGrid.Columns.GridColumn> nullAllowedColumns;
		private DevExpress.XtraGrid.GridControl content;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTextEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheckEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repDateEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repCalcEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repPictureEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repRowStatus;
		private DevExpress.XtraBars.BarButtonItem exportToExcelItm;
		private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit repIntCalcEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repDateTimeEdit;
		private DevExpress.XtraBars.BarCheckItem showOriginalValuesItm;

	}
}
