using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinEvaDat
{
    static class Estilos
    {
        static readonly Color fondo = Color.WhiteSmoke;
        static readonly Color blanco = Color.White;
        static readonly Color negro = Color.Black;
        static readonly Color principal = Color.Orchid; //#DA70D6
        static readonly Color seleccion = Color.LightSkyBlue;

        /// <summary>
        /// Sets every style property each time it runs, so calling it again on the same grid gives
        /// the same result.
        /// </summary>
        public static void dgv (DataGridView grid)
        {
            grid.BackgroundColor = fondo;
            grid.BorderStyle = BorderStyle.None;
            grid.RowsDefaultCellStyle.BackColor = fondo;
            grid.RowsDefaultCellStyle.ForeColor = negro;
            grid.RowsDefaultCellStyle.SelectionBackColor = seleccion; // color de seleccion de filas
            grid.RowsDefaultCellStyle.SelectionForeColor = negro; // fuente
            grid.GridColor = blanco; // color de separador de filas y columnas
            // titulo de las columnas
            grid.EnableHeadersVisualStyles = false; // no pido estilo de windows. Permite que los el color del header del grid se aplique correctamente.
            grid.ColumnHeadersDefaultCellStyle.BackColor = principal;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = blanco;
            grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // With DisableResizing the grid keeps the fixed header height set next instead of
            // resizing it to fit the header text, so the 33 set below stays in effect.
            grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing; // no redimensiona al inciar
            grid.ColumnHeadersHeight = 33;
            // barrita del header izquierdo
            grid.RowHeadersDefaultCellStyle.BackColor = fondo;
            // The row header styles below take effect only if RowHeadersVisible is turned back on,
            // since the row header column is hidden further down.
            grid.RowHeadersDefaultCellStyle.ForeColor = blanco;
            grid.RowHeadersDefaultCellStyle.SelectionBackColor = seleccion;
            grid.RowHeadersDefaultCellStyle.SelectionForeColor = blanco;
            grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grid.RowHeadersVisible = false; // oculto la columna 

            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.Single; // que tipo de borde tienen las celdas
            // Fill stretches the columns to share the grid's whole width, so a column that needs a
            // fixed width has to set its own AutoSizeMode.
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }
    }
}
