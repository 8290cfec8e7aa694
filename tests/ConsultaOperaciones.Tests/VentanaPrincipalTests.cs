/*
 * Checks the main window's operations list and its row actions through the Entorno helpers. Each
 * test runs inside Ejecutar, and most act on the one operation Despacho. The tests drive private
 * controls and paint the grid into a bitmap to observe row styles. They compare grid contents with
 * database queries. Settings that outlive a form, namely the stored period and the saved column
 * layout, are checked by opening a second Form1, and registry keys a test creates are removed
 * afterwards. The row-menu and F8 tests prepare folders, files and registry values before
 * Ejecutar, then read the log files that the started helper programs write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using Privenex.Consulta_Operaciones;
using Privenex.Consulta_Operaciones.Entities;
using Xunit;
using static ConsultaOperaciones.Tests.Entorno;

namespace ConsultaOperaciones.Tests
{
    /// <summary>The main window's own jobs: the operations list, its editing and the row actions.</summary>
    public class VentanaPrincipalTests
    {
        /// <summary>
        /// The operation whose row the tests locate with Fila and act on.
        /// </summary>
        private const string Despacho = "25001IC04000145M";

        [Fact]
        public void AbreConLaListaDeOperaciones()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                var ribbon = Campo<RibbonControl>(form, "ribbonControl1");
                var grilla = Grilla(form);
                Assert.Equal("rpPrincipal", ribbon.SelectedPage.Name);
                // The reports group must exist on some ribbon page.
                Assert.Contains(ribbon.Pages.SelectMany(p => p.Groups), g => g.Name == "rpgReportesConsultar");
                // The period preset list offers four choices.
                Assert.Equal(4, Campo<ComboBoxEdit>(form, "cboFechaInicial").Properties.Items.Count);
                Assert.Equal(new DateTime(2025, 1, 1), Campo<DateEdit>(form, "dteDesde").DateTime);
                Assert.Equal(10, grilla.DataRowCount);
                Assert.Contains("Cantidad de Registros: 10", Campo<ToolStripStatusLabel>(form, "stCantidadReg").Text);
                Assert.Contains("Usuario: " + Program.IdUsuario, Campo<ToolStripStatusLabel>(form, "tsAcceso").Text);
                Assert.Equal("Nro de Oficialización", grilla.Columns["DESPACHO"].Caption);
                // Single also asserts that exactly one column is grouped, and that it is
                // NOMBRE_IMPO_EXPO.
                Assert.Equal("NOMBRE_IMPO_EXPO", grilla.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.GroupIndex >= 0).FieldName);
                int fila = Fila(grilla, "DESPACHO", Despacho);
                // Lookup columns show names, not the stored ids.
                Assert.Equal("Liberado", grilla.GetRowCellDisplayText(fila, grilla.Columns["ID_ESTADO_DESPACHO"]));
                Assert.Equal("Operaciones", grilla.GetRowCellDisplayText(fila, grilla.Columns["ID_RESPONSABLE"]));

                // Row colours by destinación, as painted.
                var colores = new Dictionary<int, Color>();
                // Each painted row overwrites its own entry, so the last style raised for a handle
                // is the one checked.
                grilla.RowStyle += (s, e) => colores[e.RowHandle] = e.Appearance.BackColor;
                using (var bmp = new Bitmap(800, 600))
                using (var g = Graphics.FromImage(bmp))
                    grilla.Pintar(g);
                Assert.NotEmpty(colores);
                foreach (var par in colores)
                {
                    string destinacion = grilla.GetRowCellDisplayText(par.Key, grilla.Columns["DESTINACION"]);
                    // A destinación starting with EC must be painted MintCream, and any other
                    // SeaShell.
                    Assert.Equal(destinacion.StartsWith("EC") ? Color.MintCream : Color.SeaShell, par.Value);
                }
                form.Close();
            });
        }

        [Fact]
        public void ConsultarFiltraYGuardaElPeriodo()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                var grilla = Grilla(form);
                // The preset is chosen with the mouse from its drop-down list, which then gives the
                // keyboard back: the window's message loop hands the next key or click to the
                // control that holds it, and ends the program if that is the closed list.
                var preset = Campo<ComboBoxEdit>(form, "cboFechaInicial");
                // The preset's first button opens its drop-down, whose list is hosted in the
                // private desplegable field.
                preset.Controls.OfType<Button>().First().PerformClick();
                var lista = (ListBox)((ToolStripControlHost)Campo<ToolStripDropDown>(preset, "desplegable").Items[0]).Control;
                lista.SelectedIndex = 2;
                Llamar(lista, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // Application's internal KeyboardCapture must be null, meaning the closed list no
                // longer holds the keyboard.
                Assert.Null(typeof(Application).GetProperty("KeyboardCapture", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null));
                Campo<ComboBoxEdit>(form, "cboNombreImportador").Text = "Tecnored";
                // Enter in the destinación box runs the query with the text typed into
                // cboNombreImportador.
                Llamar(Campo<ComboBoxEdit>(form, "cboDestinacion"), "OnKeyPress", new KeyPressEventArgs('\r'));
                // Only that importer's three operations remain.
                Assert.Equal(3, grilla.DataRowCount);
                Assert.All(Enumerable.Range(0, 3), h => Assert.Equal("Tecnored S.A.", grilla.GetRowCellValue(h, grilla.Columns["NOMBRE_IMPO_EXPO"])));
                // The query stores the period text and the chosen preset's index in
                // ParametrosAlmacenados.
                Assert.Equal(Campo<DateEdit>(form, "dteDesde").Text, ParametrosAlmacenados.Desde);
                Assert.Equal(2, ParametrosAlmacenados.FechaInicial);

                // A date this early is refused by the side panel's Consultar with a message.
                Campo<DateEdit>(form, "dteDesde").DateTime = new DateTime(1899, 12, 31);
                Campo<NavBarGroup>(form, "navBarGroup3").Expanded = true;
                Campo<SimpleButton>(form, "cmdConsultar1").PerformClick();
                Assert.Contains("Controle las Fechas Ingresadas", Mensajes);

                // A query that fails is told, and Consultar can be used again.
                Campo<DateEdit>(form, "dteDesde").DateTime = new DateTime(2025, 1, 1);
                string conexion = Configuracion.Connection;
                // An empty connection string makes the query fail; finally restores it even if the
                // click throws.
                Configuracion.Connection = "";
                try { Campo<SimpleButton>(form, "cmdConsultar").PerformClick(); }
                finally { Configuracion.Connection = conexion; }
                Assert.Contains("Error", Mensajes);
                // The button is enabled again after the failure.
                Assert.True(Campo<SimpleButton>(form, "cmdConsultar").Enabled);
                form.Close();

                // The chosen preset is used at the next start: "año" starts on January 1st.
                var otro = new Form1();
                otro.Show();
                Assert.Equal(new DateTime(DateTime.Today.Year, 1, 1), Campo<DateEdit>(otro, "dteDesde").DateTime);
                otro.Close();
            });
        }

        [Fact]
        public void VistasPanelesYColumnas()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                var grilla = Grilla(form);
                var avanzado = Campo<CheckButton>(form, "chkAvanzado");
                avanzado.Checked = true;
                // The advanced view turns on row preview and relabels its own button.
                Assert.True(grilla.OptionsView.ShowPreview);
                Assert.Equal("Vista Normal", avanzado.Text);
                avanzado.Checked = false;
                Assert.Equal("Vista Avanzada", avanzado.Text);
                // After leaving the advanced view, the third column is not grouped.
                Assert.Equal(-1, grilla.Columns[2].GroupIndex);

                var panel = Campo<NavBarControl>(form, "navBarControl2");
                // F1 hides the side panel and a second F1 shows it again; F2 then opens the column
                // chooser.
                Llamar(form, "OnKeyDown", new KeyEventArgs(Keys.F1));
                Assert.False(panel.Visible);
                Llamar(form, "OnKeyDown", new KeyEventArgs(Keys.F1));
                Llamar(form, "OnKeyDown", new KeyEventArgs(Keys.F2));
                Assert.NotNull(grilla.CustomizationForm);
                Clic(form, "bbiSelectorColumnas");
                // The selector button closes the chooser that F2 opened.
                Assert.Null(grilla.CustomizationForm);
                Clic(form, "bbiBuscarTexto");
                // The find panel's button turns it off.
                Assert.False(grilla.OptionsFind.AlwaysVisible);

                // Reset hides CUIT_DESPACHANTE and keeps DESPACHO visible.
                Campo<NavBarItem>(form, "nbiResetColumns").AlPulsar(null);
                Assert.False(grilla.Columns["CUIT_DESPACHANTE"].Visible);
                Assert.True(grilla.Columns["DESPACHO"].Visible);

                // The saved layout is what the next load restores.
                Campo<NavBarGroup>(form, "navBarGroup3").Expanded = true;
                Campo<SimpleButton>(form, "cmdGrabarColumnas").PerformClick();
                form.Close();
                var otro = AbrirForm1();
                Assert.False(Grilla(otro).Columns["CUIT_DESPACHANTE"].Visible);
                otro.Close();
                // Deletes the saved layout so later tests open with the default columns; false
                // stops it from throwing if the key is missing.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Privenex.ConsultaOperaciones.Grilla1", false);
            });
        }

        [Fact]
        public void EditaEstadoEnLaVentanaEmergente()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                var grilla = Grilla(form);
                Action abrir = () =>
                {
                    // The double-click opens the edit popup for the focused row and column, so
                    // both are set first.
                    grilla.FocusedRowHandle = Fila(grilla, "DESPACHO", Despacho);
                    grilla.FocusedColumn = grilla.Columns["ID_ESTADO_DESPACHO"];
                    Llamar(Campo<GridControl>(form, "gridControl1"), "OnDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 20, 20, 0));
                };
                abrir();
                // caratula_edicion holds the record shown in the popup.
                var edicion = Campo<CARATULA_EDICION>(form, "caratula_edicion");
                Assert.Equal(Despacho, edicion.DESPACHO);
                Assert.True(Campo<Control>(form, "popupControlContainer1").Visible);
                edicion.ID_ESTADO_DESPACHO = 6;
                Campo<SimpleButton>(form, "sbGuardarEdicion").PerformClick();
                // Saving writes the new estado to dbo.caratula_edicion, and the grid then shows it
                // as Finalizado.
                Assert.Equal(6, Convert.ToInt32(Consultar("SELECT id_estado_despacho FROM dbo.caratula_edicion WHERE despacho = @p0", Despacho)));
                Assert.Equal("Finalizado", grilla.GetRowCellDisplayText(Fila(grilla, "DESPACHO", Despacho), grilla.Columns["ID_ESTADO_DESPACHO"]));

                abrir();
                Campo<CARATULA_EDICION>(form, "caratula_edicion").ID_ESTADO_DESPACHO = 2;
                // Cancel hides the popup and discards the change, so the stored value stays 6.
                Campo<SimpleButton>(form, "sbCancelarEdicion").PerformClick();
                Assert.False(Campo<Control>(form, "popupControlContainer1").Visible);
                Assert.Equal(6, Convert.ToInt32(Consultar("SELECT id_estado_despacho FROM dbo.caratula_edicion WHERE despacho = @p0", Despacho)));
                form.Close();
            });
            // Runs after the form is closed, since the test leaves the operation's estado changed
            // in the database.
            CargarMuestras();
        }

        [Fact]
        public void MenuDeFilaRegeneraYDescargaPdfYRets()
        {
            // A fresh temporary tree: folder 30712345678 holds the PDF, perfiles holds the
            // operation's C RET file, and destino receives the downloads.
            string carpeta = Path.Combine(Path.GetTempPath(), "consulta_menu");
            if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
            Directory.CreateDirectory(Path.Combine(carpeta, "30712345678"));
            Directory.CreateDirectory(Path.Combine(carpeta, "perfiles"));
            Directory.CreateDirectory(Path.Combine(carpeta, "destino"));
            File.WriteAllText(Path.Combine(carpeta, "30712345678", Despacho + ".pdf"), "pdf");
            File.WriteAllText(Path.Combine(carpeta, "perfiles", "C" + Despacho + ".RET"), "c");
            // The KITOUT registry value points the application at this tree.
            Registry.LocalMachine.CreateSubKey(@"Software\SIF America\KITMaria").SetValue("KITOUT", carpeta);
            // The RET service's configuration (database version 3.1), where RETHelper reads it.
            string servicio = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Velvanor", "ProcesoRETServidor");
            Directory.CreateDirectory(servicio);
            File.WriteAllText(Path.Combine(servicio, "ProcesoRETServicio.exe"), "");
            File.WriteAllText(Path.Combine(servicio, "ProcesoRETServicio.exe.config"),
                "<configuration><appSettings><add key=\"RutaCarpetaBackup\" value=\"" + Path.Combine(carpeta, "perfiles") + "\" /></appSettings></configuration>");
            string registro = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegenerarTxtMaria.recibido.txt");
            // Deleting the regeneration log first means its appearance proves this run wrote it.
            File.Delete(registro);
            // The current directory is set to the base directory, where that log is expected.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            Ejecutar(() =>
            {
                var form = AbrirForm1();
                var grilla = Grilla(form);
                int fila = Fila(grilla, "DESPACHO", Despacho);
                // A hit inside the Despacho row, as a right click on it would give.
                var args = new PopupMenuShowingEventArgs(new GridHitInfo { InRow = true, RowHandle = fila });
                Disparar(grilla, "PopupMenuShowing", args);
                // The form must swap in its own row menu and focus the row that was hit.
                Assert.Same(Campo<GridViewMenu>(form, "menuClickDerecho"), args.Menu);
                Assert.Equal(fila, grilla.FocusedRowHandle);

                args.Menu.Items[1].OnClick();
                // The second menu item regenerates the operation; its log is waited for up to 20
                // seconds.
                Assert.True(Esperar(() => File.Exists(registro), 20000));

                var guardar = Campo<SaveFileDialog>(form, "saveFileDialog1");
                // The save dialog's answer is set up before it opens: the file name is typed into
                // its name box and its save handler is called directly.
                ResponderDialogo(f =>
                {
                    Campo<ComboBox>(guardar, "fileNameComboBox").Text = Path.Combine(carpeta, "destino", "oficializacion.pdf");
                    Llamar(guardar, "OnClickOpenSaveButton", null, EventArgs.Empty);
                });
                args.Menu.Items[2].OnClick();
                // The saved file must keep the PDF's content.
                Assert.Equal("pdf", File.ReadAllText(Path.Combine(carpeta, "destino", "oficializacion.pdf")));

                // The folder dialog starts at destino, and its OK button, searched among the
                // controls and their children, is pressed.
                Campo<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = Path.Combine(carpeta, "destino");
                ResponderDialogo(f => f.Controls.OfType<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>()))
                    .OfType<Button>().First(b => b.Text == "OK").PerformClick());
                args.Menu.Items[3].OnClick();
                // Only the C file exists, so it is copied and the missing items RET is reported.
                Assert.True(File.Exists(Path.Combine(carpeta, "destino", "C" + Despacho + ".RET")));
                Assert.Contains("No se encontró el archivo RET de los items de la oficialización " + Despacho, Mensajes);
                form.Close();
            });
            // Once the form is gone, the regeneration log must name the operation.
            Assert.Contains(Despacho, File.ReadAllText(registro));
        }

        [Fact]
        public void F8PasaElDespachoAGenerarTxtEspecial()
        {
            // The generator is copied into the Sim-up folder under My Documents, where its log is
            // read afterwards.
            string simup = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Privenex 2000", "Sim-up");
            Directory.CreateDirectory(simup);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GenerarTXTEspecial.exe"), Path.Combine(simup, "GenerarTXTEspecial.exe"), true);
            string registro = Path.Combine(simup, "GenerarTXTEspecial.recibido.txt");
            File.Delete(registro);
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                var grilla = Grilla(form);
                var control = Campo<GridControl>(form, "gridControl1");
                grilla.FocusedRowHandle = Fila(grilla, "DESPACHO", Despacho);
                // F8 on the focused Despacho row starts the generator; its log is waited for up to
                // 20 seconds.
                Llamar(control, "OnKeyDown", new KeyEventArgs(Keys.F8));
                Assert.True(Esperar(() => File.Exists(registro), 20000));

                // With the executable renamed, the second F8 cannot start it; it is moved back
                // before the assertion, so a failure still leaves the folder as it was.
                File.Move(Path.Combine(simup, "GenerarTXTEspecial.exe"), Path.Combine(simup, "otro.exe"));
                Llamar(control, "OnKeyDown", new KeyEventArgs(Keys.F8));
                File.Move(Path.Combine(simup, "otro.exe"), Path.Combine(simup, "GenerarTXTEspecial.exe"));
                // Single also proves that the first F8 produced no message.
                Assert.StartsWith("Error pasando Despacho a GenerarTXTEspecial.", Mensajes.Single());
                form.Close();
            });
            Assert.Contains(Despacho, File.ReadAllText(registro));
        }

        [Fact]
        public void ExportaAExcelLasColumnasYFilasVisibles()
        {
            string documentos = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                // One second before now, so a file time rounded down still counts as written by
                // this test.
                var antes = DateTime.Now.AddSeconds(-1);
                Campo<NavBarGroup>(form, "navBarGroup3").Expanded = true;
                Campo<SimpleButton>(form, "cmdExportarExcel").PerformClick();
                // Exactly one export in My Documents may be this recent, and it is deleted after
                // the check.
                var archivo = new DirectoryInfo(documentos).GetFiles("Exp_CO_*.XLS").Single(f => f.LastWriteTime >= antes);
                using (var flujo = archivo.OpenRead())
                {
                    var hoja = new HSSFWorkbook(flujo).GetSheetAt(0);
                    // Row 0 of the first sheet holds the column captions, not the field names.
                    Assert.Contains("Nro de Oficialización", hoja.GetRow(0).Cells.Select(c => c.StringCellValue));
                    // LastRowNum is the zero-based index of the last row, so with the header at
                    // row 0 it equals the number of data rows: 10 rows fill rows 0 to 10, giving
                    // LastRowNum 10.
                    Assert.Equal(Grilla(form).DataRowCount, hoja.LastRowNum);
                }
                archivo.Delete();
                form.Close();
            });
        }

        [Fact]
        public void CopiaDeSeguridadYSalir()
        {
            Ejecutar(() =>
            {
                var form = AbrirForm1();
                Clic(form, "bbiBackup");
                // Single also means the backup raised exactly one message.
                string mensaje = Mensajes.Single();
                Assert.StartsWith("Se Genero la Copia de Seguridad Correctamente en :", mensaje);
                // The folder path follows the 13-character marker "[Servidor] : ", so if the
                // marker sits at index k, the path starts at k + 13.
                string ubicacion = mensaje.Substring(mensaje.IndexOf("[Servidor] : ") + 13);
                // The backup folder must hold caratula.csv or at least one file.
                Assert.True(File.Exists(Path.Combine(ubicacion, "caratula.csv")) || Directory.GetFiles(ubicacion).Length > 0);

                string conexion = Configuracion.Connection;
                // Port 1 with a 2-second timeout makes the connection fail quickly.
                Configuracion.Connection = "Data Source=127.0.0.1,1;Connect Timeout=2;User ID=sa;Password=x";
                Clic(form, "bbiBackup");
                Configuracion.Connection = conexion;
                // The failed backup is reported as the latest message.
                Assert.Equal("No fue posible generar la copia de seguridad", Mensajes.Last());

                Clic(form, "bbiSalir");
                // Salir must close or hide the form within 5 seconds.
                Assert.True(Esperar(() => form.IsDisposed || !form.Visible, 5000));
            });
        }
    }
}
