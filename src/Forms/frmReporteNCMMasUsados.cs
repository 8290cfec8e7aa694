using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Consulta_Operaciones.DA;
using Privenex.Consulta_Operaciones.Entities;

namespace Privenex.Consulta_Operaciones.Forms
{
    /// <summary>
    /// Posiciones arancelarias más usadas de un tipo de bien en un rango de fechas, de todos los
    /// clientes o de uno; a la derecha, las marcas y modelos de la posición enfocada.
    /// </summary>
    public partial class frmReporteNCMMasUsados : Form
    {
        private readonly TipoBienUso tipo;

        public frmReporteNCMMasUsados(TipoBienUso tipo)
        {
            InitializeComponent();
            this.tipo = tipo;
            this.Text = "NCM más usados - " + (tipo == TipoBienUso.BienUso ? "Bienes de Uso" : "Comerciales");
        }

        private void frmReporteNCMMasUsados_Load(object sender, EventArgs e)
        {
            dteDesde.DateTime = DateTime.Today.AddMonths(-1);
            dteHasta.DateTime = DateTime.Today;
            // Los clientes son los del ranking de importadores/exportadores de todos los despachantes ("").
            List<ImportadoresExportadoresAgrupados> clientes = ImportadoresExportadoresAgrupadosDA.getDatosImportadoresExportadoresAgrupados("", 0);
            clientes.Insert(0, new ImportadoresExportadoresAgrupados { CUIT_IMPO_EXPO = "", NOMBRE_IMPO_EXPO = "(Todos)" });
            lueCliente.Properties.DataSource = clientes;
            lueCliente.EditValue = "";
        }

        private void sbConsultar_Click(object sender, EventArgs e)
        {
            gridControl1.DataSource = EstadisticaDA.ReporteNcmMasUsados(dteDesde.DateTime, dteHasta.DateTime, tipo, (string)lueCliente.EditValue);
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var fila = gridView1.GetRow(e.FocusedRowHandle) as FilaReporteNcmMasUsados;
            gridControl2.DataSource = fila == null ? null : fila.Subitems;
        }
    }
}
