/*
 * Tests row colouring in the read-only grid AvROGrid and the per-row read-only condition used for
 * schedule rows.
 */
using System.Data;
using CYVETO.WinControls.Custom;
using Xunit;

namespace EDSformular.Tests
{
    public partial class WinControlsTests
    {
        [Fact]
        public void RadkySouctuBilanceDostanouBarvuPodleTypuRadku()
        {
            DataTable t = new DataTable();
            t.Columns.Add("kodRadku");
            t.Columns.Add("typRadku");
            t.Rows.Add("010", "S");
            t.Rows.Add("020", "r");
            AvROGrid g = new AvROGrid();
            g.ZrusZebru();
            // EqualsI compares the typRadku value without regard to case, so "s" matches the row
            // with "S", which gets the style's colour, while the row with "r" gets null.
            g.ColorStyles = new AvisGridStyle[] { new AvisGridStyle(ColorConditionsEnum.EqualsI, "s", null, "typRadku", AvisGridStyle.GridColors.SectionColor) };
            Assert.Equal(g.ColorStyles[0].Barva, g.VratBarvuRadku(t.Rows[0], 0));
            Assert.Null(g.VratBarvuRadku(t.Rows[1], 1));
        }

        [Fact]
        public void RadekHarmonogramuSEditKodemNJeJenKeCteni()
        {
            DataTable t = new DataTable();
            t.Columns.Add("editKod_ra");
            t.Rows.Add("N");
            t.Rows.Add("A");
            t.Rows.Add(System.DBNull.Value);
            // Only the value "N" in editKod_ra makes the datumZahajeni column read-only; "A" and
            // DBNull do not.
            ReadOnlyConditions podminka = new ReadOnlyConditions(ColumnsConditionsEnum.RowColumnReadOnlyTrueFalse, "N", null, "editKod_ra", "datumZahajeni");
            Assert.True(podminka.JeReadOnly(t.Rows[0]));
            Assert.False(podminka.JeReadOnly(t.Rows[1]));
            Assert.False(podminka.JeReadOnly(t.Rows[2]));
        }
    }
}
