/*
 * Handles the query form's main grid: row double clicks, export, keyboard toggles, edit tracking,
 * row colouring, startup loading and switching between ribbon reports. gridView1.Tag holds a
 * DatosGrilla whose Titulo picks the bound list (_listEstadosDespachos, _listResponsables or
 * _listCaratulaCaratula), and the selected ribbon page name decides what most handlers do. On a
 * double click, the page and the focused cell choose one action: open a payment-slip dialog, open
 * an edit popup for a record reloaded by dispatch number, or hand the dispatch number to a COM
 * component. CellValueChanged sets a row's UpdatedValue flag, and RowStyle reads that flag back to
 * draw the row in bold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using System.Globalization;
using DevExpress.XtraBars;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;
using DevExpress.XtraBars.Ribbon;
using System.Reflection;

namespace Privenex.Consulta_Operaciones
{
    public partial class Form1 : Form
    {
        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            // Cells are read through the main view by column field name, at gridView1's focused
            // row handle.
            var vista = gridControl1.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
            string strDespacho = String.Empty;
            string strBoleta = String.Empty;


            // These two pages open nothing on a double click, so the handler stops before reading
            // any cell.
            if (ribbonControl1.SelectedPage.Name == "rpReporteDespachosIncompletos")
            {
                return;
            }

            if (ribbonControl1.SelectedPage.Name == "rpgReportesPersonalizadosReporte")
            {
                return;
            }

            // Only rpPrincipal and rpReporteParticular can fill strDespacho or strBoleta. Any
            // other page leaves both empty, and nothing opens after the switch.
            switch (ribbonControl1.SelectedPage.Name)
            {
                case "rpPrincipal":
                    strDespacho = vista.GetRowCellDisplayText(gridView1.Columns.View.FocusedRowHandle, vista.Columns["DESPACHO"]);
                    break;
                case "rpReporteDocumentos":
                    var filaDocumento = (FilaReporteDocumento)vista.GetRow(vista.GetSelectedRows()[0]);
                    break;
                case "rpReporteParticular":
                    strDespacho = string.Empty;
                    // On the particular-report page the page caption decides the key: "Reporte de
                    // Items" reads DESPACHO, and "Reporte VEP" reads NRO_BOLETA.
                    if (rpReporteParticular.Text == "Reporte de Items")
                    {
                        strDespacho = vista.GetRowCellDisplayText(gridView1.Columns.View.FocusedRowHandle, vista.Columns["DESPACHO"]);
                    }
                    if (rpReporteParticular.Text == "Reporte VEP")
                    {
                        strBoleta = vista.GetRowCellDisplayText(gridView1.Columns.View.FocusedRowHandle, vista.Columns["NRO_BOLETA"]);
                    }
                    break;
                // Pages with no case here end the handler before any dialog or popup is reached.
                default:
                    return;
            }

            // The payment slip and the dispatch number come from different report captions, so at
            // most one of the two branches runs for a given caption.
            if (strBoleta != String.Empty)
            {
                // ShowDialog is modal, so the handler waits until the payment form closes. The
                // dispatch check below then finds strDespacho empty on the VEP caption.
                frmCaratulaPagos objCaratula = new frmCaratulaPagos(strBoleta);
                objCaratula.ShowDialog();
            }

            if (strDespacho != String.Empty)
            {
                // The focused column chooses the action. The status, responsible, ready-date and
                // notes columns open the edit popup, and any other column goes to the COM
                // component.
                var focusedColumnName = gridView1.Columns.View.FocusedColumn.Name;

                switch (focusedColumnName)
                {
                    case "colID_ESTADO_DESPACHO":
                    case "colID_RESPONSABLE":
                    case "colFechaReady":
                    case "colOBSERVACIONES":
                    case "colObservaciones":
                        {
                            // The popup stays open on outside clicks and focus loss, and only its
                            // close button dismisses it.
                            popupControlContainer1.CloseOnLostFocus = false;
                            popupControlContainer1.CloseOnOuterMouseClick = false;
                            popupControlContainer1.ShowCloseButton = true;
                            // The record is reloaded from the database by dispatch number.
                            caratula_edicion = Privenex.Consulta_Operaciones.DA.CARATULA_EDICIONDA.selectById(strDespacho);
                            // Each lookup row gets its own editor, configured by
                            // configurarColumEditLU from a named list, and added to
                            // RepositoryItems before it is assigned to the row.
                            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();

                            configurarColumEditLU(editor, "responsables");
                            propertyGridControl1.RepositoryItems.Add(editor);
                            propertyGridControl1.SelectedObject = caratula_edicion;

                            DevExpress.XtraVerticalGrid.Rows.BaseRow RespEdit = propertyGridControl1.GetRowByFieldName("ID_RESPONSABLE");
                            RespEdit.Properties.RowEdit = editor;

                            editor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                            configurarColumEditLU(editor, "estados_despachos");
                            propertyGridControl1.RepositoryItems.Add(editor);
                            DevExpress.XtraVerticalGrid.Rows.BaseRow EstadoEdit = propertyGridControl1.GetRowByFieldName("ID_ESTADO_DESPACHO");
                            EstadoEdit.Properties.RowEdit = editor;

                            // DESPACHO is made read-only because it is the value the record was
                            // just loaded by.
                            DevExpress.XtraVerticalGrid.Rows.BaseRow DespachoEdit = propertyGridControl1.GetRowByFieldName("DESPACHO");
                            DespachoEdit.Properties.ReadOnly = true;

                            // On the main page each edit row is shown only when its matching grid
                            // column is visible. The other pages show just the notes row.
                            if (ribbonControl1.SelectedPage.Name == "rpPrincipal")
                            {
                                edrEstado.Visible = gridView1.Columns["ID_ESTADO_DESPACHO"].Visible;
                                edrFechaReady.Visible = gridView1.Columns["FechaReady"].Visible;
                                edrResponsable.Visible = gridView1.Columns["ID_RESPONSABLE"].Visible;
                                edrNotas.Visible = gridView1.Columns["OBSERVACIONES"].Visible;
                            }
                            else
                            {
                                this.edrEstado.Visible = false;
                                this.edrFechaReady.Visible = false;
                                this.edrResponsable.Visible = false;
                                this.edrNotas.Visible = true;
                            }
                            // The cast assumes a mouse-triggered double click on the grid, whose
                            // coordinates the point is in.
                            popupControlContainer1.ShowPopup(gridControl1.PointToScreen(new Point(((MouseEventArgs)e).X, ((MouseEventArgs)e).Y)));
                        } 
                        break;
                    default:
                        // Late-bound COM call: the type is resolved from its ProgID, an instance
                        // is created, its Despacho property is set, and then Mostrar is invoked.
                        // The ProgID must be registered on the machine. Otherwise
                        // GetTypeFromProgID returns null and CreateInstance throws.
                        Type type = Type.GetTypeFromProgID("axConsOp.Cls_Main");
                        object oObj = Activator.CreateInstance(type);
                        type.InvokeMember("Despacho", BindingFlags.SetProperty, null, oObj, new object[1] { strDespacho });
                        type.InvokeMember("Mostrar", BindingFlags.InvokeMethod, null, oObj, null);
                        break;
                }
            }
        }

        private void cmdExportarExcel_Click(object sender, EventArgs e)
        {
            // The export goes to the user's Documents folder, and the file name comes from that
            // folder's last-write ticks plus one.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(path);
            long ticks = di.LastWriteTime.Ticks + 1;
            // For example, ticks of 638000000000000000 give Exp_CO_638000000000000001.XLS. Writing
            // the file updates the folder's time, so a later export normally gets a new name.
            String archivo = string.Format("Exp_CO_{0}.XLS", ticks);
            archivo = Path.Combine(path, archivo);


            // ShowGridLines keeps the cell borders in the spreadsheet.
            var opciones = new DevExpress.XtraPrinting.XlsExportOptions();
            opciones.ShowGridLines = true;
            gridControl1.ExportToXls(archivo, opciones);

            // The /select switch opens the Documents folder in Explorer with the new file
            // highlighted. The path is quoted so that spaces in it survive the command line.
            ExecuteShellCommand("Explorer.exe", "/select ,\"" + archivo + "\"");
        }

        /// <summary>
        /// Runs a program through cmd.exe /C with no visible window and waits for cmd to exit. For
        /// the export call the arguments become /C Explorer.exe /select ,"&lt;path&gt;". Exceptions
        /// are only written to the console and are not rethrown to the caller.
        /// </summary>
        private void ExecuteShellCommand
                (string _FileToExecute, string _CommandLine)
        {
            System.Diagnostics.Process myProcess = null;
            try
            {
                myProcess = new System.Diagnostics.Process();

                // cmd.exe is taken from the system directory, so the command runs there whatever
                // the PATH holds.
                System.Diagnostics.ProcessStartInfo myProcessStartInfo =
                new System.Diagnostics.ProcessStartInfo(String.Format(CultureInfo.InvariantCulture,
                "{0}\\cmd.exe", System.Environment.SystemDirectory));

                string executeCommand =
                        string.Format(CultureInfo.InvariantCulture,
                        "/C {0}",
                        _FileToExecute);

                // A null or empty command line leaves just "/C" plus the program name.
                if ((_CommandLine != null) && (_CommandLine.Length > 0))
                {
                    executeCommand = executeCommand + string.Format(CultureInfo.InvariantCulture,
                                                                   " {0}",
                                                                   _CommandLine,
                                                                   CultureInfo.InvariantCulture);
                }

                myProcessStartInfo.Arguments = executeCommand;

                myProcessStartInfo.CreateNoWindow = true;
                // UseShellExecute must be false for the standard streams to be redirected.
                myProcessStartInfo.UseShellExecute = false;

                myProcessStartInfo.RedirectStandardOutput = true;
                myProcessStartInfo.RedirectStandardInput = true;
                myProcessStartInfo.RedirectStandardError = true;

                myProcess.StartInfo = myProcessStartInfo;
                myProcess.Start();

                // This blocks the calling thread, here the UI thread, until cmd exits.
                myProcess.WaitForExit();
            }
            catch (Win32Exception e)
            {
                System.Console.WriteLine("Win32 Exception caught in process: {0}", e.ToString());
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Exception caught in process: {0}", e.ToString());
            }
            finally
            {
                // The process object is closed and disposed whether or not starting it threw.
                myProcess.Close();
                myProcess.Dispose();
                myProcess = null;
            }
        }

        /// <summary>
        /// Shortcuts work only on the main page. F1 shows or hides the side navigation bar, and F2
        /// opens or closes the column customization form.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (ribbonControl1.SelectedPage.Name != "rpPrincipal")
            {
                return;
            }
            if (e.KeyCode == Keys.F1)
            {
                navBarControl2.Visible = !navBarControl2.Visible;
            }
            else if (e.KeyCode == Keys.F2)
            {
                // The form's existence decides the toggle. After ShowCustomization it is placed
                // 150 pixels below the grid's top and made 150 shorter than the grid. For example,
                // a panel top of 0, a grid top of 40 and a grid height of 600 give a top of 190
                // and a height of 450.
                if (gridView1.CustomizationForm == null)
                {
                    gridView1.ShowCustomization();

                    gridView1.CustomizationForm.Width = 200;
                    gridView1.CustomizationForm.Top = panelControl1.Top+ gridControl1.Top + 150;
                    gridView1.CustomizationForm.Height = gridControl1.Height - 150;
                }
                else
                {
                    gridView1.HideCustomization();
                }
            }
        }

        /// <summary>
        /// Marks the focused row as edited on the three editable grids by setting its UpdatedValue
        /// column, which RowStyle then shows in bold. Titles are compared in lower case.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // A grid loaded without a DatosGrilla in Tag has no edit tracking.
            DatosGrilla objDatosGrilla = (DatosGrilla)gridView1.Tag;
            if (objDatosGrilla == null)
            {
                return;
            }

            Console.Write(objDatosGrilla.Titulo);

            switch (objDatosGrilla.Titulo.ToLower())
            {
                case "estados despachos":
                case "responsables":
                case "consulta operaciones":
                    {
                        string bandera = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["UpdatedValue"]).ToString();
                        // The flag is only written while it reads "False", so a change raised by
                        // setting it does nothing further.
                        if (bandera == "False")
                        {
                            gridView1.SetRowCellValue(gridView1.FocusedRowHandle, gridView1.Columns["UpdatedValue"], true);
                        }
                    } break;
            }
        }

        /// <summary>
        /// Decides each row's look. Rows with a set UpdatedValue are bold, main-page rows are
        /// coloured by destination, and "Reporte General" rows on the particular page are coloured
        /// by destination type.
        /// </summary>
        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles belong to group and other non-data rows, which have no list item to
            // look up.
            if (e.RowHandle < 0)
            {
                return;
            }

            DatosGrilla objDatosGrilla = (DatosGrilla)gridView1.Tag;
            if (objDatosGrilla == null)
            {
                return;
            }

            bool busco = false;

            // The title picks the list whose UpdatedValue is read. This assumes the grid is bound
            // to that same list, as Form1_Load does for "consulta operaciones".
            switch (objDatosGrilla.Titulo.ToLower())
            {
                case "estados despachos":
                    // Sorting and grouping reorder the rows, so the handle is turned into the
                    // row's position in the bound list.
                    busco = _listEstadosDespachos[gridView1.GetDataSourceRowIndex(e.RowHandle)].UpdatedValue;
                    break;
                case "responsables":
                    busco = _listResponsables[gridView1.GetDataSourceRowIndex(e.RowHandle)].UpdatedValue;
                    break;
                case "consulta operaciones":
                    busco = _listCaratulaCaratula[gridView1.GetDataSourceRowIndex(e.RowHandle)].UpdatedValue;
                    break;
            }

            if (busco == true)
            {
                // A new Font built from the current one keeps its family and size and only adds
                // bold.
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }

            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;


            // The destination checks run in order and each one overwrites the colour before it.
            // For example, a value containing both "IT" and "EC" ends up MintCream. Setting
            // BackColor2 to the same colour keeps the fill solid.
            if (e.RowHandle >= 0 && ribbonControl1.SelectedPage.Name == "rpPrincipal")
            {
                var destinacion = view.GetRowCellDisplayText(e.RowHandle, view.Columns["DESTINACION"]);
                if (destinacion.Contains("DJA"))
                {
                    e.Appearance.BackColor = Color.LightYellow;
                    e.Appearance.BackColor2 = Color.LightYellow;
                }
                if (destinacion.Contains("IC") || destinacion.Contains("TR") || destinacion.Contains("IT"))
                {
                    e.Appearance.BackColor = Color.SeaShell;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
                if (destinacion.Contains("EC"))
                {
                    e.Appearance.BackColor = Color.MintCream;
                    e.Appearance.BackColor2 = Color.MintCream;
                }
            }

            #region Color Filas RP

            if (e.RowHandle >= 0 && ribbonControl1.SelectedPage.Name == "rpReporteParticular")
            {
                // Unlike the switch above, this title match is case-sensitive. A type containing
                // both "E" and "I" ends up SeaShell, because that check runs last.
                if (objDatosGrilla.Titulo == "Reporte General")
                    if (ribbonControl1.SelectedPage.Name == "rpReporteParticular")
                    {
                        var tipoDestinacion = view.GetRowCellDisplayText(e.RowHandle, view.Columns["Tipo_Dest"]);
                        if (tipoDestinacion.Contains("E"))
                        {
                            e.Appearance.BackColor = Color.MintCream;
                            e.Appearance.BackColor2 = Color.MintCream;
                        }
                        if (tipoDestinacion.Contains("I"))
                        {
                            e.Appearance.BackColor = Color.SeaShell;
                            e.Appearance.BackColor2 = Color.SeaShell;
                        }

                    }
            }
            #endregion

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The stored parameter selects the preset range: 0 is month, 1 is week, 2 is year and
            // 3 is three months.
            int idFechaInicial = ParametrosAlmacenados.FechaInicial;
            // If no loaded option matches the stored id, index 0 selects the first option.
            int indiceFechaInicial = 0;

            this.navBarGroup2.Expanded = true;

            // Fills the range combo and records the position of the option whose Id matches the
            // stored one. Count − 1 is the index of the item just added. A null list leaves the
            // combo untouched.
            List<FechaInicial> ListFechaInicial = FechaInicialDA.selectAll();
            if (ListFechaInicial != null)
            {
                foreach (FechaInicial t in ListFechaInicial)
                {
                    this.cboFechaInicial.Properties.Items.Add(t);
                    if (idFechaInicial == t.Id)
                    {
                        indiceFechaInicial = cboFechaInicial.Properties.Items.Count - 1;
                    }
                }
                cboFechaInicial.SelectedIndex = indiceFechaInicial;
            }

            // The stored Desde value stays only for case 1 and for any id outside 0–3. For
            // example, on the 17th of a month, case 0 gives the 1st of that month and case 2 gives
            // 1 January of this year.
            string strDesde = ParametrosAlmacenados.Desde;
            switch (idFechaInicial)
            {
                case 0: //mes
                    strDesde = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString();
                    break;
                case 1: //semana
                    break;
                case 2: //año
                    strDesde = new DateTime(DateTime.Today.Year, 1, 1).ToString();
                    break;
                case 3: //tres meses
                    strDesde = DateTime.Today.AddMonths(-3).ToString();
                    break;
            }

            // The start date goes to string and back through the current culture before it reaches
            // the date editor. The end date is always today.
            dteDesde.DateTime = Convert.ToDateTime(strDesde);
            dteHasta.DateTime = DateTime.Today;
            CargarDatosOperaciones(true);

            // The grid is bound to _listCaratulaCaratula after the load call, and that list is the
            // one RowStyle indexes for "consulta operaciones".
            gridControl1.DataSource = _listCaratulaCaratula;

            gridView1.GridControl = gridControl1;
            // With auto column width off and the horizontal scrollbar always shown, wide columns
            // scroll instead of being squeezed to fit.
            gridView1.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.All;
            gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
        }

        private void cmdConsultar1_Click(object sender, EventArgs e)
        {
            // Reruns the operations query with the dates and filters currently entered.
            CargarDatosOperaciones(true);
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }

        private void labelControl7_Click(object sender, EventArgs e)
        {

        }

        private void navBarControl2_Click(object sender, EventArgs e)
        {

        }

        private void cboBusquedaEnter(object sender, KeyPressEventArgs e)
        {

            // Pressing Enter runs the same query as the Consultar button.
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.cmdConsultar1_Click(sender, e);
            }
        }

        /// <summary>
        /// Counts running processes that share this executable's process name. More than one means
        /// another copy is open. In that case it shows a message and returns true, and otherwise it
        /// returns false.
        /// </summary>
        private static bool getPrevInstance()
        {
            Process currentProcess = Process.GetCurrentProcess();
            var currentProcessName = currentProcess.ProcessName;
            Process[] instances = Process.GetProcessesByName(currentProcessName);

            if (instances.Length > 1)
            {
                MessageBox.Show("Already Running");
                return true;
            }

            return false;
        }

        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
        }

        /// <summary>
        /// Switches the grid between normal and advanced views. The caption names the view the next
        /// click will switch to. Column index 2 depends on the current column order.
        /// </summary>
        private void chkAvanzado_CheckedChanged(object sender, EventArgs e)
        {
            var chkMostrarAvanzado = sender as CheckButton;
            if (!chkMostrarAvanzado.Checked)
            {
                chkMostrarAvanzado.Text = "Vista Avanzada";
                // The normal view hides the preview, restores automatic row height (-1), removes
                // the hyperlink editor and ungroups column 2.
                gridView1.OptionsView.ShowPreview = false;
                gridView1.Columns[2].ColumnEdit = null;
                gridView1.RowHeight = -1;
                gridView1.Columns[2].UnGroup();
            }
            else
            {
                // The advanced view shows LoadComplete_Item as a preview under each row, makes
                // rows 50 high, turns column 2 into a single-click hyperlink with the first image
                // of imageCollection2, and groups by that column.
                gridView1.OptionsView.ShowPreview = true;
                chkMostrarAvanzado.Text = "Vista Normal";
                gridView1.PreviewFieldName = "LoadComplete_Item";
                gridView1.RowHeight = 50;
                DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit eHyperLink = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
                eHyperLink.Image = imageCollection2.Images[0];
                eHyperLink.SingleClick = true;
                gridView1.Columns[2].ColumnEdit = eHyperLink;
                gridView1.Columns[2].GroupIndex = 1;
            }
        }

        /// <summary>
        /// Handles a ribbon item click. It first hides the navigation items, then the item caption
        /// decides which filter groups and bar editors are visible. Finally CargarGrilla loads the
        /// grid for that item.
        /// </summary>
        private void bbiPrincipal(object sender, ItemClickEventArgs e)
        {
            navBarInvisiblesItems();

            switch (e.Item.Caption)
            {
                case "Reportes Personalizados":
                    {
                        // Custom reports default to the last three months, and the combo is
                        // refilled from the database with typing disabled so a report can only be
                        // picked.
                        bEiFechaDesde.EditValue = new DateTime?(DateTime.Today.AddMonths(-3));
                        bEiFechaHasta.EditValue = DateTime.Today;

                        var ListaReport = Reportes_PersonalizadosDA.selectAll();
                        if (ListaReport != null)
                        {
                            this.repositoryItemComboBox1.Items.Clear();
                            ((RepositoryItemButtonEdit)this.repositoryItemComboBox1).TextEditStyle = TextEditStyles.DisableTextEditor;
                            foreach (Reportes_Personalizados t in ListaReport)
                            {
                                this.repositoryItemComboBox1.Items.Add(t);
                            }
                        }
                        repositoryItemComboBox1.DropDownRows = 20;
                        gridView1.OptionsFind.AlwaysVisible = false;
                        navBarControl2.Visible = false;
                    }
                    break;
                case "Etapas de Operaciones":
                    {
                        navBarGroup2.Visible = true;
                        navBarGroup3.Visible = true;
                        navBarParametros.Visible = true;
                        navBarGroup2.Expanded = true;
                    } break;
                case "Reporte General":
                    {
                        navBarGroup2.Visible = true;
                        navBarGroup3.Visible = true;
                        navBarParametros.Visible = true;
                        this.bEiTipoOperacion.Visibility = BarItemVisibility.Never;
                        this.bEiEstado.Visibility = BarItemVisibility.Always;
                        navBarGroup2.Expanded = true;
                    } break;
                case "Despachos Incompletos":
                    {
                        navBarGroup2.Visible = true;
                        navBarGroup3.Visible = true;
                        navBarParametros.Visible = true;
                        navBarGroup2.Expanded = true;
                    } break;
                // The VEP report hides the status, operation-type and client filters and loads its
                // data at once. The other reports wait for a query.
                case "Reporte VEP":
                    {
                        navBarGroup2.Visible = true;
                        navBarGroup3.Visible = true;
                        navBarParametros.Visible = true;
                        this.bEiEstado.Visibility = BarItemVisibility.Never;
                        this.bEiTipoOperacion.Visibility = BarItemVisibility.Never;
                        this.bEiCliente.Visibility = BarItemVisibility.Never;
                        navBarGroup2.Expanded = true;
                        CargarDatosReporteVep();
                    } break;
                case "Reporte VEP Detallado":
                    {
                        navBarGroup2.Visible = true;
                        navBarGroup3.Visible = true;
                        navBarParametros.Visible = true;
                        this.bEiEstado.Visibility = BarItemVisibility.Never;
                        this.bEiTipoOperacion.Visibility = BarItemVisibility.Never;
                        this.bEiCliente.Visibility = BarItemVisibility.Always;
                        // Clearing the client value makes the detailed reports start with no
                        // client filter.
                        this.bEiCliente.EditValue = null;
                        navBarGroup2.Expanded = true;
                    } break;
                case "Reporte Impuestos":
                case "Reporte Impuestos por Subitem":
                    {
                        navBarGroup2.Visible = true;
                        navBarGroup3.Visible = true;
                        navBarParametros.Visible = true;
                        this.bEiEstado.Visibility = BarItemVisibility.Never;
                        this.bEiTipoOperacion.Visibility = BarItemVisibility.Never;
                        this.bEiCliente.Visibility = BarItemVisibility.Always;
                        this.bEiCliente.EditValue = null;
                        navBarGroup2.Expanded = true;
                    } break;
                // Any other caption shows the client filter, hides the status filter and leaves
                // the operation-type filter as it was.
                default:
                    {
                        this.bEiCliente.Visibility = BarItemVisibility.Always;
                        navBarGroup2.Visible = true;
                        navBarGroup3.Visible = true;
                        navBarParametros.Visible = true;
                        this.bEiEstado.Visibility = BarItemVisibility.Never;
                        navBarGroup2.Expanded = true;
                    } break;
            }

            // The as cast gives null when the clicked item is not a BarButtonItem, and that null
            // is passed on to CargarGrilla.
            var objBarButtonItem = e.Item as BarButtonItem;
            CargarGrilla(sender, objBarButtonItem);
        }
    }
}
